// Stand-in for the Unity engine: the frame loop (Awake, OnEnable, Start, Update, coroutines, Invoke, LateUpdate, Destroy) and Instantiate's copy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UnityEngine
{
    // Not Unity API: the start program and the tests drive frames through it.
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<(Object obj, float at)> toDestroy = new List<(Object, float)>();
        static readonly Queue<Action> posted = new Queue<Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static readonly Stopwatch clock = Stopwatch.StartNew();
        static double lastTick;

        public static bool RealTime;
        public static bool QuitRequested;

        public static void Post(Action a) { lock (posted) posted.Enqueue(a); }

        public static void Tick()
        {
            while (true)
            {
                Action a;
                lock (posted) { if (posted.Count == 0) break; a = posted.Dequeue(); }
                try { a(); } catch (Exception e) { Debug.LogException(e); }
            }
            foreach (var mb in behaviours.ToArray())
                if (Live(mb) && !mb.started) { mb.started = true; mb.Message("Start", null); }
            foreach (var mb in behaviours.ToArray())
                if (Live(mb) && mb.started) mb.Message("Update", null);
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else c.Step();
            }
            coroutines.RemoveAll(c => c.done);
            foreach (var i in invokes.ToArray())
            {
                if (i.at > Time.time) continue;
                if (i.repeat > 0f) i.at += i.repeat; else invokes.Remove(i);
                if (i.owner) i.owner.Message(i.method, null); else invokes.Remove(i);
            }
            foreach (var mb in behaviours.ToArray())
                if (Live(mb) && mb.started) mb.Message("LateUpdate", null);
            foreach (var d in toDestroy.ToArray())
                if (d.at <= Time.time) { toDestroy.Remove(d); DestroyNow(d.obj); }

            double now = clock.Elapsed.TotalSeconds;
            // Time.deltaTime is a fixed 1/30 of a second per Tick unless RealTime is set, and even
            // then only from the second Tick on. In Unity it is the measured duration of the last
            // frame. Here Time.time advances by exactly 1/30 each frame.
            Time.deltaTime = RealTime && lastTick > 0 ? (float)(now - lastTick) : 1f / 30f;
            lastTick = now;
            Time.time += Time.deltaTime;
            Time.frameCount++;
        }

        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames && !done(); i++) { Tick(); Thread.Sleep(1); }
            return done();
        }

        public static void Reset()
        {
            foreach (var g in objects.ToArray()) if (g.transform._parent == null) DestroyNow(g);
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); toDestroy.Clear();
            lock (posted) posted.Clear();
            Time.time = 0f; Time.frameCount = 0; QuitRequested = false;
            Resources.cache.Clear();
            SceneManagement.SceneManager.active = "";
            PlayerPrefs.values = null;
        }

        static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.awoken && mb._enabled && mb.go.activeInHierarchy;

        internal static MethodInfo FindMethod(Type type, string name)
        {
            lock (methods)
            {
                if (methods.TryGetValue((type, name), out var m)) return m;
                for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition)
                        .OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                return methods[(type, name)] = m;
            }
        }

        internal static void Awaken(Component c)
        {
            if (!(c is MonoBehaviour mb) || mb.destroyed) return;
            if (!mb.awoken) { mb.awoken = true; mb.Message("Awake", null); }
            if (mb._enabled && !mb.destroyed && mb.go.activeInHierarchy) mb.Message("OnEnable", null);
        }

        // the active state of root's tree changed: Awake/OnEnable or OnDisable on what changed with it
        internal static void Propagate(GameObject root, bool nowActive)
        {
            foreach (var t in root.transform.SelfAndDescendants().ToList())
            {
                var g = t.gameObject;
                if (!g.ActiveChain(root.transform)) continue;
                foreach (var mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (nowActive) { if (g.activeInHierarchy) Awaken(mb); continue; }
                    if (mb.awoken && mb._enabled) mb.Message("OnDisable", null);
                    foreach (var c in coroutines) if (c.owner == (object)mb) c.done = true;
                }
            }
        }

        internal static void MarkDestroy(Object obj, float t)
        {
            if (obj) toDestroy.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
            if (obj is GameObject g)
            {
                var tree = g.transform.SelfAndDescendants().ToList();
                bool active = g.activeInHierarchy;
                foreach (var t in tree)
                    if (active && t.gameObject.ActiveChain(g.transform))
                        foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                            if (mb.awoken && mb._enabled) mb.Message("OnDisable", null);
                foreach (var t in tree)
                    foreach (var mb in t.gameObject.components.OfType<MonoBehaviour>().ToList())
                        if (mb.awoken) mb.Message("OnDestroy", null);
                g.transform._parent?.children.Remove(g.transform);
                g.transform._parent = null;
                foreach (var t in tree)
                {
                    foreach (var c in t.gameObject.components) Forget(c);
                    t.gameObject.destroyed = true;
                    objects.Remove(t.gameObject);
                }
                return;
            }
            if (obj is Component comp)
            {
                if (comp is MonoBehaviour mb)
                {
                    if (mb.awoken && mb._enabled && mb.go.activeInHierarchy) mb.Message("OnDisable", null);
                    if (mb.awoken) mb.Message("OnDestroy", null);
                }
                comp.go.components.Remove(comp);
                Forget(comp);
                return;
            }
            obj.destroyed = true;
        }

        static void Forget(Component c)
        {
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                foreach (var co in coroutines) if (co.owner == (object)mb) co.done = true;
                invokes.RemoveAll(i => i.owner == (object)mb);
            }
        }

        // scenes are empty: what is not kept goes, the load completes, kept behaviours hear OnLevelWasLoaded
        internal static void LoadScene(string name, AsyncOperation op)
        {
            Post(() =>
            {
                foreach (var g in objects.ToArray())
                    if (g.transform._parent == null && !g.keepOnLoad && !g.dormant) DestroyNow(g);
                int index = SceneManagement.SceneManager.IndexOf(name);
                SceneManagement.SceneManager.active = name;
                op.isDone = true;
                op.progress = 1f;
                foreach (var mb in behaviours.ToArray())
                    if (mb.awoken && mb.go.activeInHierarchy) mb.Message("OnLevelWasLoaded", index);
            });
        }

        // Instantiate: copies the tree with its components; references into the tree point at the copies
        internal static Object Copy(Object original, Transform parent)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) { var o = original.ShallowCopy(); o.name = original.name + "(Clone)"; return o; }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var root = CopyTree(src, map, null);
            root.name = src.name + "(Clone)";
            foreach (var kv in map.ToList())
                if (kv.Key is Component sc && !(sc is Transform)) CopyFields(sc, kv.Value, sc.GetType(), map, 0);
            if (parent != null) root.transform.SetParent(parent, false);
            root.dormant = false;
            if (root.activeInHierarchy) Propagate(root, true);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map, Transform parent)
        {
            var g = new GameObject(src.name) { dormant = parent == null, active = src.active, tag = src.tag, layer = src.layer, placeholder = src.placeholder, view = src.view };
            var t = g.transform;
            t.localPosition = src.transform.localPosition; t.localRotation = src.transform.localRotation; t.localScale = src.transform.localScale;
            if (parent != null) { t._parent = parent; parent.children.Add(t); }
            map[src] = g; map[src.transform] = t;
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = g;
                g.components.Add(nc);
                if (nc is Behaviour nb) nb._enabled = ((Behaviour)c)._enabled;
                if (nc is MonoBehaviour mb) behaviours.Add(mb);
                map[c] = nc;
            }
            foreach (var child in src.transform.children) CopyTree(child.gameObject, map, t);
            return g;
        }

        // the fields the engine serializes (public or [SerializeField]); the engine's own components keep all of theirs
        static void CopyFields(object from, object to, Type type, Dictionary<object, object> map, int depth)
        {
            for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t.Assembly == typeof(Object).Assembly || Serialized(f))
                        f.SetValue(to, MapValue(f.GetValue(from), map, depth));
        }

        internal static bool Serialized(FieldInfo f) =>
            (f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly && !f.IsLiteral && SerializableType(f.FieldType);

        /// <summary>
        /// Jagged and multidimensional arrays, and lists of arrays or lists, pass this test through
        /// the recursion. Unity's serializer skips nested collections and multidimensional arrays,
        /// so Instantiate here copies fields that Unity would not copy.
        /// </summary>
        static bool SerializableType(Type t) =>
            t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
            || (t.IsArray && SerializableType(t.GetElementType()))
            || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && SerializableType(t.GetGenericArguments()[0]))
            || (!t.IsGenericType && !typeof(Delegate).IsAssignableFrom(t) && (t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false)));

        static object MapValue(object v, Dictionary<object, object> map, int depth)
        {
            switch (v)
            {
                // A null field of a [Serializable] class type stays null in the copy. Unity's
                // serializer gives such a field a new default instance in the clone.
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(MapValue(arr.GetValue(i), map, depth), i);
                    return arr;
                case IList list when v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>):
                    var copy = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in list) copy.Add(MapValue(x, map, depth));
                    return copy;
            }
            var type = v.GetType();
            if (type.IsPrimitive || type.IsEnum || depth > 7 || !type.IsDefined(typeof(SerializableAttribute), false) || type.Assembly == typeof(object).Assembly) return v;
            // The map makes two fields that share one [Serializable] object share one copy. In
            // Unity, without [SerializeReference], each field gets its own separate copy.
            if (map.TryGetValue(v, out var done)) return done;
            var clone = type.IsValueType ? v : RuntimeHelpers.GetUninitializedObject(type);
            if (!type.IsValueType) map[v] = clone;
            CopyFields(v, clone, type, map, depth + 1);
            return clone;
        }
    }
}
