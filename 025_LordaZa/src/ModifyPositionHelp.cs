/*
 * Applies a new stop-loss and take-profit to one position detail and spreads the change to every
 * place that keeps a copy. It sets both values on the detail, replaces the entry in the trade
 * helper's position dictionary, refreshes the grid row, then updates the separate SL/TP record and
 * saves it to SQLite. The position dictionary and the SL/TP dictionary share one key, taken from
 * the detail.
 */
using System.Windows;
using MyLovePingZhongClass;
using SolbeTix;

namespace LordaZa
{
    public class ModifyPositionHelp
    {
        public static void ObrivexSlTpModify(ObrivexCtpTradeHelp ctpTradeHelp, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, double priceTick, int label, double slNew, double tpNew)
        {
            positionDetailExtend.SL = slNew;
            positionDetailExtend.TP = tpNew;
            // This key is reused for the SL/TP dictionary below, so both stores are addressed the
            // same way.
            var keyForPositionDetailDict = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(positionDetailExtend);
            // Only existing entries are replaced; a detail not in the dictionary is not added.
            if (ctpTradeHelp.positionDetailDictExtend.ContainsKey(keyForPositionDetailDict))
            {
                ctpTradeHelp.positionDetailDictExtend[keyForPositionDetailDict] = positionDetailExtend;
            }

            JqbDataGridShowHelp.JqbPositonDetailExtendObsservableUpdateForSlTp(positionDetailExtend);

            UpdateAndWriteAfterModifyPositionSlTp(ctpTradeHelp, slNew, tpNew, keyForPositionDetailDict);
        }

        //修改一个持仓明细后更新持仓明细Sl Tp信息
        private static void UpdateAndWriteAfterModifyPositionSlTp(ObrivexCtpTradeHelp ctpTradeHelp, double slNew, double tpNew, string keyForPositionDetailDict)
        {
            // Without a stored SL/TP record nothing is changed or written.
            if (ctpTradeHelp.positionDetailSlTpDict.ContainsKey(keyForPositionDetailDict))//本地修改
            {
                var x = ctpTradeHelp.positionDetailSlTpDict[keyForPositionDetailDict];
                x.ModifySlAndTp(slNew, tpNew);
                // Stored back after the modify call, so the change sticks even if the entry is a
                // value-type copy.
                ctpTradeHelp.positionDetailSlTpDict[keyForPositionDetailDict] = x;
                PositionDetailSlTpForSqliteHelp.WriteTpl(ctpTradeHelp.ctpTrader.InvestorID, x);//保存到数据库
            }
        }
    }
}
