// Stand-in for the Unity engine: GameObject, its components and its place in the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        private bool activeSelf = true;

        public int layer;

        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool asset)
        {
            this.name = name;
            isAsset = asset;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (!asset)
            {
                Engine.roots.Add(this);
            }
        }

        /// <summary>The first active object of the scene with this name, or null.</summary>
        public static GameObject Find(string name)
        {
            // Names are matched whole, unlike Unity, where a name with '/' is followed as a path
            // down the hierarchy.
            return Engine.roots.ToArray().SelectMany(r => r.transform.Tree())
                .Select(t => t.gameObject).FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public bool activeInHierarchy
        {
            get
            {
                if (destroyed || isAsset || !activeSelf)
                {
                    return false;
                }
                return transform.parent == null || transform.parent.gameObject.activeInHierarchy;
            }
        }

        /// <summary>Unity 4's active: reads as active in the hierarchy, writes this object only.</summary>
        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Engine.Changed(this);
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in transform.Tree())
            {
                t.gameObject.activeSelf = state;
            }
            Engine.Changed(this);
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public Animation animation { get { return GetComponent<Animation>(); } }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            Engine.Changed(this);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return transform.Tree().Where(t => t.gameObject.activeInHierarchy)
                .SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        }

        /// <summary>Calls the named method on every MonoBehaviour of this object that has one.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // No receiver gives no error here, while Unity's SendMessage logs one by default.
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo method = Engine.FindMethod(behaviour.GetType(), methodName);
                if (method != null)
                {
                    Engine.Invoke(method, behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name, false);
            copy.activeSelf = activeSelf;
            copy.layer = layer;
            copy.transform.CopyPose(transform);
            foreach (Component component in components)
            {
                if (component is Transform)
                {
                    continue;
                }
                // The copy is shallow: reference fields still point at the original's objects,
                // whereas Unity's Instantiate points references inside the copied hierarchy at the
                // copies.
                Component c = (Component)component.Copy();
                c.gameObject = copy;
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb != null)
                {
                    mb.ResetLife();
                }
                copy.components.Add(c);
            }
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.Clone(copy.transform);
            }
            if (parent != null)
            {
                copy.transform.parent = parent;
            }
            Engine.Changed(copy);
            return copy;
        }

        internal void DestroyTree()
        {
            // OnDisable and OnDestroy are not called here, as they are in Unity.
            transform.parent = null;
            foreach (Transform t in transform.Tree())
            {
                t.gameObject.destroyed = true;
                foreach (MonoBehaviour mb in t.gameObject.components.OfType<MonoBehaviour>())
                {
                    mb.StopAllCoroutines();
                }
            }
            Engine.roots.Remove(this);
        }
    }
}
