namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the order type onto the broker order (TWSLib.IOrder.orderType; line 3 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SharedHolder0253
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(TWSLib.IOrder order, string value) { order.orderType = value; }
    }
}
