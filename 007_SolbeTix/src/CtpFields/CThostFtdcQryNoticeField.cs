namespace SolbeTix
{
    /// <summary>
    /// 查询客户通知 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcQryNoticeField
    {
    }
}
