// Stand-in for the Unity engine's object model: game objects, components, the transform
// hierarchy and MonoBehaviour with its lifecycle (Awake, Start, Update), coroutines and invokes.
// The frame loop that drives them is Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>Every component of type T on an object that is active in the hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (var root in GameObject.roots.ToArray())
                root.collect(found, false);
            return found.ToArray();
        }

        /// <summary>
        /// Gives the bare name; Unity's Object.ToString adds the type in parentheses after the
        /// name.
        /// </summary>
        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.attach(this);
            components.Add(transform);
            roots.Add(this);
        }

        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.attach(this);
            components.Add(component);
            var behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                Engine.register(behaviour);
                // Only Awake runs here, and only when the object is active; Unity also calls
                // OnEnable right after Awake, which this stub never calls.
                if (activeInHierarchy)
                    behaviour.awake();
            }
            return component;
        }

        /// <summary>
        /// Turning the object on runs Awake on behaviours that have not woken yet; unlike Unity,
        /// OnEnable and OnDisable are never called when an object turns on or off.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value && activeInHierarchy)
                awakeAll();
        }

        private void awakeAll()
        {
            foreach (var c in components.ToArray())
            {
                var behaviour = c as MonoBehaviour;
                if (behaviour != null) behaviour.awake();
            }
            foreach (var child in transform.children.ToArray())
                if (child.gameObject.activeSelf)
                    child.gameObject.awakeAll();
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T) return (T)(object)c;
            return default(T);
        }

        /// <summary>This object first, then its descendants depth first. Inactive descendants are
        /// searched only when this object itself is inactive.</summary>
        public T GetComponentInChildren<T>()
        {
            var found = new List<T>();
            collect(found, !activeInHierarchy);
            return found.Count > 0 ? found[0] : default(T);
        }

        /// <summary>This object and its descendants in hierarchy order, active ones only.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            collect(found, false);
            return found.ToArray();
        }

        internal void collect<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (var c in components)
                if (c is T) found.Add((T)(object)c);
            foreach (var child in transform.children)
                child.gameObject.collect(found, includeInactive);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }
        public Transform transform { get { return gameObject.transform; } }
        public new string name { get { return gameObject.name; } set { gameObject.name = value; } }

        internal void attach(GameObject owner) { gameObject = owner; }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public sealed class Coroutine
    {
        internal string name;
        internal IEnumerator routine;
        internal MonoBehaviour owner;
        internal bool stopped;
        internal float resumeAt;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public static void print(object message) { Debug.Log(message); }

        internal void awake()
        {
            if (awoken) return;
            awoken = true;
            Engine.call(this, "Awake");
        }

        public Coroutine StartCoroutine(string methodName)
        {
            var routine = Engine.call(this, methodName) as IEnumerator;
            if (routine == null) return null;
            var coroutine = new Coroutine { name = methodName, routine = routine, owner = this };
            coroutines.Add(coroutine);
            Engine.step(coroutine);
            return coroutine;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var c in coroutines.ToArray())
                if (c.name == methodName)
                {
                    c.stopped = true;
                    coroutines.Remove(c);
                }
        }

        public void Invoke(string methodName, float time) { Engine.schedule(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.schedule(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Engine.cancel(this, methodName); }
        public void CancelInvoke() { Engine.cancel(this, null); }
    }

    /// <summary>
    /// Position, scale and angles relative to the parent; rotation is kept as angles only and does
    /// not turn the children's positions.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localPosition = Vector3.zero;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles = Vector3.zero;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null) parentTransform.children.Remove(this);
            else GameObject.roots.Remove(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else GameObject.roots.Add(gameObject);
            if (worldPositionStays) position = world;
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + Vector3.Scale(parentTransform.lossyScale, localPosition); }
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                Vector3 s = parentTransform.lossyScale, d = value - parentTransform.position;
                localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public void Rotate(Vector3 eulers)
        {
            // Each angle is summed and wrapped with %, which keeps the sign: 10 plus -30 gives
            // -20, and 350 plus 20 gives 10. Unity turns a quaternion instead and reads its angles
            // back between 0 and 360.
            localEulerAngles = new Vector3((localEulerAngles.x + eulers.x) % 360f, (localEulerAngles.y + eulers.y) % 360f, (localEulerAngles.z + eulers.z) % 360f);
        }

        /// <summary>The direct child of that name, or null.</summary>
        public Transform FindChild(string childName)
        {
            // Only a direct child's exact name matches; Unity's Transform.Find also reads a name
            // containing / as a path down the hierarchy.
            foreach (var child in children)
                if (child.name == childName) return child;
            return null;
        }

        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
    }
}
