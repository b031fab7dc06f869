namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the order type of an IB order record (OrderForIb.OrderType; line 3 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class OrderForIbOrderType
    {
        public static string Invoke(SolbeTix.OrderForIb order) { return order.OrderType; }
    }
}
