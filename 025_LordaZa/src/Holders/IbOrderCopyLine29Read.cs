namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads one hidden field of an IB order record (Window1.ObrivexIbOrderFuZhi). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class IbOrderCopyLine29Read
    {
        public static object Invoke(SolbeTix.OrderForIb order) { return null; }
    }
}
