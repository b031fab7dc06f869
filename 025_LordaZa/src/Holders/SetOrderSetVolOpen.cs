using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.volOpen = value.
    /// </summary>
    public static class SharedHolder0663
    {
        public static void c51c37b3a04727298eaf9f76776d9bac5(JqbCtpOrderSetClass orderSet, int value) { orderSet.volOpen = value; }
    }
}
