using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 合约保证金率 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [System.Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcInstrumentMarginRateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        public double LongMarginRatioByMoney;
        public double LongMarginRatioByVolume;
        public double ShortMarginRatioByMoney;
        public double ShortMarginRatioByVolume;
    }
}
