/*
 * Keeps one MyPool per prefab name, each on its own child holder under this singleton, and routes
 * allocate and recycle requests to it by GameObject name. Init must supply the ResLoader before
 * the string overload of CreatePool, which loads the prefab synchronously through it. The
 * GameObject overload instead hands the pool a scene copy renamed to the prefab's name. Because
 * Allocate and Recycle both look pools up by name, an object must keep the pool's name to be
 * recycled.
 */
using Qarth;
using UnityEngine;
using System.Collections.Generic;

namespace SydaTia.Game
{
    public class AutumnPoolMgr : TMonoSingleton<AutumnPoolMgr>
    {
        /// <summary>
        /// Keyed by prefab name; the same string must be used when creating, allocating and
        /// recycling.
        /// </summary>
        public Dictionary<string, MyPool> DicPool = new Dictionary<string, MyPool>();

        public ResLoader m_Loader;

        public void Init(ResLoader loader)
        {
            m_Loader = loader;
        }

        /// <summary>
        /// 创建对象缓存池
        /// </summary>
        /// <param name="name"></param>
        /// <param name="init"></param>
        /// <param name="max"></param>
        public void CreatePool(string name, int init, int max)
        {
            if (DicPool == null)
            {
                return;
            }

            // A second request for an existing name is logged and ignored, and the existing pool
            // is kept.
            if (DicPool.ContainsKey(name) == false)
            {
                GameObject parentObj = new GameObject(name);
                parentObj.transform.SetParent(this.transform);

                // Depends on Init having set m_Loader first; the "as" cast yields null if the
                // loaded asset is not a GameObject.
                GameObject prefab = m_Loader.LoadSync(name) as GameObject;

                parentObj.ResetTrs();

                MyPool pool = parentObj.AddComponent<MyPool>();
                pool.InitPool(prefab, init, max);
                DicPool.Add(name, pool);

            }
            else
            {
                Log.e("Already add this pool!");
            }
        }

        public void CreatePool(GameObject prefab, int init, int max)
        {
            if (DicPool == null)
            {
                return;
            }

            if (DicPool.ContainsKey(prefab.name) == false)
            {
                GameObject parentObj = new GameObject(prefab.name);
                parentObj.transform.SetParent(this.transform);

                // The pool is initialised with this clone, not with the passed prefab.
                var clone = Instantiate(prefab);
                // Instantiate appends "(Clone)" to the name, so it is reset here to keep name
                // lookups matching.
                clone.name = prefab.name;


                parentObj.ResetTrs();

                MyPool pool = parentObj.AddComponent<MyPool>();
                pool.InitPool(clone, init, max);
                DicPool.Add(prefab.name, pool);

            }
            else
            {
                Log.e("Already add this pool!");
            }
        }

        /// <summary>
        /// 使用方根据名字请求出池中的物体；
        /// </summary>
        /// <param name="name">预制体名字，必须跟Creat时候和回收时候传进来的名字一样</param>
        /// <returns></returns>
        public GameObject Allocate(string name)
        {
            MyPool pool;

            // On a miss TryGetValue leaves pool null, so an unknown name logs an error and returns
            // null.
            DicPool.TryGetValue(name, out pool);
            if (pool != null)
            {
                return pool.Allocate();
            }
            else
                Log.e("not found {0}pool", name);
            return null;
        }
        /// <summary>
        /// 使用方根据名字和gameobj回收obj到池中；
        /// </summary>
        /// <param name="go">要回收的物体</param>
        public void Recycle(GameObject go, float delay = 0)
        {
            // Objects with this name return at once and are never handed to a pool.
            if (go.name == "AutumnPool")
            {

                return;
            }

            MyPool pool;
            // A GameObject renamed after allocation no longer finds its pool and is only logged.
            DicPool.TryGetValue(go.name, out pool);
            if (pool != null)
            {
                pool.Despawn(go, delay);
            }
            else
                Log.e("not found {0}pool", go.name);
        }
    }
}
