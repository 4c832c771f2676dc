// Player host API (not part of Unity; used by play/Program.cs and the tests) and the runtime of the Unity stand-in:
// lifecycle calls found by reflection, the frame loop with fixed time steps, coroutines, scenes, destroys.
// Random is seeded from the clock at start and with 0 by Reset(), so a test run repeats.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        class SceneEntry { public string name; public int index; public Action build; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        static readonly List<SceneEntry> scenes = new List<SceneEntry>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int tick = 3;
        static bool quit;
        public static Action<GameObject> PrefabLoaded; // the player fills what a prefab asset would hold

        public static void RegisterScene(string name, int buildIndex, Action build)
        {
            scenes.RemoveAll(s => s.name == name);
            scenes.Add(new SceneEntry { name = name, index = buildIndex, build = build });
        }

        public static void Reset()
        {
            foreach (GameObject g in objects) { g.destroyed = true; foreach (Component c in g.components) c.destroyed = true; }
            objects.Clear(); behaviours.Clear(); doomed.Clear(); routines.Clear(); loads.Clear(); scenes.Clear();
            tick = 3; quit = false;
            Time.Reset(); Input.Reset(); Resources.Reset(); Random.InitState(0); GUI.shown.Clear(); GUI.clicked = null;
        }

        public static bool QuitRequested { get { return quit; } }
        public static void PressKey(KeyCode k) { Input.Press(k); }
        public static IList<string> GuiButtons { get { return GUI.shown; } }
        public static void ClickGui(string text) { GUI.clicked = text; }
        public static IEnumerable<GameObject> RootObjects { get { return Live().Where(g => g.transform.parent == null); } }
        internal static GameObject[] Live() { return objects.Where(g => !g.destroyed).ToArray(); }

        public static void Frame()
        {
            Time.Step();
            Input.Step();
            tick = Time.frameCount * 4;
            for (bool any = true; any;)
            {
                any = false;
                foreach (MonoBehaviour mb in behaviours.ToArray())
                    if (!mb.started && Runs(mb)) { any = true; mb.started = true; if (Call(mb, "Start") is IEnumerator e) StartCoroutine(mb, e); }
            }
            // FixedUpdate runs exactly once per frame here, just before Update. Unity runs it zero
            // or more times per frame, depending on how much time has passed.
            tick++; Each("FixedUpdate"); Resume(1);
            tick++; Each("Update"); Resume(2);
            Each("LateUpdate");
            bool click = GUI.clicked != null;   // a click repaints once more, as the mouse event does
            // Unity sends OnGUI at least twice a frame, for a Layout and a Repaint event, plus
            // once per input event. Here it runs once, or twice when a GUI click is pending, and
            // only the buttons of the last pass become GuiButtons.
            for (int pass = click ? 2 : 1; pass > 0; pass--) { GUI.drawn = new List<string>(); Each("OnGUI"); }
            GUI.shown = GUI.drawn; GUI.clicked = null;
            tick++; Resume(3);
            while (doomed.Count > 0) { Object o = doomed[0]; doomed.RemoveAt(0); DestroyNow(o); }
            foreach (AsyncOperation op in loads.ToArray())
            {
                // An async load jumps to progress 0.9. When activation is allowed, it is loaded at
                // the end of this same Frame call, whereas Unity takes several frames to load a
                // scene in the background.
                op.progress = 0.9f;
                if (!op.allowSceneActivation) continue;
                loads.Remove(op);
                LoadNow(op.scene);
                op.progress = 1f; op.isDone = true;
            }
        }

        public static int RunUntilIdle(int maxFrames = 2000)
        {
            int n = 0;
            do { Frame(); n++; }
            while (n < maxFrames && !quit && (Input.Pending || routines.Count > 0 || loads.Count > 0 || doomed.Count > 0 || behaviours.Exists(mb => !mb.started && Runs(mb))));
            return n;
        }

        // lifecycle
        static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.awoken && mb.go.live; }
        static void Each(string msg) { foreach (MonoBehaviour mb in behaviours.ToArray()) if (mb.started && Runs(mb)) Call(mb, msg); }

        static MethodInfo Method(Type t, string name)
        {
            if (methods.TryGetValue((t, name), out MethodInfo m)) return m;
            for (Type b = t; m == null && b != null && b != typeof(MonoBehaviour); b = b.BaseType)
                m = b.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[(t, name)] = m;
        }

        internal static object Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = Method(mb.GetType(), name);
            if (m == null) return null;
            try { return m.Invoke(mb, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }

        internal static void Awaken(MonoBehaviour mb)
        {
            if (mb.awoken) return;
            mb.awoken = true;
            behaviours.Add(mb);
            Call(mb, "Awake");
            if (!mb.destroyed && mb.go.live) Call(mb, "OnEnable");
        }

        internal static void Activate(GameObject g, bool on)
        {
            foreach (Component c in g.components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    if (on) { if (!mb.awoken) Awaken(mb); else Call(mb, "OnEnable"); }
                    else if (mb.awoken) { Call(mb, "OnDisable"); StopCoroutines(mb); }
                }
            foreach (Transform ch in g.transform.children.ToArray()) if (ch.go.self && !ch.go.destroyed) Activate(ch.go, on);
        }

        internal static void OnQuit()
        {
            quit = true;
            foreach (MonoBehaviour mb in behaviours.ToArray()) if (!mb.destroyed) Call(mb, "OnApplicationQuit");
        }

        // destroy
        internal static void QueueDestroy(Object o) { if (!doomed.Contains(o)) doomed.Add(o); }

        static void DestroyNow(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject g)
            {
                if (g.live) Activate(g, false);
                Kill(g);
                g.transform.up?.children.Remove(g.transform);
            }
            else if (o is Component c)
            {
                if (c is Transform) return;
                if (c is MonoBehaviour mb && mb.awoken) { if (c.go.live) Call(mb, "OnDisable"); Call(mb, "OnDestroy"); Forget(mb); }
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else o.destroyed = true;
        }

        static void Kill(GameObject g)
        {
            foreach (Component c in g.components.ToArray()) if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
            foreach (Transform ch in g.transform.children.ToArray()) Kill(ch.go);
            foreach (Component c in g.components) { c.destroyed = true; if (c is MonoBehaviour mb) Forget(mb); }
            g.destroyed = true;
            objects.Remove(g);
        }

        static void Forget(MonoBehaviour mb) { behaviours.Remove(mb); StopCoroutines(mb); }

        // coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            if (routine == null) { Debug.LogError("Coroutine routine is null"); return null; }
            var c = new Coroutine { owner = mb };
            c.stack.Push(routine);
            routines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); c.done = true; break; }
                if (!more) { c.stack.Pop(); c.done = c.stack.Count == 0; continue; }
                object y = top.Current;
                if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
                c.wait = y; c.stamp = tick;
                if (y is WaitForSeconds w) c.until = Time.now + w.seconds;
                break;
            }
            if (c.done) routines.Remove(c);
        }

        static void Resume(int phase)
        {
            routines.RemoveAll(c => c.done);
            foreach (Coroutine c in routines.ToArray()) if (!c.done && c.stamp < tick && Ready(c.wait, c.until, phase)) Step(c);
        }

        static bool Ready(object y, double until, int phase)
        {
            if (y is WaitForFixedUpdate) return phase == 1;
            if (y is WaitForEndOfFrame) return phase == 3;
            if (phase != 2) return false;
            if (y is WaitForSeconds) return Time.now + 1e-6 >= until;
            if (y is AsyncOperation op) return op.isDone;
            if (y is Coroutine k) return k.done;
            return true;
        }

        static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine c in routines) if (c.owner == (object)mb) c.done = true;
        }

        // scenes
        internal static AsyncOperation LoadScene(string name, int index, bool async)
        {
            SceneEntry s = scenes.Find(e => name != null ? e.name == name : e.index == index);
            if (s == null) { Debug.LogError("Scene '" + (name ?? index.ToString()) + "' couldn't be loaded because it has not been added to the build settings"); return null; }
            // A non-async load replaces the scene at once: the old root objects are destroyed and
            // the new scene is built before LoadScene returns. Unity's SceneManager.LoadScene
            // completes only in the next frame.
            if (!async) { LoadNow(s.name); return null; }
            var op = new AsyncOperation { scene = s.name };
            loads.Add(op);
            return op;
        }

        static void LoadNow(string scene)
        {
            foreach (GameObject g in RootObjects.ToArray()) if (!g.keepOnLoad) DestroyNow(g);
            scenes.Find(e => e.name == scene).build?.Invoke();
        }

        // Instantiate: copies the tree and the serialized fields (references inside the tree point at the copies)
        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map = null)
        {
            map = map ?? new Dictionary<Object, Object>();
            GameObject root = Copy(src, map);
            root.name = src.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> kv in map.ToArray())
                if (kv.Key is Component a) CopyFields(a, kv.Value, map, 0);
            root.SetActive(src.self);
            return root;
        }

        static GameObject Copy(GameObject s, Dictionary<Object, Object> map)
        {
            var g = new GameObject(s.name) { self = false, placeholder = s.placeholder, tag = s.tag };
            map[s] = g;
            map[s.transform] = g.transform;
            foreach (Component c in s.components)
                if (!(c is Transform) && !c.destroyed) { Component n = g.NewComponent(c.GetType()); map[c] = n; }
            foreach (Transform ch in s.transform.children)
                if (!ch.destroyed) { GameObject k = Copy(ch.go, map); k.transform.SetParent(g.transform, false); k.self = ch.go.self; }
            return g;
        }

        static void CopyFields(object a, object b, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = a.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
            {
                bool stub = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (t == typeof(Transform) && !f.FieldType.IsValueType) continue;
                    if (!stub && !(f.IsPublic && !f.IsInitOnly && !f.IsNotSerialized)) continue;
                    if (TryCopy(f.GetValue(a), stub, map, depth, out object v)) f.SetValue(b, v);
                }
            }
        }

        static bool TryCopy(object v, bool stub, Dictionary<Object, Object> map, int depth, out object r)
        {
            r = v;
            // Value types are copied whole, even a struct without Serializable or with private
            // fields. Unity's Instantiate would leave such fields at their defaults.
            if (v == null || v is string || v.GetType().IsValueType) return true;
            if (v is Object o) { if (map.TryGetValue(o, out Object m)) r = m; return true; }
            if (v is Array arr)
            {
                var n = (Array)arr.Clone();
                for (int i = 0; i < arr.Length; i++) { if (!TryCopy(arr.GetValue(i), stub, map, depth, out object e)) return false; n.SetValue(e, i); }
                r = n; return true;
            }
            Type t = v.GetType();
            if (stub || depth > 7 || v is Delegate) return false;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var l = (IList)Activator.CreateInstance(t);
                foreach (object x in (IList)v) { if (!TryCopy(x, stub, map, depth, out object e)) return false; l.Add(e); }
                r = l; return true;
            }
            if (!t.IsSerializable || t.Assembly == typeof(object).Assembly || t.GetConstructor(Type.EmptyTypes) == null) return false;
            r = Activator.CreateInstance(t);
            CopyFields(v, r, map, depth + 1);
            return true;
        }
    }
}
