// Stand-in for Unity's player loop: scenes built by registered builders, the life cycle of
// MonoBehaviours (Awake, OnEnable, Start, Update, OnDisable), coroutines, Invoke and fixed 1/60 s
// frames. As in Unity, an exception in a script is logged and the frame goes on. The host
// registers scenes and runs frames through this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public float waitUntil;
            public int waitFrame;
            public bool stopped;
        }
        class Invocation { public MonoBehaviour target; public string method; public float time; }

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static List<Invocation> invokes = new List<Invocation>();
        static readonly List<Component> pending = new List<Component>();
        static bool building;
        static string sceneToLoad;
        internal static int frame;

        public static bool quitRequested { get; internal set; }

        /// <summary>Registers the builder that creates the objects of a scene, as a scene file would hold them.</summary>
        public static void RegisterScene(string name, Action build) { builders[name] = build; }

        /// <summary>Starts a fresh run, as a new process would: no objects, time 0, prefs read again from their file.</summary>
        public static void Reset()
        {
            foreach (GameObject g in GameObject.all.ToList()) g.destroyed = true;
            GameObject.all.Clear();
            routines.Clear(); invokes.Clear(); pending.Clear();
            builders.Clear();
            Time.time = 0; frame = 0;
            sceneToLoad = null; quitRequested = false;
            Input.Clear();
            PlayerPrefs.Unload();
        }

        internal static void RequestLoad(string name)
        {
            if (!builders.ContainsKey(name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not in the build."); return; }
            sceneToLoad = name;
        }

        /// <summary>Builds a scene at once: every object not kept by DontDestroyOnLoad goes first.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject g in GameObject.all.Where(g => g.transform.parent == null && !g.keptOnLoad).ToList()) g.DestroyNow();
            invokes = invokes.Where(i => !i.target.destroyed).ToList();
            Debug.Log("Loaded scene \"" + name + "\"");
            building = true;
            try { builders[name](); }
            finally { building = false; }
            List<Component> added = pending.ToList();
            pending.Clear();
            foreach (GameObject g in added.Select(c => c.gameObject).Distinct().ToList())
                if (!g.destroyed && g.activeInHierarchy) ActivationChanged(g, true);
        }

        /// <summary>Runs one frame: Start, Update, Invokes and coroutines, then a pending scene load.</summary>
        public static void Frame()
        {
            frame++;
            Input.BeginFrame();
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour mb in Live().Where(m => !m.started).ToList())
                if (mb.live && !mb.started) { mb.started = true; Call(mb, "Start"); }
            foreach (MonoBehaviour mb in Live().Where(m => m.started).ToList())
                if (mb.live) Call(mb, "Update");
            foreach (Invocation inv in invokes.Where(i => i.time <= Time.time + 1e-4f).ToList())
            {
                invokes.Remove(inv);
                if (!inv.target.destroyed) Call(inv.target, inv.method);
            }
            foreach (Routine r in routines.ToList())
                if (!r.stopped && r.waitFrame < frame && r.waitUntil <= Time.time + 1e-4f) Step(r);
            routines.RemoveAll(r => r.stopped);
            Input.EndFrame();
            if (sceneToLoad != null) { string s = sceneToLoad; sceneToLoad = null; LoadScene(s); }
        }

        static IEnumerable<MonoBehaviour> Live()
        {
            return GameObject.all.ToList().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(m => m.live);
        }

        internal static void ComponentAdded(Component c)
        {
            if (building) { pending.Add(c); return; }
            if (c is MonoBehaviour mb && c.gameObject.activeInHierarchy) Activate(mb);
        }

        internal static void ActivationChanged(GameObject g, bool active)
        {
            if (building) { if (!pending.Any(c => c.gameObject == g)) pending.AddRange(g.components); return; }
            foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
            {
                if (active && g.activeInHierarchy) Activate(mb);
                else if (!active && mb.live) Deactivate(mb);
                else if (!active) mb.StopAllCoroutines();
            }
        }

        internal static void EnabledChanged(MonoBehaviour mb, bool enabled)
        {
            if (enabled && !mb.live) { mb.live = true; Call(mb, "OnEnable"); }
            else if (!enabled && mb.live) Deactivate(mb);
        }

        static void Activate(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (mb.enabled && !mb.live && !mb.destroyed && mb.gameObject.activeInHierarchy) { mb.live = true; Call(mb, "OnEnable"); }
        }
        /// <summary>
        /// Disabling a script through enabled = false also comes here and stops its coroutines,
        /// unlike Unity, where coroutines stop only when the game object is deactivated or the
        /// script is destroyed.
        /// </summary>
        static void Deactivate(MonoBehaviour mb)
        {
            mb.live = false;
            mb.StopAllCoroutines();
            Call(mb, "OnDisable");
        }

        static void Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = FindMethod(mb.GetType(), method, 0);
            if (m == null) return;
            try
            {
                object r = m.Invoke(mb, null);
                if (r is IEnumerator e) mb.StartCoroutine(e);
            }
            catch (TargetInvocationException e) { Debug.LogError(mb.GetType().Name + "." + method + ": " + e.InnerException); }
        }

        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters);
            return methods[(type, name, parameters)] = found;
        }
        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (Type t = type; t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
        {
            Routine r = new Routine { owner = owner };
            r.stack.Push(e);
            if (!owner.gameObject.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!"); return new Coroutine(); }
            owner.routines.Add(r);
            routines.Add(r);
            Step(r);
            return new Coroutine { routine = r };
        }

        static void Step(Routine r)
        {
            while (!r.stopped && r.stack.Count > 0)
            {
                IEnumerator top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogError("Coroutine of " + r.owner.GetType().Name + ": " + e); r.stack.Clear(); break; }
                if (!more) { r.stack.Pop(); continue; }
                object y = top.Current;
                if (y is WaitForSeconds w) { r.waitUntil = Time.time + w.seconds; r.waitFrame = frame; return; }
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                if (y is Coroutine c && c.routine != null && !c.routine.stopped && c.routine.stack.Count > 0)
                {
                    r.stack.Push(WaitFor(c.routine)); continue;
                }
                // Any other yielded value, an AsyncOperation included, resumes on the next frame
                // in this stub, while Unity waits for the operation to finish.
                r.waitUntil = 0; r.waitFrame = frame;
                return;
            }
            r.stopped = true;
            r.owner.routines.Remove(r);
        }
        static IEnumerator WaitFor(Routine other) { while (!other.stopped && other.stack.Count > 0) yield return null; }

        internal static void ScheduleInvoke(MonoBehaviour target, string method, float time)
        {
            invokes.Add(new Invocation { target = target, method = method, time = Time.time + time });
        }
    }
}
