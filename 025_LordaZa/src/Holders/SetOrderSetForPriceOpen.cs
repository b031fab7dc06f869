using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.forPriceOpen = value.
    /// </summary>
    public static class SharedHolder1272
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(JqbCtpOrderSetClass orderSet, int value) { orderSet.forPriceOpen = value; }
    }
}
