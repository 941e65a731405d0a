// Stand-in for the Unity engine's Transform: a parent, the children, and the local position,
// rotation and scale. Enumerating it gives its children, as in the engine. Not the engine.
using System.Collections;
using System.Collections.Generic;
using System.Numerics;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        private Transform m_Parent;
        private List<Transform> m_Children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Quaternion localRotation { get; set; } = Quaternion.Identity;

        public Vector3 localScale { get; set; } = Vector3.One;

        public Transform parent
        {
            get
            {
                return m_Parent;
            }
        }

        public void SetParent(Transform parent)
        {
            if (m_Parent != null)
            {
                m_Parent.m_Children.Remove(this);
            }
            m_Parent = parent;
            if (parent != null)
            {
                parent.m_Children.Add(this);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Children.GetEnumerator();
        }
    }
}
