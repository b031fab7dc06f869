namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the order type of an IB order record (OrderForIb.OrderType; line 3 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class InstanceHolder0676
    {
        public static string c51c37b3a04727298eaf9f76776d9bac5(SolbeTix.OrderForIb order) { return order.OrderType; }
    }
}
