namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Saves the order settings (as Window1.JqbSerCtpOrderSet in the left-out Window1.SavedLogins.OtherVersion.cs does).
    /// </summary>
    public static class InstanceHolder0223
    {
        public static void c1ab25d2111fab45102c54cee2e5cc5fd() { LordaZa.Window1.jqbCtpOrderSetClass.Serialize(string.Concat(LordaZa.Window1.jqbAppStartPath, StringTable.GetConstant(1684), LordaZa.Window1.directoryForPeiZhiFile, StringTable.GetConstant(81193))); }
    }
}
