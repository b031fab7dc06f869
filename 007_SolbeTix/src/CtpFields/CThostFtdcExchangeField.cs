namespace SolbeTix
{
    /// <summary>
    /// 交易所 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcExchangeField
    {
    }
}
