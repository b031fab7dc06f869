/*
 * Static, stateless helpers that move futures quote data between three record shapes: a full
 * quote, a lighter trade quote and a day bar, plus a generic history record. The copy methods
 * overwrite fields on an object the caller already owns, while the conversion methods build new
 * objects. The list-to-dictionary methods each keep one entry per key, and each has its own rule
 * for duplicates. Nothing is shared between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using SolbeTix;
using ObrivexQiHuoClass;

namespace LorvaRia
{
    public class QiHuoCopier
    {
        /// <summary>
        /// Assigns nineteen fields from the input quote onto the output quote, field by field. Any
        /// field of the output not named here keeps its previous value. Both arguments must be
        /// non-null.
        /// </summary>
        public static void CopyQuote(ObrivexQiHuo obrivexQihuoOut, ObrivexQiHuo obrivexQihuoIn)
        {
            obrivexQihuoOut.mlabel = obrivexQihuoIn.mlabel;
            obrivexQihuoOut.mtime = obrivexQihuoIn.mtime;
            obrivexQihuoOut.mfOpen =obrivexQihuoIn.mfOpen;
            obrivexQihuoOut.mfNewPrice = obrivexQihuoIn.mfNewPrice;
            obrivexQihuoOut.mfHigh =obrivexQihuoIn.mfHigh;
            obrivexQihuoOut.mfLow =obrivexQihuoIn.mfLow;
            obrivexQihuoOut.mfVolume =obrivexQihuoIn.mfVolume;
            obrivexQihuoOut.upperLimitPrice =obrivexQihuoIn.upperLimitPrice;
            obrivexQihuoOut.lowerLimitPrice =obrivexQihuoIn.lowerLimitPrice;
            obrivexQihuoOut.openInterest =obrivexQihuoIn.openInterest;
            obrivexQihuoOut.mfLastClose =obrivexQihuoIn.mfLastClose;
            obrivexQihuoOut.preClosePrice =obrivexQihuoIn.preClosePrice;
            obrivexQihuoOut.settlePrice =obrivexQihuoIn.settlePrice;
            obrivexQihuoOut.preOpenInterest =obrivexQihuoIn.preOpenInterest;
            obrivexQihuoOut.closePrice =obrivexQihuoIn.closePrice;
            obrivexQihuoOut.mfBuyPrice1 =obrivexQihuoIn.mfBuyPrice1;
            obrivexQihuoOut.mfBuyVolume1 =obrivexQihuoIn.mfBuyVolume1;
            obrivexQihuoOut.mfSellPrice1 =obrivexQihuoIn.mfSellPrice1;
            obrivexQihuoOut.mfSellVolume1 =obrivexQihuoIn.mfSellVolume1;
        }
        /// <summary>
        /// Copies only the ten fields the trade quote carries: label, time, last price, volume,
        /// open interest, settle price and the first bid and ask levels. Open, high, low, limit
        /// prices and the close fields of the input are dropped.
        /// </summary>
        public static void CopyQuoteToTradeQuote(ObrivexQiHuoForTrans obrivexQihuoForTransOut, ObrivexQiHuo obrivexQihuoIn)
        {
            obrivexQihuoForTransOut.mlabel = obrivexQihuoIn.mlabel;
            obrivexQihuoForTransOut.mtime = obrivexQihuoIn.mtime;
            obrivexQihuoForTransOut.mfNewPrice = obrivexQihuoIn.mfNewPrice;
            obrivexQihuoForTransOut.mfVolume = obrivexQihuoIn.mfVolume;
            obrivexQihuoForTransOut.openInterest = obrivexQihuoIn.openInterest;
            obrivexQihuoForTransOut.settlePrice = obrivexQihuoIn.settlePrice;
            obrivexQihuoForTransOut.mfBuyPrice1 = obrivexQihuoIn.mfBuyPrice1;
            obrivexQihuoForTransOut.mfBuyVolume1 = obrivexQihuoIn.mfBuyVolume1;
            obrivexQihuoForTransOut.mfSellPrice1 = obrivexQihuoIn.mfSellPrice1;
            obrivexQihuoForTransOut.mfSellVolume1 = obrivexQihuoIn.mfSellVolume1;
        }
        /// <summary>
        /// Copies the same ten-field subset between two trade quotes, so it matches
        /// CopyQuoteToTradeQuote field for field.
        /// </summary>
        public static void CopyTradeQuote(ObrivexQiHuoForTrans obrivexQihuoForTransOut, ObrivexQiHuoForTrans obrivexQihuoForTransIn)
        {
            obrivexQihuoForTransOut.mlabel = obrivexQihuoForTransIn.mlabel;
            obrivexQihuoForTransOut.mtime = obrivexQihuoForTransIn.mtime;
            obrivexQihuoForTransOut.mfNewPrice = obrivexQihuoForTransIn.mfNewPrice;
            obrivexQihuoForTransOut.mfVolume = obrivexQihuoForTransIn.mfVolume;
            obrivexQihuoForTransOut.openInterest = obrivexQihuoForTransIn.openInterest;
            obrivexQihuoForTransOut.settlePrice = obrivexQihuoForTransIn.settlePrice;
            obrivexQihuoForTransOut.mfBuyPrice1 = obrivexQihuoForTransIn.mfBuyPrice1;
            obrivexQihuoForTransOut.mfBuyVolume1 = obrivexQihuoForTransIn.mfBuyVolume1;
            obrivexQihuoForTransOut.mfSellPrice1 = obrivexQihuoForTransIn.mfSellPrice1;
            obrivexQihuoForTransOut.mfSellVolume1 = obrivexQihuoForTransIn.mfSellVolume1;
        }
        /// <summary>
        /// Writes only the ten trade-quote fields back onto a full quote. Open, high, low, limit
        /// and close fields of the output keep whatever they held before, so the result can mix
        /// fresh and stale data.
        /// </summary>
        public static void CopyTradeQuoteToQuote(ObrivexQiHuo obrivexQihuoOut, ObrivexQiHuoForTrans obrivexQihuoForTransIn)
        {
            obrivexQihuoOut.mlabel = obrivexQihuoForTransIn.mlabel;
            obrivexQihuoOut.mtime = obrivexQihuoForTransIn.mtime;
            obrivexQihuoOut.mfNewPrice = obrivexQihuoForTransIn.mfNewPrice;
            obrivexQihuoOut.mfVolume = obrivexQihuoForTransIn.mfVolume;
            obrivexQihuoOut.openInterest = obrivexQihuoForTransIn.openInterest;
            obrivexQihuoOut.settlePrice = obrivexQihuoForTransIn.settlePrice;
            obrivexQihuoOut.mfBuyPrice1 = obrivexQihuoForTransIn.mfBuyPrice1;
            obrivexQihuoOut.mfBuyVolume1 = obrivexQihuoForTransIn.mfBuyVolume1;
            obrivexQihuoOut.mfSellPrice1 = obrivexQihuoForTransIn.mfSellPrice1;
            obrivexQihuoOut.mfSellVolume1 = obrivexQihuoForTransIn.mfSellVolume1;
        }

        /// <summary>
        /// Returns the values in the dictionary's enumeration order, which a Dictionary does not
        /// promise to be sorted by key. An empty dictionary gives an empty list.
        /// </summary>
        public static List<ObrivexQiHuo> ObrivexDictToList(Dictionary<Int32, ObrivexQiHuo> dict)
        {
            List<ObrivexQiHuo> obrivexQihuoList = new List<ObrivexQiHuo>();
            foreach (KeyValuePair<Int32, ObrivexQiHuo> pair in dict)
            {
                obrivexQihuoList.Add(pair.Value);
            }
            return obrivexQihuoList;
        }
        /// <summary>
        /// Keys quotes by mlabel, and for a repeated label keeps the one with strictly larger
        /// mfVolume. For example, label 5 with volume 100, then label 5 with volume 250, then label
        /// 5 with volume 250 again leaves the second entry, because a tie keeps the earlier one. A
        /// null list or a null element throws.
        /// </summary>
        public static Dictionary<Int32, ObrivexQiHuo> ObrivexListToDict(List<ObrivexQiHuo> obrivexQihuoList)
        {
            Dictionary<Int32, ObrivexQiHuo> dict = new Dictionary<Int32, ObrivexQiHuo>();
            for (int i = 0; i < obrivexQihuoList.Count; i++)
            {
                if (!dict.ContainsKey(obrivexQihuoList[i].mlabel))
                {
                    dict.Add(obrivexQihuoList[i].mlabel, obrivexQihuoList[i]);
                }
                else if (obrivexQihuoList[i].mfVolume > dict[obrivexQihuoList[i].mlabel].mfVolume)
                {
                    dict[obrivexQihuoList[i].mlabel] = obrivexQihuoList[i];
                }
            }
            return dict;
        }
        /// <summary>
        /// Same rule as ObrivexListToDict, but the day bars are keyed by mtime: per time value, the
        /// bar with the strictly largest mfVolume wins, and on a tie the first one is kept.
        /// </summary>
        public static Dictionary<UInt32, ObrivexQiHuoDayClass> ObrivexQiHuoDayListToDict(List<ObrivexQiHuoDayClass> obrivexQihuoDayOneList)
        {
            Dictionary<UInt32, ObrivexQiHuoDayClass> dict = new Dictionary<UInt32, ObrivexQiHuoDayClass>();
            for (int i=0;i<obrivexQihuoDayOneList.Count;i++ )
            {
                if (!dict.ContainsKey(obrivexQihuoDayOneList[i].mtime))
                {
                    dict.Add(obrivexQihuoDayOneList[i].mtime, obrivexQihuoDayOneList[i]);
                }
                else if(obrivexQihuoDayOneList[i].mfVolume>dict[obrivexQihuoDayOneList[i].mtime].mfVolume)
                {
                    dict[obrivexQihuoDayOneList[i].mtime] = obrivexQihuoDayOneList[i];
                }
            }
            return dict;
        }

        /// <summary>
        /// Builds a new day bar from a quote. The bar's closePrice is taken from mfNewPrice, not
        /// from the quote's closePrice field. Fields not assigned here keep the defaults of the new
        /// object.
        /// </summary>
        public static ObrivexQiHuoDayClass QuoteToDayBar(ObrivexQiHuo obrivexQihuo)
        {
            ObrivexQiHuoDayClass obrivexQiHuoDay = new ObrivexQiHuoDayClass();
            obrivexQiHuoDay.mtime = obrivexQihuo.mtime;
            obrivexQiHuoDay.mfOpen = obrivexQihuo.mfOpen;
            obrivexQiHuoDay.mfHigh = obrivexQihuo.mfHigh;
            obrivexQiHuoDay.mfLow =obrivexQihuo.mfLow;
            obrivexQiHuoDay.mfVolume = obrivexQihuo.mfVolume;
            obrivexQiHuoDay.upperLimitPrice = obrivexQihuo.upperLimitPrice;
            obrivexQiHuoDay.lowerLimitPrice = obrivexQihuo.lowerLimitPrice;
            obrivexQiHuoDay.openInterest = obrivexQihuo.openInterest;
            obrivexQiHuoDay.settlePrice = obrivexQihuo.settlePrice;
            obrivexQiHuoDay.closePrice = obrivexQihuo.mfNewPrice;
            return obrivexQiHuoDay;
        }
        /// <summary>
        /// Maps a day bar onto a history record. The settle price is stored in mfAmount, and
        /// HistoryToDayBar reads it back from there, so a round trip keeps the settle price while
        /// dropping limit prices and open interest.
        /// </summary>
        public static ObrivexHistory DayBarToHistory(ObrivexQiHuoDayClass obrivexQihuoDay)
        {
            ObrivexHistory obrivexHistory = new ObrivexHistory();
            obrivexHistory.mtime = obrivexQihuoDay.mtime;
            obrivexHistory.mfOpen = obrivexQihuoDay.mfOpen;
            obrivexHistory.mfHigh = obrivexQihuoDay.mfHigh;
            obrivexHistory.mfLow = obrivexQihuoDay.mfLow;
            obrivexHistory.mfClose = obrivexQihuoDay.closePrice;
            obrivexHistory.mfVolume = obrivexQihuoDay.mfVolume;
            obrivexHistory.mfAmount = obrivexQihuoDay.settlePrice;
            return obrivexHistory;
        }
        /// <summary>
        /// Converts each day bar in list order through DayBarToHistory, so the output has the same
        /// length and order as the input.
        /// </summary>
        public static List<ObrivexHistory> ObrivexQihuoDayListToHistoryList(List<ObrivexQiHuoDayClass> obrivexQihuoDayList)
        {
            List<ObrivexHistory> obrivexHistoryDayList = new List<ObrivexHistory>();
            foreach (ObrivexQiHuoDayClass qiHuoDayClass in obrivexQihuoDayList)
            {
                obrivexHistoryDayList.Add(DayBarToHistory(qiHuoDayClass));
            }
            return obrivexHistoryDayList;
        }

        /// <summary>
        /// Adds a day bar only if its mtime is not yet present, mfOpen is above zero and mtime is
        /// above 100. Because a rejected bar is never added, it does not block a later valid bar
        /// with the same mtime. For example, a bar with mfOpen 0 followed by a bar with mfOpen 3500
        /// for the same time keeps the second. Among valid bars, the first one wins.
        /// </summary>
        public static Dictionary<UInt32, ObrivexQiHuoDayClass> ObrivexHistoryDayListToDict(List<ObrivexQiHuoDayClass> obrivexHistoryList)
        {
            Dictionary<UInt32, ObrivexQiHuoDayClass> obrivexDict = new Dictionary<UInt32, ObrivexQiHuoDayClass>();
            foreach (ObrivexQiHuoDayClass obrivexHistory in obrivexHistoryList)
            {
                if (!obrivexDict.ContainsKey(obrivexHistory.mtime) && obrivexHistory.mfOpen > 0 && obrivexHistory.mtime > 100)
                {
                    obrivexDict.Add(obrivexHistory.mtime, obrivexHistory);
                }
            }
            return obrivexDict;
        }
        /// <summary>
        /// Reverses DayBarToHistory: mfClose becomes closePrice and mfAmount becomes settlePrice.
        /// The explicit int cast narrows the history volume to the day bar's volume field. Limit
        /// prices and open interest stay at their defaults.
        /// </summary>
        public static ObrivexQiHuoDayClass HistoryToDayBar(ObrivexHistory obrivexHistoryDay)
        {
            ObrivexQiHuoDayClass obrivexQihuoDay = new ObrivexQiHuoDayClass();
            obrivexQihuoDay.mtime =obrivexHistoryDay.mtime;
            obrivexQihuoDay.mfOpen = obrivexHistoryDay.mfOpen;
            obrivexQihuoDay.mfHigh = obrivexHistoryDay.mfHigh;
            obrivexQihuoDay.mfLow = obrivexHistoryDay.mfLow;
            obrivexQihuoDay.closePrice = obrivexHistoryDay.mfClose;
            obrivexQihuoDay.mfVolume = (int)obrivexHistoryDay.mfVolume;
            obrivexQihuoDay.settlePrice = obrivexHistoryDay.mfAmount;
            return obrivexQihuoDay;
        }
        /// <summary>
        /// Converts and keys history records by mtime into new day bars.
        /// </summary>
        public static Dictionary<UInt32, ObrivexQiHuoDayClass> obrivexHistoryListToQiHuoDayDict(List<ObrivexHistory> obrivexHistoryList)
        {
            Dictionary<UInt32, ObrivexQiHuoDayClass> obrivexQihuoDict = new Dictionary<UInt32, ObrivexQiHuoDayClass>();
            foreach (ObrivexHistory obrivexHistory in obrivexHistoryList)
            {
                // The first record per date wins, with no volume or validity check, unlike
                // ObrivexHistoryDayListToDict.
                if (!obrivexQihuoDict.ContainsKey(obrivexHistory.mtime) )
                {
                    // HistoryToDayBar runs only for a time not yet seen, so later duplicates are
                    // never converted.
                    obrivexQihuoDict.Add(obrivexHistory.mtime, HistoryToDayBar(obrivexHistory));
                }
            }
            return obrivexQihuoDict;
        }
    }
}
