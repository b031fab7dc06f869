using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.jqbCtpOrderVolDict.
    /// </summary>
    public static class InstanceHolder061
    {
        public static System.Collections.Generic.Dictionary<string, int> c51c37b3a04727298eaf9f76776d9bac5(JqbCtpOrderSetClass orderSet) { return orderSet.jqbCtpOrderVolDict; }
    }
}
