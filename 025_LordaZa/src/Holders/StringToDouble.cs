namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: a text field of a CTP record as a number for a MATLAB matrix, Convert.ToDouble(text)
    /// (as the account feed, window1.CtpFunc.cs, converts BrokerID, AccountID and TradingDay).
    /// </summary>
    public static class StringToDouble
    {
        public static double ToMatlabString(string text) { return System.Convert.ToDouble(text); }
    }
}
