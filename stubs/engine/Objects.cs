// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, with only the
// members that src/ and the example use. Not Unity's code; it runs the scripts on Driver's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public override string ToString() => name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Unity also instantiates components and other objects; this stub throws for anything
            // but a GameObject.
            if (original is not GameObject source)
                throw new ArgumentException("the stand-in instantiates GameObjects only");
            return (T)(Object)Driver.Clone(source, position);
        }

        public static void Destroy(Object obj)
        {
            // Destroying a component marks its whole GameObject here, whereas Unity removes only
            // that component.
            if (obj is GameObject go) Driver.MarkDestroyed(go);
            else if (obj is Component c) Driver.MarkDestroyed(c.gameObject);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.persistent = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool inScene;
        internal bool persistent;
        internal bool pendingDestroy;
        internal bool destroyed;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            this.inScene = inScene;
            if (inScene) Driver.objects.Add(this);
        }

        public bool activeSelf => activeSelfValue;

        public bool activeInHierarchy =>
            activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            // Only writes a trace line here; Unity would also call OnEnable or OnDisable on the
            // object's behaviours.
            if (inScene) Driver.Trace((value ? "show " : "hide ") + name);
        }

        public T GetComponent<T>() where T : class
        {
            if (transform is T t) return t;
            foreach (Component c in components)
                if (c is T found) return found;
            return null;
        }

        public T[] GetComponents<T>() where T : class =>
            System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<T>(components));

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            if (inScene) Driver.Created(c);
            return c;
        }

        /// <summary>
        /// Matches the whole name exactly, whereas Unity also accepts a slash-separated path
        /// through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) =>
            Driver.objects.Find(o => o.Live && o.activeInHierarchy && o.name == name);

        /// <summary>
        /// An undefined tag simply finds nothing here, whereas Unity throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) =>
            Driver.objects.Find(o => o.Live && o.activeInHierarchy && o.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Driver.objects.FindAll(o => o.Live && o.activeInHierarchy && o.tag == tag).ToArray();

        internal bool Live => !destroyed;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        internal virtual void OnCreated() { }

        internal virtual Component CloneFor(GameObject owner)
        {
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Transform : Component
    {
        Vector3 local;
        Transform parentValue;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get => local; set => local = value; }

        public Vector3 position
        {
            // Adds only the parent's position; Unity also applies the parents' rotation and scale.
            get => parentValue == null ? local : parentValue.position + local;
            set => local = parentValue == null ? value : value - parentValue.position;
        }

        public Transform parent
        {
            get => parentValue;
            set
            {
                Vector3 world = position;
                parentValue?.children.Remove(this);
                parentValue = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Transform root => parentValue == null ? this : parentValue.root;

        /// <summary>
        /// Fixed at (0, 0, 1) here, whereas Unity's value follows the transform's rotation.
        /// </summary>
        public Vector3 forward => new Vector3(0, 0, 1);

        public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal override void OnCreated()
        {
            if (awoken) return;
            awoken = true;
            Driver.Send(this, "Awake");
        }

        internal override Component CloneFor(GameObject owner)
        {
            MonoBehaviour b = (MonoBehaviour)base.CloneFor(owner);
            b.awoken = b.started = false;
            return b;
        }

        public void Invoke(string methodName, float time) => Driver.Invoke(this, methodName, time);

        public void CancelInvoke(string methodName) => Driver.CancelInvoke(this, methodName);

        public Coroutine StartCoroutine(IEnumerator routine) => Driver.StartRoutine(this, routine);

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return StartCoroutine((IEnumerator)m.Invoke(this, null));
        }
    }

    public sealed class Coroutine { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }
}
