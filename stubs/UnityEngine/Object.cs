// Stand-in for the Unity engine (Unity 4 API): a plain object tree with no drawing, only the types
// and members this project uses.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool Alive { get { return !destroyed; } }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && o.Alive;
        }

        /// <summary>As in Unity, a destroyed object equals null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a;
            bool bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            if (go != null)
            {
                return go.Clone(null);
            }
            // A component is copied alone, unlike Unity, which copies its whole GameObject and
            // returns the matching component.
            Object copy = original.Copy();
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Destruction is immediate here; Unity waits until the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                go.DestroyTree();
                return;
            }
            obj.destroyed = true;
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        internal override bool Alive { get { return !destroyed && !gameObject.destroyed; } }

        public Transform transform { get { return gameObject.transform; } }

        public Renderer renderer { get { return gameObject.renderer; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }
}
