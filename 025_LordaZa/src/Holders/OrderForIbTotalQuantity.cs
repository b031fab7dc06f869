namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the quantity of an IB order record (OrderForIb.TotalQuantity; line 2 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SingletonHolder1373
    {
        public static int c51c37b3a04727298eaf9f76776d9bac5(SolbeTix.OrderForIb order) { return order.TotalQuantity; }
    }
}
