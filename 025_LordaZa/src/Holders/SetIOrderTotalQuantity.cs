namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the quantity onto the broker order (TWSLib.IOrder.totalQuantity; line 2 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SetIOrderTotalQuantity
    {
        public static void Invoke(TWSLib.IOrder order, int value) { order.totalQuantity = value; }
    }
}
