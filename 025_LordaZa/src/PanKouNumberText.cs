using System;
using System.Globalization;

namespace LordaZa
{
    /// <summary>
    /// Number texts of the quote panel (盘口): prices and ratios with two decimals, volumes as
    /// whole numbers, large volumes in 万 (ten-thousand) units, and the up/down text colour.
    /// </summary>
    public static class PanKouNumberText
    {
        /// <summary>A price or ratio with two decimals, e.g. 3456.5f -> "3456.50".</summary>
        public static string jToCY(this float value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>A volume as a whole number, e.g. 120 -> "120".</summary>
        public static string jToCY(this int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A volume as a whole number.</summary>
        public static string jToCY(this uint value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text colour of a price against the reference price (e.g. the previous close): the
        /// down colour below it, the up colour otherwise (BrushHelp.GetFillBrushesForTwoColor).
        /// </summary>
        public static System.Windows.Media.Brush KeRiOrDate(this float referencePrice, float price)
        {
            return BrushHelp.GetFillBrushesForTwoColor(referencePrice, price);
        }

        /// <summary>The value in 万 (ten-thousand) units, rounded to the given decimals, e.g. 123456f.WanShou(2) -> 12.35f.</summary>
        public static float WanShou(this float value, int digits)
        {
            return (float)Math.Round(value / 10000.0, digits);
        }
    }
}
