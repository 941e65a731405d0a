// Replacement for the Qarth framework's DataClassHandler: the one instance of a local data class,
// made on first use.
namespace Qarth
{
    public static class DataClassHandler<T> where T : class, new()
    {
        private static T m_Data;

        /// <summary>
        /// The one T of the game's local data, made on first use.
        /// </summary>
        public static T data
        {
            get
            {
                if (m_Data == null)
                {
                    m_Data = new T();
                }
                return m_Data;
            }
        }
    }
}
