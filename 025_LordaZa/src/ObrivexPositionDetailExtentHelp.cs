using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// The position details per strategy (sender): rebuilt from the session's fills, the broker's
    /// details that no fill explains going to the account's own sender.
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

        /// <summary>
        /// Each broker detail (one opening trade) whose volume the per-strategy details do not hold
        /// in full is added for the rest of its volume, under the sender of this session's account.
        /// </summary>
        public static void PositionDetailDictExtendSetSender(Dictionary<string, CThostFtdcInvestorPositionField> positionDict,
            Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict,
            ref Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend,
            string investorId, int frontId, int sessionId, Dictionary<string, AccountSub> accountSubDict)
        {
            string sender = AccountSubHelp.GetSender(AccountSubHelp.ObrivexGetKeyForAccountSubDict(frontId, sessionId), accountSubDict);
            foreach (CThostFtdcInvestorPositionDetailField positionDetail in positionDetailDict.Values)
            {
                int volumeHeld = 0;
                foreach (CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend in positionDetailDictExtend.Values)
                {
                    if (positionDetailExtend.TradeID.Trim() == positionDetail.TradeID.Trim() && positionDetailExtend.OpenDate == positionDetail.OpenDate
                        && positionDetailExtend.Direction == positionDetail.Direction && positionDetailExtend.InstrumentID == positionDetail.InstrumentID)
                    {
                        volumeHeld += positionDetailExtend.Volume;
                    }
                }
                if (positionDetail.Volume > volumeHeld)
                {
                    CThostFtdcInvestorPositionDetailFieldExtend rest = positionDetail.Clone();
                    rest.Volume = positionDetail.Volume - volumeHeld;
                    rest.Sender = sender;
                    positionDetailDictExtend[ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(rest)] = rest;
                }
            }
        }
    }
}
