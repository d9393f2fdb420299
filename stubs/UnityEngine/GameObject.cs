// Stand-in for Unity's GameObject: active state, components and a place in the hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        readonly List<Component> mComponents = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        internal bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes; unlike Unity, no OnEnable or OnDisable is sent.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Attach(Activator.CreateInstance<T>());
        }

        public T GetComponent<T>()
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        // Itself first, then its children depth-first: hierarchy order.
        public T[] GetComponentsInChildren<T>()
        {
            // Inactive children are included, unlike Unity's overload without includeInactive,
            // which skips them.
            List<T> found = mComponents.OfType<T>().ToList();
            for (int i = 0; i < transform.childCount; i++)
            {
                found.AddRange(transform.GetChild(i).gameObject.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            mComponents.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Frame.Add(behaviour);
                // Awake is sent at once even on an inactive object; Unity waits until the
                // GameObject becomes active.
                behaviour.SendMessage("Awake");
            }
            return component;
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.activeSelf = activeSelf;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.SetParent(parent);
            foreach (Component component in mComponents.Where(c => !(c is Transform)))
            {
                copy.Attach(component.Clone());
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.Clone(copy.transform);
            }
            return copy;
        }

        internal void DestroyNow()
        {
            transform.SetParent(null);
            foreach (MonoBehaviour behaviour in GetComponentsInChildren<MonoBehaviour>())
            {
                Frame.Remove(behaviour);
                behaviour.SendMessage("OnDestroy");
            }
        }
    }
}
