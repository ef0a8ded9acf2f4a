// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform,
// RectTransform): one world of objects that the Host runs frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null check. Unity's conversion also gives false for an object that has been
        /// destroyed.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity gives a plain Transform to
            // objects outside a UI layout.
            transform = new RectTransform();
            transform.Attach(this);
            Host.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        /// <summary>
        /// Unlike Unity, Awake, OnEnable and Start are not called here when the component is added;
        /// this stub only attaches it.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.Attach(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            // Only this object's own behaviours get OnEnable or OnDisable. Unity also calls them
            // on the enabled scripts of active children whose state changes with the parent.
            foreach (var behaviour in components.OfType<Behaviour>().Where(b => b.awoken && b.enabled).ToList())
                Host.Call(behaviour, value ? "OnEnable" : "OnDisable");
            if (!value)
                Host.routines.RemoveAll(r => r.owner.gameObject == this);
        }

        /// <summary>Calls the method of that name on each script of this object, the value converted to its parameter.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            var receivers = components.OfType<MonoBehaviour>().Where(b => Host.Method(b.GetType(), methodName) != null).ToList();
            if (receivers.Count == 0)
                Debug.LogError($"SendMessage {methodName} has no receiver!");
            foreach (var receiver in receivers)
                Host.Call(receiver, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; private set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal void Attach(GameObject owner)
        {
            gameObject = owner;
            owner.components.Add(this);
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value)
                    return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy)
                    Host.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>The engine's own per-frame work for built-in components (animation, sound).</summary>
        internal virtual void Tick(float deltaTime) { }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Host.routines.Add(coroutine);
            Host.Step(coroutine);
            return coroutine;
        }

        public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Host.Method(GetType(), methodName).Invoke(this, null));

        public void Invoke(string methodName, float time) =>
            Host.routines.Add(new Coroutine { owner = this, routine = Later(methodName), wake = Time.time + time });

        IEnumerator Later(string methodName)
        {
            Host.Call(this, methodName);
            yield break;
        }

        public static void print(object message) => Debug.Log(message);
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float wake;
        internal int frame = -1;
        internal YieldInstruction waitFor;
    }

    public class Transform : Component
    {
        Vector3 local;
        Quaternion localRotation = Quaternion.identity;

        public Transform parent { get; private set; }
        public Vector3 localScale = Vector3.one;

        public Vector3 localPosition { get => local; set => local = value; }

        public Vector3 position
        {
            get => parent == null ? local : parent.position + parent.rotation * Vector3.Scale(parent.localScale, local);
            set => local = parent == null ? value : Vector3.Scale(Quaternion.Inverse(parent.rotation) * (value - parent.position), Inverse(parent.localScale));
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        /// <summary>Keeps the world position and rotation, as Unity's SetParent does by default.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parent = newParent;
            position = worldPosition;
            rotation = worldRotation;
        }

        static Vector3 Inverse(Vector3 s) => new Vector3(1 / s.x, 1 / s.y, 1 / s.z);
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }
}
