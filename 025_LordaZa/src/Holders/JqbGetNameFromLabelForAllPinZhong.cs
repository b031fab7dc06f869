namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The name of an instrument code (Window1.JqbGetNameFromLabelForAllPinZhong).
    /// </summary>
    public static class SelfHolder107
    {
        public static string Call(int label) { return LordaZa.Window1.JqbGetNameFromLabelForAllPinZhong(label); }

        public static string c1ab25d2111fab45102c54cee2e5cc5fd(int label) { return LordaZa.Window1.JqbGetNameFromLabelForAllPinZhong(label); }
    }
}
