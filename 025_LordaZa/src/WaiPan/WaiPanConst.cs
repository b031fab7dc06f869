namespace LordaZa.WaiPan
{
    /// <summary>
    /// Holds no members.
    /// </summary>
    class WaiPanConst
    {
    }

    // 外盘品种信息类
    public class ObrivexWaiPanPinZhong
    {
        /// <summary>
        /// One foreign-market instrument; label is the integer key, while labelForYahoo and
        /// labelForIb hold its symbol under each outside naming.
        /// </summary>
        public string name;
        public int label;
        public string labelForYahoo;
        public string labelForIb;
        public string secType;
        public string exchange;
        public string currency;
    }

    /// <summary>
    /// Security-type codes stored in ObrivexWaiPanPinZhong.secType; they are compared as plain
    /// strings, so spelling and case must stay exact.
    /// </summary>
    public class SecType
    {
        public const string STK = "STK";
        public const string FUT = "FUT";
        public const string OPT = "OPT";
        public const string IND = "IND";
        public const string CASH = "CASH";
        public const string FOP = "FOP";
        public const string BAG = "BAG";
        public const string BOND = "BOND";
    }


    /// <summary>
    /// Exchange codes stored in ObrivexWaiPanPinZhong.exchange; like SecType they are raw strings,
    /// and no check ties a code to a security type.
    /// </summary>
    public class Exchange
    {
        public const string SMART = "SMART";
        public const string GLOBEX = "GLOBEX";
        public const string IDEALPRO = "IDEALPRO";
        public const string IDEAL = "IDEAL";
        public const string HKFE = "HKFE";
        public const string SEHK = "SEHK";
        public const string CME = "CME";
        public const string EBOT = "EBOT";
        public const string NYMEX = "NYMEX";
        public const string NYBOT = "NYBOT";
        public const string IPE = "IPE";
        public const string SGX = "SGX";
        public const string KSE = "KSE";
        public const string TSE = "TSE";
        public const string OSE = "OSE";
        public const string SFE = "SFE";
        public const string DTB = "DTB";
        public const string MONEP = "MONEP";
        public const string LIFFE = "LIFFE";
        public const string NYSELIFFE = "NYSELIFFE";
        public const string SNFE = "SNFE";
        public const string CBOE = "CBOE";
        public const string ECBOT = "ECBOT";
    }
}
