// Stand-in for the Unity engine (UnityEngine): the frame loop (EngineLoop, host only), Time, Invoke and coroutines; plain state, no rendering.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
    public static class Time {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction {
        internal bool done;
    }

    public static class EngineLoop {
        public const float FrameTime = 0.02f;
        const double Eps = 1e-4;

        class Invocation { public MonoBehaviour target; public string method; public double due; }

        class Routine {
            public MonoBehaviour owner;
            public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public readonly Coroutine handle = new Coroutine();
            public int frame;
            public double due;
            public Coroutine waitFor;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Component> components = new List<Component>();
        static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methodCache = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
        static double now;
        static int frameCount;
        internal static bool inFrame;
        internal static string pendingScene;

        public static IEnumerable<GameObject> AllObjects { get { return objects.FindAll(g => !g.destroyed); } }

        public static void Run(float seconds) {
            int frames = (int)Math.Ceiling(seconds / FrameTime - Eps);
            for (int i = 0; i < frames; i++) Frame();
        }

        public static void Reset() {
            foreach (GameObject g in objects) {
                g.destroyed = true;
                foreach (Component c in g.components) c.destroyed = true;
            }
            objects.Clear();
            components.Clear();
            destroys.Clear();
            invokes.Clear();
            routines.Clear();
            pendingScene = null;
            now = 0;
            Time.time = 0;
            Time.deltaTime = 0;
            Time.timeScale = 1f;
            Input.Clear();
        }

        public static void Frame() {
            inFrame = true;
            try {
                frameCount++;
                // Every frame lasts exactly FrameTime times timeScale here, so deltaTime never
                // varies, whereas the engine's deltaTime follows real frame time.
                Time.deltaTime = FrameTime * Time.timeScale;
                now += FrameTime * Time.timeScale;
                Time.time = (float)now;
                Input.NextFrame();

                // Awake is deferred to the start of the next Frame here; the engine calls it at
                // once when the component is added or its object becomes active.
                List<Component> fresh = components.FindAll(c => !c.awoken && !c.destroyed && c.owner.activeInHierarchy);
                foreach (Component c in fresh) {
                    if (c.destroyed || c.awoken || !c.owner.activeInHierarchy) continue;
                    c.awoken = true;
                    if (c is MonoBehaviour m) Send(m, "Awake");
                }
                foreach (Component c in fresh) if (c is Behaviour b) Refresh(b);
                foreach (Component c in components.ToArray())
                    if (c is MonoBehaviour m && c.awoken && !c.started && !c.destroyed && m.isActiveAndEnabled) {
                        c.started = true;
                        Send(m, "Start");
                    }
                // FixedUpdate runs exactly once per frame here, just before Update, while the
                // engine may run it zero or several times a frame on its own fixed step.
                Update("FixedUpdate");
                Update("Update");
                RunInvokes();
                RunRoutines();
                RunDestroys();
            } finally {
                inFrame = false;
            }
            if (pendingScene != null) {
                string scene = pendingScene;
                pendingScene = null;
                SceneManager.LoadScene(scene);
            }
        }

        static void Update(string method) {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour m && c.started && !c.destroyed && m.isActiveAndEnabled) Send(m, method);
        }

        // OnEnable/OnDisable when a woken behaviour's enabled-and-active state changes.
        internal static void Refresh(Behaviour b) {
            bool on = b.awoken && !b.destroyed && b.isActiveAndEnabled;
            if (on == b.enabledCalled) return;
            b.enabledCalled = on;
            if (b is MonoBehaviour m) Send(m, on ? "OnEnable" : "OnDisable");
        }

        internal static void RefreshTree(Transform t) {
            foreach (Component c in t.gameObject.components.ToArray()) if (c is Behaviour b) Refresh(b);
            for (int i = 0; i < t.childCount; i++) RefreshTree(t.GetChild(i));
            if (!t.gameObject.activeInHierarchy) routines.RemoveAll(r => r.owner.gameObject == t.gameObject);
        }

        // Calls a method by name whatever its visibility; one taking the value is preferred when a value is given.
        internal static object Call(MonoBehaviour target, string name, object value) {
            Type type = target.GetType();
            if (!methodCache.TryGetValue(type, out var byName)) methodCache[type] = byName = new Dictionary<string, MethodInfo[]>();
            if (!byName.TryGetValue(name, out MethodInfo[] found)) {
                var list = new List<MethodInfo>();
                for (Type t = type; t != null && list.Count == 0; t = t.BaseType)
                    foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == name && mi.GetParameters().Length <= 1) list.Add(mi);
                byName[name] = found = list.ToArray();
            }
            MethodInfo chosen = null;
            foreach (MethodInfo mi in found) {
                ParameterInfo[] ps = mi.GetParameters();
                if (ps.Length == 1 && value != null && ps[0].ParameterType.IsInstanceOfType(value)) { chosen = mi; break; }
                if (ps.Length == 0 && chosen == null) chosen = mi;
            }
            if (chosen == null) foreach (MethodInfo mi in found) if (value == null && !mi.GetParameters()[0].ParameterType.IsValueType) chosen = mi;
            if (chosen == null) return null;
            try {
                object[] args = chosen.GetParameters().Length == 1 ? new[] { value } : null;
                return chosen.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            } catch (Exception e) {
                Console.Error.WriteLine(e);
                return null;
            }
        }

        // Call, and run a returned IEnumerator as a coroutine (as the engine does for Start and messages).
        internal static void Send(MonoBehaviour target, string name, object value = null) {
            if (Call(target, name, value) is IEnumerator e) StartRoutine(target, e);
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay) {
            invokes.Add(new Invocation { target = target, method = method, due = now + delay });
        }

        internal static void CancelInvoke(MonoBehaviour target, string method) {
            invokes.RemoveAll(i => i.target == target && i.method == method);
        }

        static void RunInvokes() {
            List<Invocation> due = invokes.FindAll(i => i.due <= now + Eps);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (Invocation i in due) {
                if (!invokes.Remove(i)) continue;
                if (i.target && i.target.gameObject.activeInHierarchy) Send(i.target, i.method);
            }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e) {
            // A null routine or an inactive or destroyed owner gives null silently here; for an
            // inactive object the engine also logs an error.
            if (e == null || !owner || !owner.gameObject.activeInHierarchy) return null;
            var r = new Routine { owner = owner };
            r.stack.Push(e);
            routines.Add(r);
            Step(r);
            return r.handle;
        }

        // Runs the routine up to its next yield.
        static void Step(Routine r) {
            while (r.stack.Count > 0) {
                IEnumerator top = r.stack.Peek();
                bool moved;
                try {
                    moved = top.MoveNext();
                } catch (Exception ex) {
                    Console.Error.WriteLine(ex);
                    r.stack.Clear();
                    break;
                }
                if (!moved) { r.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                r.frame = frameCount;
                r.due = y is WaitForSeconds w ? now + w.seconds : 0;
                r.waitFor = y as Coroutine;
                return;
            }
            r.handle.done = true;
            routines.Remove(r);
        }

        // Repeats so that a routine waiting for one that just ended goes on in the same frame.
        static void RunRoutines() {
            bool stepped = true;
            while (stepped) {
                stepped = false;
                foreach (Routine r in routines.ToArray()) {
                    if (r.handle.done || !routines.Contains(r)) continue;
                    if (!r.owner || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
                    if (frameCount > r.frame && now >= r.due - Eps && (r.waitFor == null || r.waitFor.done)) {
                        Step(r);
                        stepped = true;
                    }
                }
            }
        }

        internal static void Schedule(Object obj, float delay) {
            destroys.Add(new KeyValuePair<Object, double>(obj, now + delay));
        }

        static void RunDestroys() {
            foreach (var d in destroys.ToArray())
                if (d.Value <= now + Eps) {
                    destroys.Remove(d);
                    Remove(d.Key);
                }
            Compact();
        }

        static void Remove(Object obj) {
            if (obj.destroyed) return;
            if (obj is GameObject g) {
                while (g.transform.childCount > 0) Remove(g.transform.GetChild(0).gameObject);
                foreach (Component c in g.components.ToArray()) if (!(c is Transform)) Remove(c);
                g.transform.Detach();
                g.transform.destroyed = true;
                g.destroyed = true;
            } else if (obj is Component c) {
                // Destroying a Transform is silently ignored here; the engine refuses it and logs
                // an error.
                if (c is Transform) return;
                c.destroyed = true;
                if (c is Behaviour b) Refresh(b);
                if (c.awoken && c is MonoBehaviour m) Send(m, "OnDestroy");
                c.owner.components.Remove(c);
            } else {
                obj.destroyed = true;
            }
        }

        static void Compact() {
            objects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => c.destroyed);
            invokes.RemoveAll(i => !i.target);
            routines.RemoveAll(r => !r.owner);
        }

        // Scene change: every object not kept by DontDestroyOnLoad goes at once.
        internal static void Unload() {
            foreach (GameObject g in objects.ToArray())
                if (!g.destroyed && g.transform.parent == null && !g.keep) Remove(g);
            Compact();
        }
    }
}
