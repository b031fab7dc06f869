namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A day-time step of a label. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder1294
    {
        public static uint c1ab25d2111fab45102c54cee2e5cc5fd(uint time, int label) { return time; }
    }
}
