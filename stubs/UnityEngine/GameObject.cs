// Stand-in for the Unity engine's GameObject: holds components and children, and sends the engine's
// messages (Awake, OnEnable, then Start) when it becomes active.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();
        private bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);

            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && activeInHierarchy)
            {
                behaviour.Enable();
                behaviour.Begin();
            }

            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T)
                    return (T)c;

            return null;
        }

        /// <summary>
        /// Components of this object and of its active descendants, depth first.
        /// </summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        private void Collect<T>(List<T> found) where T : Component
        {
            foreach (Component c in components)
                if (c is T)
                    found.Add((T)c);

            foreach (Transform child in transform.children)
                if (child.gameObject.activeSelf)
                    child.gameObject.Collect(found);
        }

        /// <summary>
        /// Becoming active in the hierarchy wakes every behaviour below: all get Awake and
        /// OnEnable first, then Start, as in a loaded scene.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;

            if (wasActive || !activeInHierarchy)
                return;

            MonoBehaviour[] behaviours = GetComponentsInChildren<MonoBehaviour>();
            foreach (MonoBehaviour b in behaviours)
                b.Enable();
            foreach (MonoBehaviour b in behaviours)
                b.Begin();
        }
    }
}
