namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the action (buy/sell) onto the broker order (TWSLib.IOrder.action; line 1 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SingletonHolder0645
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(TWSLib.IOrder order, string value) { order.action = value; }
    }
}
