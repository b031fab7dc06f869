using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// The position details per strategy (sender), rebuilt from the session's fills (the broker's
    /// details that no fill explains are added by PositionCheckHelp.PositionCheck).
    /// </summary>
    public class ObrivexPositionDetailExtentHelp
    {
        /// <summary>
        /// The details the fills give, in the fills' order (opens add, closes reduce).
        /// </summary>
        public static Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> CreatePositionDetailDictExtend(string investorId, string tradingDay,
            Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict, Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict,
            Dictionary<string, CThostFtdcTradeFieldExtend> tradeDict)
        {
            Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend = new Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend>();
            foreach (CThostFtdcTradeFieldExtend trade in tradeDict.Values)
            {
                List<string> keyList = new List<string>();
                double closeProfit = 0;
                double marginChange = 0;
                bool closeAllBool = false;
                ObrivexCtpPositionDetailHelpExtend.ObrivexCtpPositionDeatilUpdateFromTradeReturn(trade, ref positionDetailDictExtend, instrumentFieldDict, marginRateDict, ref keyList, ref closeProfit, ref marginChange, ref closeAllBool);
            }
            return positionDetailDictExtend;
        }
    }
}
