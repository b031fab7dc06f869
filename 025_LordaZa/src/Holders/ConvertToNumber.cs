namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Convert.ToInt32(value); Convert.ToDouble(date) for a date field into a MATLAB matrix.
    /// </summary>
    public static class ConvertToNumber
    {
        public static int Parse(object value) { return System.Convert.ToInt32(value); }

        public static double Lookup(string date) { return System.Convert.ToDouble(date); }
    }
}
