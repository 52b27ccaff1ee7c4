// Stand-in for the Unity engine (not Unity): objects and components, with only the members the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool isDestroyed { get { return destroyed; } }

        public static void Destroy(Object obj)
        {
            // The object is marked destroyed at once, so it equals null straight away; Unity waits
            // until after the current Update loop to destroy it.
            if (obj != null) obj.destroyed = true;
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.isDestroyed;
            bool bNull = ReferenceEquals(b, null) || b.isDestroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return other is Object obj && this == obj; }

        public override int GetHashCode() { return base.GetHashCode(); }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Exists(required.type.IsInstanceOfType)) AddComponent(required.type);
            // Awake is never called in this stub; Unity calls it on the new component during
            // AddComponent.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

        // Delivers what the engine's physics would report (OnTriggerEnter2D, OnCollisionEnter2D, ...).
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component handles is dropped silently here, while Unity's
            // SendMessage logs an error by default when it finds no receiver.
            foreach (Component component in components.ToArray())
                if (component is MonoBehaviour behaviour && behaviour != null) behaviour.Call(methodName, value);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined simply matches nothing and gives null here, unlike Unity,
            // which throws for a tag missing from the tag manager.
            return Engine.objects.Find(o => o != null && o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } }

        internal override bool isDestroyed { get { return destroyed || gameObject.destroyed; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Runs to its first yield at once; Engine.Frame resumes it once its WaitForSeconds is over.
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }

        public static void print(object message) { Debug.Log(message); }

        internal void Call(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion localRotation;

        // The scripts turn only about x or not at all when they translate, so a move along x is a world move.
        public void Translate(Vector3 translation)
        {
            position.x += translation.x;
            position.y += translation.y;
            position.z += translation.z;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            localRotation.eulerAngles.x += xAngle;
            localRotation.eulerAngles.y += yAngle;
            localRotation.eulerAngles.z += zAngle;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}
