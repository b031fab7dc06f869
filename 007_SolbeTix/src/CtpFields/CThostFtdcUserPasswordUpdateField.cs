namespace SolbeTix
{
    /// <summary>
    /// 用户口令变更 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcUserPasswordUpdateField
    {
    }
}
