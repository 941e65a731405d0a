using System.Collections.Generic;
using UnityEngine;

namespace SydaTia.Game
{
    /// <summary>
    /// One object pool: idle instances of the template wait inactive under this object's transform.
    /// </summary>
    public class MyPool : MonoBehaviour
    {
        private GameObject m_Prefab;
        private int m_Max;
        private Stack<GameObject> m_Idle = new Stack<GameObject>();
        private List<KeyValuePair<GameObject, float>> m_Delayed = new List<KeyValuePair<GameObject, float>>();

        /// <summary>
        /// Keeps prefab as the template and makes init idle instances up front.
        /// </summary>
        public void InitPool(GameObject prefab, int init, int max)
        {
            m_Prefab = prefab;
            m_Max = max;
            for (int i = 0; i < init; i++)
            {
                Keep(Create());
            }
        }

        /// <summary>
        /// An idle instance, made active; a new one where none is idle.
        /// </summary>
        public GameObject Allocate()
        {
            GameObject go = m_Idle.Count > 0 ? m_Idle.Pop() : Create();
            go.SetActive(true);
            return go;
        }

        /// <summary>
        /// Takes go back at once with delay 0, otherwise in the first Update once delay seconds
        /// have passed.
        /// </summary>
        public void Despawn(GameObject go, float delay)
        {
            if (delay <= 0)
            {
                Keep(go);
                return;
            }
            m_Delayed.Add(new KeyValuePair<GameObject, float>(go, Time.time + delay));
        }

        void Update()
        {
            for (int i = m_Delayed.Count - 1; i >= 0; i--)
            {
                if (Time.time >= m_Delayed[i].Value)
                {
                    GameObject go = m_Delayed[i].Key;
                    m_Delayed.RemoveAt(i);
                    Keep(go);
                }
            }
        }

        /// <summary>
        /// Every instance carries the template's name, since AutumnPoolMgr.Recycle finds the pool
        /// by it.
        /// </summary>
        private GameObject Create()
        {
            GameObject go = Instantiate(m_Prefab);
            go.name = m_Prefab.name;
            return go;
        }

        /// <summary>
        /// Where max instances are idle already, go is destroyed instead of kept.
        /// </summary>
        private void Keep(GameObject go)
        {
            if (m_Idle.Count >= m_Max)
            {
                Destroy(go);
                return;
            }
            go.SetActive(false);
            go.transform.SetParent(transform);
            m_Idle.Push(go);
        }
    }
}
