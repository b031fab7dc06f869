namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Deletes a trading model by name. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder1125
    {
        public static void Run(string moXingName) { }
    }
}
