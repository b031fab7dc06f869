namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Writes the limit price onto the broker order (TWSLib.IOrder.lmtPrice; line 4 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SingletonHolder0737
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(TWSLib.IOrder order, double value) { order.lmtPrice = value; }
    }
}
