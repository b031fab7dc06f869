namespace SolbeTix
{
    /// <summary>
    /// 查询最大报单数量 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcQueryMaxOrderVolumeField
    {
    }
}
