namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Reads the limit price of an IB order record (OrderForIb.LmtPrice; line 4 of Window1.ObrivexIbOrderFuZhi).
    /// </summary>
    public static class DeployAgent
    {
        public static double c51c37b3a04727298eaf9f76776d9bac5(SolbeTix.OrderForIb order) { return order.LmtPrice; }
    }
}
