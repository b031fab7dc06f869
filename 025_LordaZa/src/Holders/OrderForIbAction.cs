namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the action (buy/sell) of an IB order record (OrderForIb.Action; line 1 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class OrderForIbAction
    {
        public static string Invoke(SolbeTix.OrderForIb order) { return order.Action; }
    }
}
