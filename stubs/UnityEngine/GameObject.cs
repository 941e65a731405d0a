// Stand-in for the Unity engine's GameObject: a named object, active or not, holding its
// components, the first of which is its Transform. Not the engine.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        private List<Component> m_Components = new List<Component>();
        private Transform m_Transform;
        private bool m_Active = true;

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = AddComponent<Transform>();
        }

        public Transform transform
        {
            get
            {
                return m_Transform;
            }
        }

        public bool activeSelf
        {
            get
            {
                return m_Active;
            }
        }

        public void SetActive(bool value)
        {
            m_Active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            m_Components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                MonoBehaviour.s_Live.Add(behaviour);
            }
            return component;
        }

        /// <summary>
        /// The object leaves its parent, and its components are destroyed with it.
        /// </summary>
        internal override void OnDestroyed()
        {
            base.OnDestroyed();
            m_Transform.SetParent(null);
            foreach (Component component in m_Components)
            {
                component.OnDestroyed();
            }
        }
    }
}
