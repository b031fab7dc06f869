namespace SolbeTix
{
    /// <summary>
    /// 合约状态 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcInstrumentStatusField
    {
    }
}
