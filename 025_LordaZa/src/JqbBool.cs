namespace LordaZa
{
    /// <summary>
    /// Switches written as text (the start-settings file holds one "True"/"False" line per switch).
    /// </summary>
    public static class JqbBool
    {
        /// <summary>"True" or "False".</summary>
        public static string JqbTrueString(ref bool value)
        {
            return value ? bool.TrueString : bool.FalseString;
        }

        /// <summary>True for the text "True" (any case, surrounding blanks ignored).</summary>
        public static bool JqbStringIsTrue(string text)
        {
            bool value;
            return text != null && bool.TryParse(text.Trim(), out value) && value;
        }

        /// <summary>True only for a ticked box (null, the third state, counts as not ticked).</summary>
        public static bool JqbTrueNull(bool? isChecked)
        {
            return isChecked == true;
        }
    }
}
