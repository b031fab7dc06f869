namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The IB part of an order record.
    /// </summary>
    public static class InstanceHolder0982
    {
        public static SolbeTix.OrderForIb c51c37b3a04727298eaf9f76776d9bac5(SolbeTix.ObrivexOrderClass order) { return order.OrderForIb; }
    }
}
