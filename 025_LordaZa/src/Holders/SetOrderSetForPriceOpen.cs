using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.forPriceOpen = value.
    /// </summary>
    public static class SetOrderSetForPriceOpen
    {
        public static void Invoke(JqbCtpOrderSetClass orderSet, int value) { orderSet.forPriceOpen = value; }
    }
}
