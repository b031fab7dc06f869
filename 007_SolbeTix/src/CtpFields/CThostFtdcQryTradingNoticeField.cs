namespace SolbeTix
{
    /// <summary>
    /// 查询交易事件通知 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcQryTradingNoticeField
    {
    }
}
