// Stand-in for UnityEngine's Object, GameObject, Component, Transform and Behaviour (the engine is not available here): a live object registry, activation with OnEnable/OnDisable at once, destroyed objects equal to null.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        string objectName;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // A destroyed object compares equal to null, like the engine's.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static implicit operator bool(Object o) { return o != null; }

        public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public static void DestroyImmediate(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go) go.destroy();
            else if (obj is Component c) c.gameObject.removeComponent(c);
            else obj.destroyed = true;
        }

        // Marks the root of the target's hierarchy to survive scene loads.
        public static void DontDestroyOnLoad(Object target)
        {
            // Unity accepts only root objects here and warns for a child, while this stub walks up
            // and marks the child's root instead.
            GameObject go = target is Component c ? c.gameObject : (GameObject)target;
            while (go.transform.parent != null) go = go.transform.parent.gameObject;
            go.keep = true;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true, keep;

        public string tag = "Untagged";
        public Transform transform { get; internal set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            EngineHost.gameObjects.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // Awake (and OnEnable) run at once when the object is active, else on its first activation.
        public T AddComponent<T>() where T : Component { return (T)add(typeof(T)); }

        internal Component add(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (find(r.type) == null) add(r.type);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            if (c is Transform t)
            {
                t.takeOver(transform);
                components[components.IndexOf(transform)] = t;
                transform.destroyed = true;
                transform = t;
                return t;
            }
            components.Add(c);
            if (c is MonoBehaviour mb) mb.refresh();
            return c;
        }

        Component find(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        // By type name; a "Halo" is made on demand (the engine's halo is a Behaviour with no script API).
        public Component GetComponent(string type)
        {
            foreach (Component c in components)
                if (c.GetType().Name == type && !c.destroyed) return c;
            // Unity returns null when no Halo is attached, while this stub adds one.
            return type == "Halo" ? add(typeof(Halo)) : null;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            activeChanged();
        }

        // Re-evaluates this object and its children: Awake, OnEnable/OnDisable; coroutines stop when inactive.
        internal void activeChanged()
        {
            bool on = activeInHierarchy;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb)
                {
                    mb.refresh();
                    if (!on) mb.StopAllCoroutines();
                }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.activeChanged();
        }

        // Calls the named method on every script of an active object (private ones included).
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            bool found = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) found |= mb.send(methodName, value, true);
            if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        internal void destroy()
        {
            if (destroyed) return;
            active = false;
            activeChanged();
            markDestroyed();
            if (transform.parent != null) transform.parent.children.Remove(transform);
        }

        void markDestroyed()
        {
            destroyed = true;
            EngineHost.gameObjects.Remove(this);
            foreach (Component c in components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour mb) mb.invokes.Clear();
            }
            foreach (Transform child in transform.children) child.gameObject.markDestroyed();
        }

        internal void removeComponent(Component c)
        {
            // A Transform is skipped silently here, while Unity refuses to destroy a Transform and
            // logs an error.
            if (c is Transform) return;
            c.destroyed = true;
            if (c is MonoBehaviour mb)
            {
                mb.refresh();
                mb.StopAllCoroutines();
                mb.invokes.Clear();
            }
            components.Remove(c);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
    }

    // Position and rotation are world values made from the local ones and the parent's position and rotation (scale is not composed).
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        static Quaternion inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
            set { localPosition = parentTransform == null ? value : inverse(parentTransform.rotation) * (value - parentTransform.position); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        public Transform parent { get { return parentTransform; } set { SetParent(value); } }

        // Keeps the world position and rotation; activation follows the new parent.
        public void SetParent(Transform newParent)
        {
            Vector3 p = position;
            Quaternion r = rotation;
            bool wasOn = gameObject.activeInHierarchy;
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            position = p;
            rotation = r;
            if (wasOn != gameObject.activeInHierarchy) gameObject.activeChanged();
        }

        // Path of child names separated by '/'.
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

        public void LookAt(Transform target) { LookAt(target.position); }

        public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

        // A Transform subclass (RectTransform) added to a GameObject replaces its Transform in place.
        internal void takeOver(Transform old)
        {
            localPosition = old.localPosition;
            localRotation = old.localRotation;
            localScale = old.localScale;
            parentTransform = old.parentTransform;
            if (parentTransform != null) parentTransform.children[parentTransform.children.IndexOf(old)] = this;
            children = old.children;
            foreach (Transform c in children) c.parentTransform = this;
        }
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
                if (this is MonoBehaviour mb) mb.refresh();
            }
        }

        public bool isActiveAndEnabled { get { return isEnabled && gameObject.activeInHierarchy; } }
    }

    sealed class Halo : Behaviour { }
}
