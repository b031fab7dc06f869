namespace SolbeTix
{
    /// <summary>
    /// 交易通知信息 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcTradingNoticeInfoField
    {
    }
}
