namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Sets the focused canvas of a chart. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class FocusIndexSetter
    {
        public static void Call(string labelForTuXing, int indexOfCanvas) { }
    }
}
