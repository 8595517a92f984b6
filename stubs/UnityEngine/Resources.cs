// Stand-in for the Unity engine: Resources, AssetBundle, AsyncOperation and scene loading; missing assets come back as blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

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
            var after = new List<Action>();
            View(go.transform, file, after);
            var ct = ComponentType(file);
            if (ct != null) go.AddComponent(ct);
            after.ForEach(a => a());
            return typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
        }

        // A view (001_IapError/views/<prefab>.json, beside the program in views/) gives the prefab's shape where the code
        // relies on it: the object is the root, each key a child (an object: its children; an array: its children in order,
        // each a name or an object with "@name"; a string: its component types), "@" keys the node's own: "@components",
        // "@active", "@view" (another view's tree), "@<event list field>": "<method>" for a handler wired in the editor
        // and "@<field>": <value> (not a string) for a value the prefab set on the node's behaviour.
        static void View(Transform t, string name, List<Action> after)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "views", name + ".json");
            if (File.Exists(path)) Node(t, JsonDocument.Parse(File.ReadAllText(path)).RootElement, after);
        }

        static void Node(Transform t, JsonElement spec, List<Action> after)
        {
            switch (spec.ValueKind)
            {
                case JsonValueKind.String:
                    Components(t, spec.GetString(), after);
                    break;
                case JsonValueKind.Array:
                    foreach (var e in spec.EnumerateArray())
                        if (e.ValueKind == JsonValueKind.Object) Node(Child(t, e.GetProperty("@name").GetString()), e, after);
                        else Child(t, e.GetString());
                    break;
                case JsonValueKind.Object:
                    foreach (var p in spec.EnumerateObject())
                    {
                        if (p.Name == "@name") continue;
                        else if (p.Name == "@view") View(t, p.Value.GetString(), after);
                        else if (p.Name == "@components") Components(t, p.Value.GetString(), after);
                        else if (p.Name == "@active") t.gameObject.active = p.Value.GetBoolean();
                        else if (p.Name.StartsWith("@") && p.Value.ValueKind != JsonValueKind.String) { string field = p.Name.Substring(1); var value = p.Value.Clone(); after.Add(() => SetValue(t, field, value)); }
                        else if (p.Name.StartsWith("@")) { string field = p.Name.Substring(1), method = p.Value.GetString(); after.Add(() => Wire(t, field, method)); }
                        else Node(Child(t, p.Name), p.Value, after);
                    }
                    break;
            }
        }

        static Transform Child(Transform parent, string name)
        {
            var child = new GameObject(name) { placeholder = true, view = true };
            child.transform.SetParent(parent, false);
            return child.transform;
        }

        static void Components(Transform t, string names, List<Action> after)
        {
            foreach (var n in names.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                after.Add(() => { if (t.gameObject.GetComponent(n) == null) t.gameObject.AddComponent(ComponentType(n)); });
        }

        // the node's event list (onSubmit, onChange...) calls the method on the nearest behaviour up the tree that has it
        static void Wire(Transform t, string field, string method)
        {
            foreach (var c in t.gameObject.components.ToArray())
            {
                var f = c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (!(f?.GetValue(c) is IList list)) continue;
                for (var a = t; a != null; a = a.parent)
                    foreach (var target in a.gameObject.components.OfType<MonoBehaviour>())
                        if (EngineLoop.FindMethod(target.GetType(), method) != null)
                        {
                            list.Add(Activator.CreateInstance(f.FieldType.GetGenericArguments()[0], target, method));
                            return;
                        }
            }
        }

        // a serialized value the prefab set on the node's behaviour ("@Popup": true, "@_CharTool": null), in place of the field's default
        static void SetValue(Transform t, string field, JsonElement value)
        {
            foreach (var c in t.gameObject.components)
                for (var type = c.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                    if (type.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) is FieldInfo f)
                    {
                        // a field the prefab left empty ("@field": null, a scene's object set by the code) keeps no blank
                        if (value.ValueKind == JsonValueKind.Null && ((f.GetValue(c) as Component)?.gameObject ?? f.GetValue(c) as GameObject) is GameObject blank && blank.transform.parent == t && blank.name == field)
                            EngineLoop.DestroyNow(blank);
                        f.SetValue(c, JsonSerializer.Deserialize(value.GetRawText(), f.FieldType));
                        return;
                    }
        }

        // the node of the view named like a field, nearest first, in the component's own subtree
        static Transform ViewNode(Transform root, string name)
        {
            var queue = new Queue<Transform>(root.children);
            while (queue.Count > 0)
            {
                var t = queue.Dequeue();
                if (t.gameObject.view && t.name == name) return t;
                foreach (var c in t.children) queue.Enqueue(c);
            }
            return null;
        }

        static object Bound(Transform t, Type type) =>
            type == typeof(GameObject) ? t.gameObject : type == typeof(Transform) ? t : (object)t.gameObject.GetComponent(type);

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
            var node = IsObject(ft) || ft.IsArray || typeof(IList).IsAssignableFrom(ft) ? ViewNode(go.transform, f.Name) : null;
            if (node != null && (IsObject(ft) || ((ft.IsArray ? ft.GetElementType() : ft.IsGenericType ? ft.GetGenericArguments()[0] : null) is Type boundType && IsObject(boundType))))
            {
                // bound to the view's node: an array or list takes its children in order, a child named by a path ("../a/b") the node there
                if (IsObject(ft)) { f.SetValue(c, Bound(node, ft)); return; }
                var elementType = ft.IsArray ? ft.GetElementType() : ft.GetGenericArguments()[0];
                var items = node.children.Select(x => Bound(x.name.Contains('/') ? node.Find(x.name) : x, elementType)).ToList();
                if (ft.IsArray) { var arr = Array.CreateInstance(elementType, items.Count); for (int i = 0; i < items.Count; i++) arr.SetValue(items[i], i); f.SetValue(c, arr); }
                else { var list = (IList)Activator.CreateInstance(ft); items.ForEach(x => list.Add(x)); f.SetValue(c, list); }
                return;
            }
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
