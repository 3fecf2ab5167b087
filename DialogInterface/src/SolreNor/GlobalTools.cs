using System;

namespace SolreNor
{
    /// <summary>
    /// Small value helpers shared by the pages.
    /// </summary>
    public class GlobalTools
    {
        /// <summary>
        /// Pins a value into [min, max], both ends included: Clamp(5, 0, 2) gives 2.
        /// </summary>
        public static T Clamp<T>(T value, T min, T max) where T : IComparable<T>
        {
            if (value.CompareTo(min) < 0)
                return min;
            if (value.CompareTo(max) > 0)
                return max;
            return value;
        }

        /// <summary>
        /// Text that is not a number gives the default; a number outside [min, max] is clamped.
        /// </summary>
        public static int StringToInt(string sText, int nMin, int nMax, int nDefault)
        {
            int nValue;
            if (sText == null || !Int32.TryParse(sText.Trim(), out nValue))
                return nDefault;

            return Clamp(nValue, nMin, nMax);
        }
    }
}
