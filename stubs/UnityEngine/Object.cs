// Stand-in for Unity (the engine can't be had here): Object, GameObject, Component, MonoBehaviour and
// Transform, with only the members that this game's scripts and its example call, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Each GameObject joins Engine.objects when made, and SetActive, SetParent and Copy pass the
    /// earlier activeInHierarchy to Engine.Activated, which wakes or disables the behaviours below
    /// it.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = (GameObject)(Object)original;
            return (T)(Object)source.Copy(source.transform.position);
        }

        /// <summary>
        /// The rotation is ignored here, while Unity applies it; an original that is not a
        /// GameObject throws InvalidCastException, while Unity clones any Object.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)(Object)((GameObject)(Object)original).Copy(position);
        }

        // takes effect at the end of the frame, as in Unity
        public static void Destroy(Object obj)
        {
            // A component passed here throws InvalidCastException, while Unity removes just that
            // component.
            Engine.destroyed.Add((GameObject)obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        private bool active = true;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new RectTransform();   // the whole scene is one UI canvas
            Attach(transform);
            Engine.objects.Add(this);
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            Engine.Activated(this, was);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            if (Engine.started && activeInHierarchy && component is MonoBehaviour behaviour)
            {
                Engine.Wake(behaviour);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>(false).FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return new T[0];
            }
            return components.OfType<T>()
                .Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>(includeInactive)))
                .ToArray();
        }

        // active objects only, as in Unity
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag no object carries gives an empty array here, while Unity throws for a tag not
            // defined in the project.
            return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        // Instantiate: the object with its components and children, woken once whole
        internal GameObject Copy(Vector3 position)
        {
            GameObject copy = CopyTree();
            copy.transform.position = position;
            Engine.Activated(copy, false);
            return copy;
        }

        private GameObject CopyTree()
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag, active = active };
            copy.transform.localScale = transform.localScale;
            ((RectTransform)copy.transform).sizeDelta = ((RectTransform)transform).sizeDelta;
            foreach (Component component in components.Where(c => c != transform))
            {
                // Fields are copied as they stand, so a reference into the copied tree still
                // points at the original, while Unity remaps it to the copy.
                copy.Attach(component.Clone());
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CopyTree().transform.SetParent(copy.transform, false);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool enabledNow;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        internal override Component Clone()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Clone();
            copy.awoken = copy.enabledNow = copy.started = false;
            return copy;
        }

        // Unity's messages (Awake, Start, Update, ...) are private methods found by name
        internal void Send(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
            }
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Vector3 world = position;
            bool was = gameObject.activeInHierarchy;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays)
            {
                position = world;
            }
            Engine.Activated(gameObject, was);
        }

        public void SetAsFirstSibling()
        {
            parentTransform?.children.Remove(this);
            parentTransform?.children.Insert(0, this);
        }

        public void SetAsLastSibling()
        {
            parentTransform?.children.Remove(this);
            parentTransform?.children.Add(this);
        }

        // "A/B" walks down by names, inactive children included
        public Transform Find(string path)
        {
            Transform found = this;
            foreach (string part in path.Split('/'))
            {
                found = found?.children.FirstOrDefault(child => child.gameObject.name == part);
            }
            return found;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }
}
