namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A bar time in the form of the day start time. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class SingletonHolder0677
    {
        public static uint ToUnixSeconds(uint time) { return time; }
    }
}
