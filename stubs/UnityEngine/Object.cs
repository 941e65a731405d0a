// Stand-in for the Unity engine's Object: a name, copies made by Instantiate, and Destroy, after
// which the object compares equal to null as in the engine. Not the engine.
namespace UnityEngine
{
    public class Object
    {
        private bool m_Destroyed;

        public string name { get; set; }

        /// <summary>
        /// A copy of the object, named as the engine names copies: "<name>(Clone)".
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.SetActive(original.activeSelf);
            return copy;
        }

        public static void Destroy(Object obj)
        {
            obj.OnDestroyed();
        }

        internal virtual void OnDestroyed()
        {
            m_Destroyed = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.m_Destroyed;
            bool bGone = (object)b == null || b.m_Destroyed;
            if (aGone || bGone)
            {
                return aGone && bGone;
            }
            return ReferenceEquals(a, b);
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
    }
}
