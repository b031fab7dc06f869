namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes one hidden field onto the broker order (Window1.ObrivexIbOrderFuZhi). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class IbOrderCopyLine49Write
    {
        public static void Invoke(TWSLib.IOrder order, object value) { }
    }
}
