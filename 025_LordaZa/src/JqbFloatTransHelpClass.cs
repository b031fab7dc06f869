namespace LordaZa
{
    /// <summary>
    /// Checks on the float fields of received records.
    /// </summary>
    public static class JqbFloatTransHelpClass
    {
        /// <summary>True for NaN and for both infinities.</summary>
        public static bool IsNanOrInf(float value)
        {
            return float.IsNaN(value) || float.IsInfinity(value);
        }
    }
}
