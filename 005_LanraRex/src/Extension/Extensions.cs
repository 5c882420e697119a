using System;
using System.Globalization;

namespace LanraRex.Extension
{
    public static class Extensions
    {
        /// <summary>
        /// Null gives an empty string; numbers are written with the invariant '.' decimal mark.
        /// </summary>
        public static string ToNnString(this object value)
        {
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Null and whitespace-only text count as empty.
        /// </summary>
        public static bool IsNullOrEmpty(this object value)
        {
            return value.ToNnString().Trim() == string.Empty;
        }
    }
}
