namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The info of one indicator/model on one chart canvas.
    /// </summary>
    public static class ZhiBiaoMoXingInfoOfCanvas
    {
        public static SolbeTix.ObrivexZhiBiaoMoXingInfoClass Call(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, SolbeTix.ObrivexZhiBiaoMoXingInfoClass>>> dict, string name, string labelForTuXing, int indexOfCanvas) { System.Collections.Generic.Dictionary<int, SolbeTix.ObrivexZhiBiaoMoXingInfoClass> byCanvas; return dict[name].TryGetValue(labelForTuXing, out byCanvas) && byCanvas.ContainsKey(indexOfCanvas) ? byCanvas[indexOfCanvas] : new SolbeTix.ObrivexZhiBiaoMoXingInfoClass(); }
    }
}
