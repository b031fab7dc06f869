namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the order type onto the broker order (TWSLib.IOrder.orderType; line 3 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SetIOrderOrderType
    {
        public static void Invoke(TWSLib.IOrder order, string value) { order.orderType = value; }
    }
}
