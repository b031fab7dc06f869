namespace SolbeTix
{
    /// <summary>
    /// 交易编码 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcTradingCodeField
    {
    }
}
