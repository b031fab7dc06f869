namespace SolbeTix
{
    /// <summary>
    /// 查询签约银行 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcQryContractBankField
    {
    }
}
