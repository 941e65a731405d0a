// Replacement for the Qarth framework's EInt and EFloat: a plain int and float held in a value
// that converts to and from them.
namespace Qarth
{
    public struct EInt
    {
        private int m_Value;

        public static implicit operator EInt(int value)
        {
            return new EInt { m_Value = value };
        }

        public static implicit operator int(EInt value)
        {
            return value.m_Value;
        }
    }

    public struct EFloat
    {
        private float m_Value;

        public static implicit operator EFloat(float value)
        {
            return new EFloat { m_Value = value };
        }

        public static implicit operator float(EFloat value)
        {
            return value.m_Value;
        }
    }
}
