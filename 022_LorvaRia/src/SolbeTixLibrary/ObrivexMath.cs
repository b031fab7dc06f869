using System;

namespace SolbeTixLibrary
{
    public class ObrivexMath
    {
        public static double ObrivexRounding(double value, int decimals)
        {
            return Math.Round(value, decimals);
        }
    }
}
