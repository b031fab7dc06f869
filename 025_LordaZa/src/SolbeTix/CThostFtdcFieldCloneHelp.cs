using System.Reflection;

namespace SolbeTix
{
    /// <summary>
    /// Clone() of the CTP records: a copy of every field in the record's Extend class.
    /// </summary>
    public static class CThostFtdcFieldCloneHelp
    {
        public static CThostFtdcOrderFieldExtend Clone(this CThostFtdcOrderField order)
        {
            return CopyFields(order, new CThostFtdcOrderFieldExtend());
        }

        public static CThostFtdcTradeFieldExtend Clone(this CThostFtdcTradeField trade)
        {
            return CopyFields(trade, new CThostFtdcTradeFieldExtend());
        }

        public static CThostFtdcTradingAccountFieldExtend Clone(this CThostFtdcTradingAccountField account)
        {
            return CopyFields(account, new CThostFtdcTradingAccountFieldExtend());
        }

        public static CThostFtdcInvestorPositionDetailFieldExtend Clone(this CThostFtdcInvestorPositionDetailField positionDetail)
        {
            return CopyFields(positionDetail, new CThostFtdcInvestorPositionDetailFieldExtend());
        }

        private static TExtend CopyFields<TBase, TExtend>(TBase from, TExtend to) where TExtend : TBase
        {
            foreach (FieldInfo field in typeof(TBase).GetFields())
            {
                field.SetValue(to, field.GetValue(from));
            }
            return to;
        }
    }
}
