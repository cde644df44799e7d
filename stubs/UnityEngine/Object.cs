// Engine stand-in: the object model (objects, game objects, components, transforms, behaviours).
// Plain state, no renderer; EngineHost runs the messages the engine would send.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        // A destroyed object compares equal to null, as the engine's objects do.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object o) => EngineHost.Destroy(o);
        public static void DontDestroyOnLoad(Object o) => ((o as GameObject) ?? ((Component)o).gameObject).kept = true;
        public static T FindObjectOfType<T>() where T : Component =>
            EngineHost.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
    }

    public class GameObject : Object
    {
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            EngineHost.objects.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool on)
        {
            bool was = activeInHierarchy;
            active = on;
            if (was != activeInHierarchy) EngineHost.Activate(this, on);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            // Like the engine's serializer: null public strings, lists, arrays and serializable
            // classes become empty instances.
            foreach (var f in typeof(T).GetFields())
            {
                var t = f.FieldType;
                if (f.IsStatic || f.IsInitOnly || f.GetValue(c) != null || typeof(Object).IsAssignableFrom(t)) continue;
                if (t == typeof(string)) f.SetValue(c, "");
                else if (t.IsArray) f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)
                         || t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t)) f.SetValue(c, Activator.CreateInstance(t));
            }
            components.Add(c);
            if (c is MonoBehaviour mb && !EngineHost.loading && activeInHierarchy) EngineHost.Enable(mb);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            var found = new List<T>();
            Collect(this, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject g, List<T> found)
        {
            if (!g.active) return;
            found.AddRange(g.components.OfType<T>());
            foreach (var child in g.transform.children) Collect(child.gameObject, found);
        }

        /// <summary>
        /// Unity's GameObject.Find also accepts a slash-separated path through parents; this stub
        /// only matches the whole name of an active object.
        /// </summary>
        public static GameObject Find(string name) => EngineHost.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        public void SendMessage(string methodName) => Send(methodName);
        public void SendMessage(string methodName, object value) => Send(methodName, value);

        void Send(string method, params object[] args)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (var mb in components.OfType<MonoBehaviour>().ToArray())
                received |= EngineHost.Call(mb, method, args);
            // Unity's default SendMessage reports a missing receiver as an error; this stub only
            // logs a message.
            if (!received) Debug.Log("SendMessage " + method + " has no receiver on " + name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        internal readonly List<Transform> children = new List<Transform>();
        Transform _parent;

        public Transform parent
        {
            get => _parent;
            // Setting parent here keeps localPosition, so the world position shifts with the new
            // parent; Unity's parent setter keeps the world position instead.
            set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
        }
        public Vector3 position
        {
            // World position is the plain sum of local offsets up the chain; unlike in Unity,
            // parent rotation and scale play no part.
            get => _parent is null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent is null ? value : value - _parent.position;
        }
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => EngineHost.Step(new EngineHost.Routine { owner = this, e = routine });

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            EngineHost.invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, at = EngineHost.now + time, repeat = repeatRate });

        public void CancelInvoke() => EngineHost.invokes.RemoveAll(i => ReferenceEquals(i.owner, this));
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>The simulated clock has no time scale, so real and game time run alike.</summary>
    public class WaitForSecondsRealtime : WaitForSeconds
    {
        public WaitForSecondsRealtime(float time) : base(time) { }
    }
}
