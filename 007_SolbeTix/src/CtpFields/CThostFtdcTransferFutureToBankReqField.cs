namespace SolbeTix
{
    /// <summary>
    /// 期货资金转银行请求 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcTransferFutureToBankReqField
    {
    }
}
