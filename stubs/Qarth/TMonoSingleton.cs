// Replacement for the Qarth framework's TMonoSingleton: the one instance of a script, made on
// first use on a GameObject of its own.
using UnityEngine;

namespace Qarth
{
    public class TMonoSingleton<T> : MonoBehaviour where T : TMonoSingleton<T>, new()
    {
        private static T m_Instance;

        /// <summary>
        /// The one T, made on first use on a GameObject of its own.
        /// </summary>
        public static T S
        {
            get
            {
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return m_Instance;
            }
        }
    }
}
