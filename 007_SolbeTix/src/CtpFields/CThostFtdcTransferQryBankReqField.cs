namespace SolbeTix
{
    /// <summary>
    /// 查询银行资金请求 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcTransferQryBankReqField
    {
    }
}
