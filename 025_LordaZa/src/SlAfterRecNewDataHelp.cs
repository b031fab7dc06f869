/*
 * Checks incoming futures quotes against the stop-loss prices on open positions. For each quote
 * with a positive latest price, every trading channel held by JqbCtpTradeDictHelp gets its own
 * dictionary. The dictionary lists that channel's positions in the quote's instrument that have a
 * stop and a volume, each flagged as triggered or not. The dictionary then goes to that channel's
 * AddStopLossOrderType. An exception while handling one quote is logged, and the loop in
 * SlCheckWithDateTimeCheck continues with the next quote.
 */
using SolbeTix;
using ObrivexQiHuoClass;
using GalleRix;
using LorvaRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LordaZa
{
    public class SlAfterRecNewDataHelp
    {
        public SlAfterRecNewDataHelp()
        {
        }

        /// <summary>
        /// Does nothing unless a trading session (channel) exists. Otherwise each quote in the list is
        /// checked in turn.
        /// </summary>
        public static void SlCheckWithDateTimeCheck(List<ObrivexQiHuo> jqbQihuoList, JqbCtpTradeDictHelp jqbCtpTradeDictHelp)
        {
            if (jqbCtpTradeDictHelp != null && jqbCtpTradeDictHelp.jqbCtpTradeDict.Count > 0)
            {
                foreach (var jqbQiHuo in jqbQihuoList)
                {
                    SlCheck(jqbQiHuo, jqbCtpTradeDictHelp);
                }
            }
        }

        public static void SlCheck(ObrivexQiHuo jqbQiHuo, JqbCtpTradeDictHelp jqbCtpTradeDictHelp)
        {
            try
            {
                // Quotes with no positive price are skipped. The channel values are copied into a
                // list first, so the loop runs over a fixed snapshot.
                if (jqbQiHuo.mfNewPrice > 0 && jqbCtpTradeDictHelp != null)
                {
                    var jqbCtpTradeList = jqbCtpTradeDictHelp.jqbCtpTradeDict.Values.ToList();
                    for (int i = 0; i < jqbCtpTradeList.Count; i++)
                    {
                        // AddStopLossOrderType is called for every channel, even when the
                        // dictionary built here is empty.
                        var SlChuFaBoolDictPrice = SlChuFaBoolDictAdd(jqbQiHuo, jqbCtpTradeList[i]);
                        jqbCtpTradeList[i].AddStopLossOrderType(jqbCtpTradeList[i].positionDetailDictExtend
       , jqbCtpTradeList[i].orderInsertActionDict, SlChuFaBoolDictPrice, true);
                    }

                }
            }
            catch (Exception e)
            {
                LogHelp.LogError(e.ToString());
            }
        }



        private static Dictionary<string, SlChuFaBoolDictPrice> SlChuFaBoolDictAdd(ObrivexQiHuo jqbQiHuo, ObrivexCtpTradeHelp jqbCtpTradeHelp)
        {
            // The quote label is turned into a trading code and compared with InstrumentID using
            // exact, case-sensitive Equals.
            var label = ObrivexGetLabelAndName.GetQihuoJiaoYiCode(jqbQiHuo.mlabel);
            var returnValue = new Dictionary<string, SlChuFaBoolDictPrice>();

            var positionDetailExtendKeysList = jqbCtpTradeHelp.positionDetailDictExtend.Keys.ToList();
            foreach (var jiaoYISuoAndInstrumentID in positionDetailExtendKeysList)
            {
                var positionDetailExtend = jqbCtpTradeHelp.positionDetailDictExtend[jiaoYISuoAndInstrumentID];
                // Only positions with a stop price above zero and a positive volume are included.
                // They keep their positionDetailDictExtend keys, so the result is keyed the same
                // way.
                if (positionDetailExtend.SL > 0
                    && positionDetailExtend.Volume > 0
                    && positionDetailExtend.InstrumentID.Equals(label)
                    )
                {
                    var slBool = SlChuFaBool(jqbQiHuo, positionDetailExtend);
                    returnValue.Add(jiaoYISuoAndInstrumentID, new SlChuFaBoolDictPrice(positionDetailExtend, jqbQiHuo, slBool, 0));
                }
            }
            return returnValue;
        }

        private static bool SlChuFaBool(ObrivexQiHuo jqbQiHuo, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            bool slBool = false;
            // A Buy position triggers when the price falls to or below SL, and a Sell position
            // when the price rises to or above it. With SL 3500 and price 3498, Buy gives true and
            // Sell gives false. Any other direction stays false.
            switch (positionDetailExtend.Direction)
            {
                case CTPDirectionType.Buy:
                    if (jqbQiHuo.mfNewPrice <= positionDetailExtend.SL)
                    {
                        slBool = true;
                    }
                    break;
                case CTPDirectionType.Sell:
                    if (jqbQiHuo.mfNewPrice >= positionDetailExtend.SL)
                    {
                        slBool = true;
                    }
                    break;

            }

            return slBool;
        }
    }
}
