// Stand-in for UnityEngine.Transform (the Unity engine is not rebuilt): the object tree (parent,
// children, Find by path) and the placement values, which are only kept; the world position is
// the sum of the local ones.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Transform m_parent;
        readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Quaternion m_localRotation = new Quaternion(0, 0, 0, 1);

        /// <summary>Setting it sets localEulerAngles to match (degrees from 0 to 360; none for a zero quaternion).</summary>
        public Quaternion localRotation
        {
            get { return m_localRotation; }
            set
            {
                m_localRotation = value;
                double n = System.Math.Max(1e-9, System.Math.Sqrt(value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w));
                double x = value.x / n, y = value.y / n, z = value.z / n, w = value.w / n;
                localEulerAngles = new Vector3(Degrees(System.Math.Asin(System.Math.Max(-1, System.Math.Min(1, 2 * (w * x - y * z))))),
                    Degrees(System.Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))), Degrees(System.Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));
            }
        }

        static float Degrees(double radians)
        {
            return (float)((radians * 180 / System.Math.PI + 360) % 360);
        }

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                // As in Unity, the same parent again keeps the child in its place.
                if (ReferenceEquals(value, m_parent))
                {
                    return;
                }

                bool was = gameObject.activeInHierarchy;
                AddChild(value);
                if (gameObject.activeInHierarchy != was)
                {
                    gameObject.HierarchyActiveChanged(!was);
                }
            }
        }

        internal void AddChild(Transform newParent)
        {
            RemoveFromParent();
            m_parent = newParent;
            if (newParent != null)
            {
                newParent.m_children.Add(this);
            }
        }

        internal void RemoveFromParent()
        {
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
            }

            m_parent = null;
        }

        internal List<Transform> Children()
        {
            return new List<Transform>(m_children);
        }

        internal void CopyPlacement(Transform from)
        {
            localPosition = from.localPosition;
            localScale = from.localScale;
            localRotation = from.localRotation;
        }

        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.position + localPosition; }
            set { localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        /// <summary>The world rotation: the rotations of the parents are not composed here.</summary>
        public Quaternion rotation
        {
            get { return localRotation; }
            set { localRotation = value; }
        }

        /// <summary>Turns by Euler angles (kept as the turn's angles; nothing is drawn).</summary>
        public void Rotate(float x, float y, float z)
        {
            Rotate(new Vector3(x, y, z));
        }

        public void Rotate(Vector3 eulerAngles)
        {
            localEulerAngles += eulerAngles;
            localRotation = Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z);
        }

        public Vector3 localEulerAngles;

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        /// <summary>
        /// The descendant at a path of names such as "Anchor/Offset/Close", inactive ones included;
        /// null when there is none.
        /// </summary>
        public Transform Find(string path)
        {
            Transform node = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in node.m_children)
                {
                    if (child.name == part && !child.m_destroyed)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }

                node = next;
            }
            return node;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }

        public IEnumerator GetEnumerator()
        {
            return Children().GetEnumerator();
        }
    }
}
