namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: A model-info entry for each indicator a chart lists, after its rows change (Window1.JqbZhiBiaoMoXingInfoDictDictCheckForCreateKChart).
    /// </summary>
    public static class JqbZhiBiaoMoXingInfoDictDictCheckForCreateKChart
    {
        public static void Call(string labelForTuXing) { LordaZa.Window1.JqbZhiBiaoMoXingInfoDictDictCheckForCreateKChart(labelForTuXing); }
    }
}
