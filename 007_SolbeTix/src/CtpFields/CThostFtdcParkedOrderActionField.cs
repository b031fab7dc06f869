namespace SolbeTix
{
    /// <summary>
    /// 预埋撤单 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcParkedOrderActionField
    {
    }
}
