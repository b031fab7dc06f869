namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes one hidden field onto the broker order (Window1.ObrivexIbOrderFuZhi). The hidden callee is not in the tree, so the proxy does nothing (README).
    /// </summary>
    public static class InstanceHolder1076
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(TWSLib.IOrder order, object value) { }
    }
}
