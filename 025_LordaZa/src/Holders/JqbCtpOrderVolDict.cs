using LordaZa;
using SolbeTix;

namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: orderSet.jqbCtpOrderVolDict.
    /// </summary>
    public static class JqbCtpOrderVolDict
    {
        public static System.Collections.Generic.Dictionary<string, int> Invoke(JqbCtpOrderSetClass orderSet) { return orderSet.jqbCtpOrderVolDict; }
    }
}
