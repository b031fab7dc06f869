namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the quantity onto the broker order (TWSLib.IOrder.totalQuantity; line 2 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class InstanceHolder1317
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(TWSLib.IOrder order, int value) { order.totalQuantity = value; }
    }
}
