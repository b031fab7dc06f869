namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the action (buy/sell) of an IB order record (OrderForIb.Action; line 1 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class SingletonHolder1066
    {
        public static string c51c37b3a04727298eaf9f76776d9bac5(SolbeTix.OrderForIb order) { return order.Action; }
    }
}
