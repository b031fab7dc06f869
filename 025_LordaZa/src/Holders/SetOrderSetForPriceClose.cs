using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.forPriceClose = value.
    /// </summary>
    public static class SetOrderSetForPriceClose
    {
        public static void Invoke(JqbCtpOrderSetClass orderSet, int value) { orderSet.forPriceClose = value; }
    }
}
