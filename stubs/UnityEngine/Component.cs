// Stand-in for the Unity engine's Component and MonoBehaviour: parts attached to a GameObject;
// each live MonoBehaviour's Update runs once a frame (see Time.PlayFrame). Not the engine.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get
            {
                return gameObject.transform;
            }
        }
    }

    public class MonoBehaviour : Component
    {
        internal static List<MonoBehaviour> s_Live = new List<MonoBehaviour>();

        /// <summary>
        /// As the engine does, finds an Update method of any access on the script and calls it.
        /// </summary>
        internal void RunUpdate()
        {
            MethodInfo update = GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
            if (update != null)
            {
                update.Invoke(this, null);
            }
        }
    }
}
