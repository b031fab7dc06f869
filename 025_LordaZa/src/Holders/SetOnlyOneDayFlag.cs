namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Sets a canvas status flag (ClientStatusSaveHelp2). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SetOnlyOneDayFlag
    {
        public static void SetFlag<T>(T status, bool value) { }

        public static void Invoke<T>(T status, bool value) { }
    }
}
