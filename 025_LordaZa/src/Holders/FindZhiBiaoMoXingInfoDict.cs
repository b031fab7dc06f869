namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The indicator/model info dictionary (of the five kinds) that holds the name, or null.
    /// </summary>
    public static class FindZhiBiaoMoXingInfoDict
    {
        public static System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, SolbeTix.ObrivexZhiBiaoMoXingInfoClass>>> Call(string name) { foreach (System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, SolbeTix.ObrivexZhiBiaoMoXingInfoClass>>> dict in new[] { LordaZa.Window1.jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu, LordaZa.Window1.jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu, LordaZa.Window1.jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi, LordaZa.Window1.jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy, LordaZa.Window1.jqbZhiBiaoMoXingInfoDictForMoXingDiy }) { if (dict != null && dict.ContainsKey(name)) return dict; } return null; }
    }
}
