// Replacement for the Qarth framework's ResLoader, standing in for the engine's asset loading.
using UnityEngine;

namespace Qarth
{
    public class ResLoader
    {
        /// <summary>
        /// Stands in for loading the asset called name: a GameObject with that name.
        /// </summary>
        public Object LoadSync(string name)
        {
            return new GameObject(name);
        }
    }
}
