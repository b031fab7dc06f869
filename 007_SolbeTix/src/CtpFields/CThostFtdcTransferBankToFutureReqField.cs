namespace SolbeTix
{
    /// <summary>
    /// 银行资金转期货请求 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcTransferBankToFutureReqField
    {
    }
}
