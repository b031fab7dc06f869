namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The name of an instrument code (Window1.JqbGetNameFromLabelForAllPinZhong).
    /// </summary>
    public static class JqbGetNameFromLabelForAllPinZhong
    {
        public static string Call(int label) { return LordaZa.Window1.JqbGetNameFromLabelForAllPinZhong(label); }

        public static string Invoke(int label) { return LordaZa.Window1.JqbGetNameFromLabelForAllPinZhong(label); }
    }
}
