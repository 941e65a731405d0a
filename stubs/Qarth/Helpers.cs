// Replacement for the Qarth framework's helper extensions that the game calls: String2ListFloat
// and GameObject.ResetTrs.
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;
using UnityEngine;

namespace Qarth
{
    public static class StringExtensions
    {
        /// <summary>
        /// Each part as a float; null where a part is not a number; empty for a null or empty string.
        /// </summary>
        public static List<float> String2ListFloat(this string str, string splitter)
        {
            List<float> result = new List<float>();
            if (string.IsNullOrEmpty(str))
            {
                return result;
            }
            foreach (string part in str.Split(splitter))
            {
                float value;
                if (!float.TryParse(part, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }
                result.Add(value);
            }
            return result;
        }
    }

    public static class GameObjectExtensions
    {
        public static void ResetTrs(this GameObject go)
        {
            go.transform.localPosition = Vector3.Zero;
            go.transform.localRotation = Quaternion.Identity;
            go.transform.localScale = Vector3.One;
        }
    }
}
