// Stand-in for the Unity engine: Resources, AssetBundle, AsyncOperation and scene loading; missing assets come back as blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
        public int priority { get; set; }
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        internal static readonly Dictionary<(string, Type), Object> cache = new Dictionary<(string, Type), Object>();
        static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (!cache.TryGetValue((path, systemTypeInstance), out var o))
                cache[(path, systemTypeInstance)] = o = Placeholder(path, systemTypeInstance);
            return o;
        }
        public static ResourceRequest LoadAsync(string path) => LoadAsync(path, typeof(Object));
        public static ResourceRequest LoadAsync(string path, Type type) => new ResourceRequest { asset = Load(path, type), isDone = true, progress = 1f };
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };
        public static void UnloadAsset(Object assetToUnload) { }

        // a prefab: a GameObject carrying the component named like the file, its serialized
        // component/GameObject fields filled with blank children named after the fields; other assets: a named blank
        internal static Object Placeholder(string path, Type type)
        {
            string file = Path.GetFileNameWithoutExtension(path);
            if (type != typeof(Object) && type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            {
                if (type.IsAbstract) return null;
                var asset = (Object)Activator.CreateInstance(type, true);
                asset.name = file;
                return asset;
            }
            var go = new GameObject(file) { dormant = true, placeholder = true };
            var ct = ComponentType(file);
            if (ct != null) go.AddComponent(ct);
            return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
        }

        internal static void FillFields(GameObject go, Component c)
        {
            for (var t = c.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (EngineLoop.Serialized(f)) Fill(go, c, f);
        }

        static void Fill(GameObject go, Component c, FieldInfo f)
        {
            var ft = f.FieldType;
            if (ft == typeof(string)) { if (f.GetValue(c) == null) f.SetValue(c, ""); return; }
            if (ft.IsArray && IsObject(ft.GetElementType()) && (f.GetValue(c) as Array)?.Length > 0 != true)
            {
                // an array of objects: ArrayLength blank children "1", "2"... under a blank child named after the field
                var holder = Blank(go.transform, f.Name, typeof(GameObject)) as GameObject;
                var array = Array.CreateInstance(ft.GetElementType(), ArrayLength);
                for (int i = 0; i < ArrayLength; i++) array.SetValue(Blank(holder.transform, (i + 1).ToString(), ft.GetElementType()), i);
                f.SetValue(c, array);
                return;
            }
            if (ft.IsArray) { if (f.GetValue(c) == null) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0)); return; }
            if (typeof(IList).IsAssignableFrom(ft))
            {
                var list = f.GetValue(c) as IList ?? (IList)Activator.CreateInstance(ft);
                f.SetValue(c, list);
                // a list of objects: ArrayLength blank children, as for an array
                var et = ft.IsGenericType ? ft.GetGenericArguments()[0] : null;
                if (list.Count == 0 && et != null && IsObject(et))
                {
                    var holder = Blank(go.transform, f.Name, typeof(GameObject)) as GameObject;
                    for (int i = 0; i < ArrayLength; i++) list.Add(Blank(holder.transform, (i + 1).ToString(), et));
                }
                return;
            }
            if (IsObject(ft)) f.SetValue(c, Blank(go.transform, f.Name, ft));
        }

        const int ArrayLength = 20;
        static bool IsObject(Type t) => t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);

        static object Blank(Transform parent, string name, Type t)
        {
            // a behaviour field of an ancestor's type refers to that ancestor, as a prefab's would (no endless nesting)
            if (typeof(MonoBehaviour).IsAssignableFrom(t))
                for (var a = parent; a != null; a = a.parent)
                    if (a.gameObject.GetComponents(t).Length > 0) return a.gameObject.GetComponents(t)[0];
            // the child's own component gets its fields filled too, as in a prefab
            var child = new GameObject(name) { placeholder = true };
            child.transform.SetParent(parent, false);
            object blank = t == typeof(GameObject) ? child : t == typeof(Transform) ? child.transform : (object)child.AddComponent(t);
            // a grid or table of a prefab holds its rows: ArrayLength blank rows "1", "2"..., hidden until the code shows them
            if (t.Name == "UIGrid" || t.Name == "UITable")
                for (int i = 0; i < ArrayLength; i++) ((GameObject)Blank(child.transform, (i + 1).ToString(), typeof(GameObject))).SetActive(false);
            return blank;
        }

        internal static Type ComponentType(string name)
        {
            lock (componentTypes)
            {
                if (componentTypes.TryGetValue(name, out var t)) return t;
                foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                    t = types.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase) && typeof(Component).IsAssignableFrom(x) && !x.IsAbstract && !x.IsGenericTypeDefinition);
                    if (t != null) break;
                }
                return componentTypes[name] = t;
            }
        }
    }

    public sealed class AssetBundle : Object
    {
        public Object LoadAsset(string name) => Resources.Load(name, mainType == typeof(GameObject) ? typeof(Object) : mainType);
        public Object LoadAsset(string name, Type type) => Resources.Load(name, type);
        public T LoadAsset<T>(string name) where T : Object => Resources.Load<T>(name);
        // a blank bundle holds one blank asset named after it: a texture, a sound or a prefab by the bundle's extension
        readonly Type mainType = typeof(GameObject);
        public AssetBundle() { }
        internal AssetBundle(string path)
        {
            name = Path.GetFileNameWithoutExtension(path);
            string kind = Path.GetExtension(path);
            mainType = kind == ".texture" || kind == ".atlastexture" ? typeof(Texture2D) : kind == ".sound" ? typeof(AudioClip) : typeof(GameObject);
        }
        public Object[] LoadAllAssets(Type type) => type.IsAssignableFrom(mainType) ? new[] { LoadAsset(name, mainType) } : new Object[0];
        public void Unload(bool unloadAllLoadedObjects) => destroyed = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        internal static string active = "";
        static readonly List<string> names = new List<string>();
        internal static int IndexOf(string name)
        {
            if (!names.Contains(name)) names.Add(name);
            return names.IndexOf(name);
        }
        public static Scene GetActiveScene() => new Scene { name = active, buildIndex = IndexOf(active) };
        public static void LoadScene(string sceneName) => LoadSceneAsync(sceneName);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName);
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            EngineLoop.LoadScene(sceneName, op);
            return op;
        }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => LoadSceneAsync(sceneName);
    }
}
