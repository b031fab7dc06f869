namespace SolbeTix
{
    /// <summary>
    /// 查询结算信息确认 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcQrySettlementInfoConfirmField
    {
    }
}
