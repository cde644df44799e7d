// Engine stand-in: the host's side. Scenes are builders in code registered by name; the host
// loads a scene, runs frames on a simulated clock, presses keys and resets everything between runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static double now;
        internal static bool loading;
        internal static string pendingScene;
        static int frame;

        internal class Routine { public MonoBehaviour owner; public IEnumerator e; public double at; public int frame; }
        internal class Invocation { public MonoBehaviour owner; public string method; public double at; public float repeat; }

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>Destroys every object not kept by DontDestroyOnLoad, builds the scene, then wakes it.</summary>
        public static void LoadScene(string name)
        {
            foreach (var g in objects.ToArray())
                if (g.transform.parent is null && !g.kept) Destroy(g);
            loading = true;
            try { scenes[name](); }
            finally { loading = false; }
            foreach (var mb in Behaviours())
                if (!mb.awoken && Live(mb)) Enable(mb);
        }

        public static void Press(KeyCode key) => keys.Add(key);

        public static void Advance(float seconds)
        {
            for (double end = now + seconds; now + 1e-9 < end;) Frame();
        }

        public static void Frame()
        {
            frame++;
            now += Time.deltaTime;
            foreach (var mb in Behaviours())
                if (!mb.started && Live(mb)) { mb.started = true; Call(mb, "Start"); }
            foreach (var mb in Behaviours())
            {
                // FixedUpdate runs once per frame, just before Update; Unity runs it zero or more
                // times per frame on its own fixed step.
                if (Live(mb)) Call(mb, "FixedUpdate");
                if (Live(mb)) Call(mb, "Update");
            }
            foreach (var r in routines.ToArray())
            {
                if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) routines.Remove(r);
                else if (r.frame < frame && now + 1e-9 >= r.at) Step(r);
            }
            foreach (var i in invokes.ToArray())
            {
                if (i.owner.destroyed) invokes.Remove(i);
                else if (invokes.Contains(i) && now + 1e-9 >= i.at) { i.at += i.repeat; Call(i.owner, i.method); }
            }
            keys.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                LoadScene(scene);
            }
        }

        /// <summary>Destroys every object and sets the clock back to zero.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToArray())
                if (g.transform.parent is null) Destroy(g);
            routines.Clear();
            invokes.Clear();
            keys.Clear();
            pendingScene = null;
            now = 0;
            frame = 0;
        }

        static bool Live(MonoBehaviour mb) => !mb.destroyed && mb.gameObject.activeInHierarchy;

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        internal static void Step(Routine r)
        {
            routines.Remove(r);
            if (!r.e.MoveNext()) return;
            // Only WaitForSeconds delays; any other yielded value resumes on the next frame, so
            // yielding another coroutine does not wait for it to finish as Unity does.
            r.at = now + (r.e.Current is WaitForSeconds w ? w.seconds : 0);
            r.frame = frame;
            routines.Add(r);
        }

        internal static void Enable(MonoBehaviour mb)
        {
            if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
            if (Live(mb)) Call(mb, "OnEnable");
        }

        internal static void Activate(GameObject g, bool on)
        {
            if (loading) return;
            foreach (var mb in g.components.OfType<MonoBehaviour>().ToArray())
            {
                if (on) Enable(mb);
                else if (mb.awoken) Call(mb, "OnDisable");
            }
            foreach (var child in g.transform.children.ToArray())
                if (child.gameObject.active) Activate(child.gameObject, on);
        }

        internal static void Destroy(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (var child in g.transform.children.ToArray()) Destroy(child.gameObject);
                if (g.activeInHierarchy) Activate(g, false);
                // Components are marked destroyed without an OnDestroy call, which Unity makes.
                foreach (var c in g.components) c.destroyed = true;
                g.transform.parent = null;
                objects.Remove(g);
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb && mb.awoken && Live(mb)) Call(mb, "OnDisable");
                c.gameObject.components.Remove(c);
            }
            o.destroyed = true;
        }

        /// <summary>Calls a message method by name, whatever its access, converting a number argument to the parameter's type.</summary>
        internal static bool Call(MonoBehaviour mb, string name, params object[] args)
        {
            var key = (mb.GetType(), name);
            if (!methods.TryGetValue(key, out var found))
                methods[key] = found = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == name).ToArray();
            foreach (var m in found)
            {
                var ps = m.GetParameters();
                if (ps.Length != args.Length) continue;
                var call = (object[])args.Clone();
                if (args.Length == 1 && !Fit(ps[0].ParameterType, args[0], out call[0])) continue;
                try { m.Invoke(mb, call); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
                return true;
            }
            return false;
        }

        static bool Fit(Type t, object arg, out object value)
        {
            value = arg;
            if (arg == null ? !t.IsValueType : t.IsInstanceOfType(arg)) return true;
            if (!t.IsPrimitive || arg is string || !(arg is IConvertible)) return false;
            value = Convert.ChangeType(arg, t, CultureInfo.InvariantCulture);
            return true;
        }
    }
}
