namespace SolbeTix
{
    /// <summary>
    /// The trading account with dynamic equity (QuanYiDongTai) and risk degree (FengXianDu).
    /// </summary>
    public class CThostFtdcTradingAccountFieldExtend : CThostFtdcTradingAccountField
    {
        public double QuanYiDongTai;
        public double FengXianDu;
    }
}
