namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads one hidden field of an IB order record (Window1.ObrivexIbOrderFuZhi). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder0865
    {
        public static object c51c37b3a04727298eaf9f76776d9bac5(SolbeTix.OrderForIb order) { return null; }
    }
}
