using System.Runtime.InteropServices;

namespace SolbeTix
{
    /// <summary>
    /// 合约 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    [System.Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public class CThostFtdcInstrumentField
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public string InstrumentID;
        public int DeliveryYear;
        public int DeliveryMonth;
        public int VolumeMultiple;
        public double PriceTick;
        [MarshalAs(UnmanagedType.Bool)]
        public bool IsTrading;
        public double LongMarginRatio;
        public double ShortMarginRatio;
    }
}
