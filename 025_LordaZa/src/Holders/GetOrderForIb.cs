namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The IB part of an order record.
    /// </summary>
    public static class GetOrderForIb
    {
        public static SolbeTix.OrderForIb Invoke(SolbeTix.ObrivexOrderClass order) { return order.OrderForIb; }
    }
}
