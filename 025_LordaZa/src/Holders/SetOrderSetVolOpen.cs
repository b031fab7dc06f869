using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.volOpen = value.
    /// </summary>
    public static class SetOrderSetVolOpen
    {
        public static void Invoke(JqbCtpOrderSetClass orderSet, int value) { orderSet.volOpen = value; }
    }
}
