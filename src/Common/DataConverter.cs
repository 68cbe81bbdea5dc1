using System;

namespace EvreTix.Common
{
    /// <summary>
    /// Lenient conversions of posted, queried and stored values.
    /// </summary>
    public static class DataConverter
    {
        /// <summary>The value as an int; 0 for null, empty or not a number.</summary>
        public static int CLng(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) ? result : 0;
        }

        /// <summary>The value as a DateTime; DateTime.Now when it does not parse.</summary>
        public static DateTime CDate(object value)
        {
            DateTime result;
            return value != null && DateTime.TryParse(value.ToString(), out result) ? result : DateTime.Now;
        }

        /// <summary>True for "1" or "true" in any case.</summary>
        public static bool CBool(object value)
        {
            string s = value == null ? "" : value.ToString();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
        }
    }
}
