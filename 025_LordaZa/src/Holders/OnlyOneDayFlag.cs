namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A canvas status flag (ClientStatusSaveHelp2). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class OnlyOneDayFlag
    {
        public static bool GetFlag<T>(T status) { return false; }

        public static bool GetValue<T>(T status) { return false; }

        public static bool Invoke<T>(T status) { return false; }
    }
}
