namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the limit price of an IB order record (OrderForIb.LmtPrice; line 4 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class OrderForIbLmtPrice
    {
        public static double Invoke(SolbeTix.OrderForIb order) { return order.LmtPrice; }
    }
}
