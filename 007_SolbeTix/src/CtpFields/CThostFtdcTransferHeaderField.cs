namespace SolbeTix
{
    /// <summary>
    /// 银期转帐报文头 (CTP record; stubs/CTPWrapper/ctpfields.h holds the same layout)
    /// </summary>
    public class CThostFtdcTransferHeaderField
    {
    }
}
