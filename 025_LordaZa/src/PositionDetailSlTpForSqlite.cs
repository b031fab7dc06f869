using System;
using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// The stop-loss and take-profit set on one position detail (trade): a row of the PositionDetailSlTp table (SqliteHelpForOrder).
    /// </summary>
    public class PositionDetailSlTpForSqlite
    {
        public string tradeDay;
        public string tradeId;
        public string direction;
        public string sender;
        public string instrumentId;
        public double sl;
        public double tp;
        public string orderKeyForSl;
        public string orderKeyForTp;
        public string dateTimeSetSl;
        public string dateTimeSetTp;

        public void ModifySlAndTp(double slNew, double tpNew)
        {
            sl = slNew;
            tp = tpNew;
            dateTimeSetSl = DateTime.Now.ToString();
            dateTimeSetTp = dateTimeSetSl;
        }

        /// <summary>
        /// On a fill: an opening fill whose order carried a stop-loss or take-profit gives its new
        /// position detail that SL/TP (kept and saved); a closing fill drops the SL/TP of a detail it
        /// closed in full.
        /// </summary>
        public static void AddOrUpDateRecodeByTradeVolumeChang(CTPInterop.CTPTrader ctpTrader, CThostFtdcTradeFieldExtend tradeExtend, OrderSysIdInfo orderSysIdInfo,
            ref Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend, ref Dictionary<string, PositionDetailSlTpForSqlite> positionDetailSlTpDict)
        {
            if (tradeExtend.OffsetFlag == OffsetFlagType.Open)
            {
                if (orderSysIdInfo.sl <= 0 && orderSysIdInfo.tp <= 0)
                {
                    return;
                }
                string key = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(tradeExtend);
                PositionDetailSlTpForSqlite positionDetailSlTp = new PositionDetailSlTpForSqlite();
                positionDetailSlTp.tradeDay = tradeExtend.TradeDate;
                positionDetailSlTp.tradeId = tradeExtend.TradeID;
                positionDetailSlTp.direction = ((int)tradeExtend.Direction).ToString();
                positionDetailSlTp.sender = tradeExtend.Sender;
                positionDetailSlTp.instrumentId = tradeExtend.InstrumentID;
                positionDetailSlTp.ModifySlAndTp(orderSysIdInfo.sl, orderSysIdInfo.tp);
                positionDetailSlTpDict[key] = positionDetailSlTp;
                if (positionDetailDictExtend.ContainsKey(key))
                {
                    positionDetailDictExtend[key].SL = orderSysIdInfo.sl;
                    positionDetailDictExtend[key].TP = orderSysIdInfo.tp;
                }
                PositionDetailSlTpForSqliteHelp.WriteTpl(ctpTrader.InvestorID, positionDetailSlTp);
            }
            else
            {
                List<string> keyList = new List<string>(positionDetailSlTpDict.Keys);
                foreach (string key in keyList)
                {
                    CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend;
                    if (!positionDetailDictExtend.TryGetValue(key, out positionDetailExtend) || positionDetailExtend.Volume <= 0)
                    {
                        positionDetailSlTpDict.Remove(key);
                    }
                }
            }
        }
    }
}
