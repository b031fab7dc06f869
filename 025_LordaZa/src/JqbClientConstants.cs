namespace LordaZa
{
    /// <summary>Keys of the client's chart documents: an intraday chart's tab tag starts with "jqbFenShi" (Window1.ChartCoordinates).</summary>
    public static class JqbClientConstants
    {
        public const string AboutAreaChartTagKeyForTuXing = "jqbFenShi";
    }
}
