namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the limit price onto the broker order (TWSLib.IOrder.lmtPrice; line 4 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SetIOrderLmtPrice
    {
        public static void Invoke(TWSLib.IOrder order, double value) { order.lmtPrice = value; }
    }
}
