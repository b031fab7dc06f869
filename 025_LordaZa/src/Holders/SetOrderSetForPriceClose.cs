using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.forPriceClose = value.
    /// </summary>
    public static class SelfHolder044
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(JqbCtpOrderSetClass orderSet, int value) { orderSet.forPriceClose = value; }
    }
}
