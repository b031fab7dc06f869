namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A day-time step of a label. The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class LabelDayTimeStep
    {
        public static uint Invoke(uint time, int label) { return time; }
    }
}
