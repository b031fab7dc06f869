namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: a text field of a CTP record as a number for a MATLAB matrix, as the trade feed
    /// (Window1.MatlabTradeAndHistoryFeeds) converts its fields: a number as it reads, clock text without its ':'
    /// separators, and other text (an exchange code, an empty id, "False") as NaN, so that no such field throws
    /// and loses the whole order matrix.
    /// </summary>
    public static class StringToDouble
    {
        public static double ToMatlabString(string text) { double value; return double.TryParse(text?.Replace(":", ""), out value) ? value : double.NaN; }
    }
}
