/*
 * Static wrappers around the TryParse methods of double, float, short, long, int and sbyte that
 * never throw on bad input. Each type has two overloads: one returns zero when parsing fails and
 * the other returns a caller-given default, so a failed parse and a parsed "0" look the same in
 * the first form.
 */
using System.Windows;

namespace Support
{
    public class NumericParser
    {
        /// <summary>
        /// Uses the current culture; null, empty or non-numeric text yields 0, so callers cannot
        /// tell "abc" from "0".
        /// </summary>
        public static double ParseDouble(string value)
        {
            double result;
            if (!double.TryParse(value, out result))
            {
                return 0;
            }            
            return result;
        }

        /// <summary>
        /// ParseDouble("abc", 5) returns 5; ParseDouble("2.5", 5) returns 2.5 under a culture that
        /// uses '.' as the decimal separator.
        /// </summary>
        public static double ParseDouble(string value, double defaultValue)
        {
            double result;
            if (!double.TryParse(value, out result))
            {
                return defaultValue;
            }
            return result;
        }

        public static float ParseFloat(string value)
        {
            float result;
            if (!float.TryParse(value, out result))
            {
                return 0;
            }
            return result;
        }

        public static float ParseFloat(string value, float defaultValue)
        {
            float result;
            if (!float.TryParse(value, out result))
            {
                return defaultValue;
            }
            return result;
        }

        /// <summary>
        /// Out-of-range input fails like bad text: "70000" exceeds short.MaxValue and returns 0.
        /// </summary>
        public static short ParseShort(string value)
        {
            short result;
            if (!short.TryParse(value, out result))
            {
                return 0;
            }
            return result;
        }

        public static short ParseShort(string value, short defaultValue)
        {
            short result;
            if (!short.TryParse(value, out result))
            {
                return defaultValue;
            }
            return result;
        }

        public static long ParseLong(string value)
        {
            long result;
            if (!long.TryParse(value, out result))
            {
                return 0;
            }
            return result;
        }

        public static long ParseLong(string value, long defaultValue)
        {
            long result;
            if (!long.TryParse(value, out result))
            {
                return defaultValue;
            }
            return result;
        }

        /// <summary>
        /// Integer parsing rejects a decimal point, so "12.5" returns 0 rather than 12.
        /// </summary>
        public static int ParseInt(string value)
        {
            int result;
            if (!int.TryParse(value, out result))
            {
                return 0;
            }
            return result;
        }

        public static int ParseInt(string value, int defaultValue)
        {
            int result;
            if (!int.TryParse(value, out result))
            {
                return defaultValue;
            }
            return result;
        }

        /// <summary>
        /// Accepts only -128 to 127; "200" returns 0 here, or the default in the overload below.
        /// </summary>
        public static sbyte ParseSByte(string value)
        {
            sbyte result;
            if (!sbyte.TryParse(value, out result))
            {
                return 0;
            }
            return result;
        }

        public static sbyte ParseSByte(string value, sbyte defaultValue)
        {
            sbyte result;
            if (!sbyte.TryParse(value, out result))
            {
                return defaultValue;
            }
            return result;
        }
    }
}
