namespace SolbeTix
{
    /// <summary>
    /// 删除预埋单 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcRemoveParkedOrderField
    {
    }
}
