namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Saves the order settings (as Window1.JqbSerCtpOrderSet in the left-out Window1.SavedLogins.OtherVersion.cs does).
    /// </summary>
    public static class JqbSerCtpOrderSet
    {
        public static void Invoke() { LordaZa.Window1.jqbCtpOrderSetClass.Serialize(string.Concat(LordaZa.Window1.jqbAppStartPath, StringTable.GetConstant(1684), LordaZa.Window1.directoryForPeiZhiFile, StringTable.GetConstant(81193))); }
    }
}
