namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the action (buy/sell) onto the broker order (TWSLib.IOrder.action; line 1 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SetIOrderAction
    {
        public static void Invoke(TWSLib.IOrder order, string value) { order.action = value; }
    }
}
