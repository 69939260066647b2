// Stand-in for the Unity engine, not Unity: objects, components and transforms as the scripts use them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;
        public virtual string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object => Engine.Clone(original, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => Engine.Clone(original, parent);
        public static void Destroy(Object obj) => Engine.Destroy(obj);
        public static T FindObjectOfType<T>() where T : Object => Engine.Find<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => Engine.Find<T>().ToArray();
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => (includeInactive ? Engine.FindAll<T>() : Engine.Find<T>()).ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        // Marked by the host: never updated, never collides, never found; Instantiate makes live copies.
        public bool isPrefab;
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        internal bool prefab => isPrefab || (transform.parent != null && transform.parent.gameObject.prefab);
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform moved)
            {   // a RectTransform takes the place of the plain Transform
                var old = transform;
                moved.localPosition = old.localPosition;
                moved.parentT = old.parentT;
                if (old.parentT != null) old.parentT.children[old.parentT.children.IndexOf(old)] = moved;
                moved.children.AddRange(old.children);
                foreach (var child in old.children) child.parentT = moved;
                components[0] = moved;
            }
            else components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault(c => !c.destroyed);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Engine.now + time));
    }

    public class Transform : Component
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 eulerAngles;

        public Transform parent => parentT;

        public Vector3 position
        {
            // Adds the parent's position only, unlike Unity, where a parent's rotation and scale
            // also shape a child's world position.
            get => parentT == null ? localPosition : parentT.position + localPosition;
            set => localPosition = parentT == null ? value : value - parentT.position;
        }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parentT?.children.Remove(this);
            parentT = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        /// <summary>
        /// Matches a direct child's exact name only, unlike Unity, where the name may be a
        /// slash-separated path to a deeper child.
        /// </summary>
        public Transform Find(string childName) => children.FirstOrDefault(c => c.gameObject.name == childName && !c.gameObject.destroyed);
        public void Rotate(Vector3 eulers) => eulerAngles = eulerAngles + eulers;
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
