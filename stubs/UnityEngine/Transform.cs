// Stand-in for the Unity engine: Transform keeps the object tree and a world pose (no matrices).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        /// <summary>
        /// This is a plain world-space field. Moving a parent does not move its children here,
        /// unlike Unity.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                else
                {
                    Engine.roots.Remove(gameObject);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
                else if (!gameObject.destroyed && !gameObject.isAsset)
                {
                    Engine.roots.Add(gameObject);
                }
                Engine.Changed(gameObject);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>Finds a descendant by a slash-separated path of child names.</summary>
        public Transform FindChild(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.children.Find(c => c.gameObject.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        internal IEnumerable<Transform> Tree()
        {
            yield return this;
            foreach (Transform child in children.ToArray())
            {
                foreach (Transform t in child.Tree())
                {
                    yield return t;
                }
            }
        }

        internal void CopyPose(Transform other)
        {
            position = other.position;
            eulerAngles = other.eulerAngles;
            localScale = other.localScale;
        }
    }
}
