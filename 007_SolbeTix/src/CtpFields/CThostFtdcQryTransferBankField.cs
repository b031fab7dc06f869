namespace SolbeTix
{
    /// <summary>
    /// 查询转帐银行 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcQryTransferBankField
    {
    }
}
