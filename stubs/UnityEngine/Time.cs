// Stand-in for the Unity engine's Time and frame loop: PlayFrame moves Time.time on by one frame
// and runs Update of each live MonoBehaviour on an active GameObject, where the engine would.
namespace UnityEngine
{
    public static class Time
    {
        private static float m_Time;

        public static float time
        {
            get
            {
                return m_Time;
            }
        }

        public static void PlayFrame(float deltaTime)
        {
            m_Time += deltaTime;
            MonoBehaviour.s_Live.RemoveAll(behaviour => behaviour == null);
            foreach (MonoBehaviour behaviour in MonoBehaviour.s_Live.ToArray())
            {
                if (behaviour.gameObject.activeSelf)
                {
                    behaviour.RunUpdate();
                }
            }
        }
    }
}
