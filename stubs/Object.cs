// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour): only the members the game's scripts and the host call, with Unity's life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;
        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        /// <summary>
        /// Returns the bare name in this stub; Unity's ToString adds the type in parentheses, as in
        /// "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() { return name; }

        public static Object Instantiate(Object original)
        {
            if (original is GameObject go) return go.Clone(null);
            if (original is Component c)
            {
                GameObject copy = c.gameObject.Clone(null);
                return copy.components[c.gameObject.components.IndexOf(c)];
            }
            return (Object)original.MemberwiseClone();
        }
        /// <summary>
        /// Destroys at once in this stub, where Unity waits until the end of the current frame, so
        /// here a destroyed object already counts as null later in the same frame. OnDestroy is
        /// never called, and a destroyed component gets no OnDisable, unlike Unity.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go) go.DestroyNow();
            else if (o is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
            else if (!ReferenceEquals(o, null)) o.destroyed = true;
        }
        /// <summary>
        /// Marks the root of the object's hierarchy in this stub; Unity keeps only a root object,
        /// or one named through a component on it, and logs a warning for any other object.
        /// </summary>
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.keptOnLoad = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        bool self = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            // Every object gets a RectTransform in this stub, while Unity gives a plain GameObject
            // a Transform and only UI objects a RectTransform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            all.Add(this);
            foreach (Type t in types) AddComponent(t);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return self; } }
        public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
        public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public void SetActive(bool value)
        {
            if (self == value) return;
            List<GameObject> tree = transform.Tree().Select(t => t.gameObject).ToList();
            Dictionary<GameObject, bool> before = tree.ToDictionary(g => g, g => g.activeInHierarchy);
            self = value;
            foreach (GameObject g in tree)
                if (before[g] != g.activeInHierarchy) Player.ActivationChanged(g, g.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Player.ComponentAdded(c);
            return c;
        }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        public Component GetComponent(Type t) { return components.FirstOrDefault(t.IsInstanceOfType); }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToList())
            {
                if (!(c is MonoBehaviour)) continue;
                MethodInfo m = Player.FindMethod(c.GetType(), methodName, value == null ? 0 : 1)
                               ?? (value == null ? null : Player.FindMethod(c.GetType(), methodName, 0));
                if (m == null) continue;
                received = true;
                object r = m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
                if (r is IEnumerator e) ((MonoBehaviour)c).StartCoroutine(e);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject g in all.ToList())
            {
                if (g.destroyed || !g.activeInHierarchy || g.name != path[path.Length - 1]) continue;
                Transform t = g.transform.parent;
                bool ok = true;
                for (int i = path.Length - 2; i >= 0 && ok; i--, t = t?.parent)
                    ok = t != null && t.name == path[i];
                if (ok && (!name.StartsWith("/") || t == null)) return g;
            }
            return null;
        }
        public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws
        /// a UnityException.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(g => !g.destroyed && g.tag == tag && g.activeInHierarchy).ToArray();
        }

        internal GameObject Clone(Transform parent)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(parent, map);
            foreach (Component c in map.Values.OfType<Component>())
                foreach (FieldInfo f in Player.Fields(c.GetType()))
                    if (f.GetValue(c) is Object o && map.TryGetValue(o, out Object mapped)) f.SetValue(c, mapped);
            foreach (Component c in map.Values.OfType<Component>()) Player.ComponentAdded(c);
            return copy;
        }
        GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(name + (parent == null ? "(Clone)" : "")) { tag = tag, self = self };
            copy.components.Clear();
            map[this] = copy;
            foreach (Component c in components)
            {
                Component cc = c.CloneComponent();
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
            }
            copy.transform = (Transform)map[transform];
            copy.transform.children.Clear();
            copy.transform.parentTransform = null;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Transform child in transform.children) child.gameObject.CloneTree(copy.transform, map);
            return copy;
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            if (activeInHierarchy) SetActive(false);
            foreach (Transform t in transform.Tree().ToList())
            {
                t.gameObject.destroyed = true;
                foreach (Component c in t.gameObject.components) c.destroyed = true;
                all.Remove(t.gameObject);
            }
            transform.parent?.children.Remove(transform);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public Collider2D collider2D { get { return gameObject.collider2D; } }
        public Animation animation { get { return gameObject.animation; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, SendMessageOptions options) { gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
        /// <summary>
        /// Shallow copy in this stub: every field is copied, serialized or not, and arrays and
        /// lists stay shared with the original, where Unity's Instantiate copies only serialized
        /// fields and gives the clone its own arrays.
        /// </summary>
        internal virtual Component CloneComponent() { Component c = (Component)MemberwiseClone(); c.ResetClone(); return c; }
        internal virtual void ResetClone() { }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy) Player.EnabledChanged(mb, value);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live;
        internal List<Player.Routine> routines = new List<Player.Routine>();
        internal override void ResetClone() { awoken = started = live = false; routines = new List<Player.Routine>(); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartRoutine(this, routine); }
        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Player.FindMethod(GetType(), methodName, 0).Invoke(this, null));
        }
        public void StopAllCoroutines() { foreach (Player.Routine r in routines) r.stopped = true; routines.Clear(); }
        public void Invoke(string methodName, float time) { Player.ScheduleInvoke(this, methodName, time); }
        public static void print(object message) { Debug.Log(message); }
    }

    public sealed class Coroutine { internal Player.Routine routine; }
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public class AsyncOperation : YieldInstruction { }
}
