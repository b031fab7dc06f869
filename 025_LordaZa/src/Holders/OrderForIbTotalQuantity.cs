namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the quantity of an IB order record (OrderForIb.TotalQuantity; line 2 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class OrderForIbTotalQuantity
    {
        public static int Invoke(SolbeTix.OrderForIb order) { return order.TotalQuantity; }
    }
}
