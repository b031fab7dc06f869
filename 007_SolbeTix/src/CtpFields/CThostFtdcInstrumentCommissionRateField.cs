using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 合约手续费率 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [System.Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcInstrumentCommissionRateField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        public double OpenRatioByMoney;
        public double OpenRatioByVolume;
        public double CloseRatioByMoney;
        public double CloseRatioByVolume;
        public double CloseTodayRatioByMoney;
        public double CloseTodayRatioByVolume;
    }
}
