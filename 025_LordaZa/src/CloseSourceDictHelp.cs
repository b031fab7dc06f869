/*
 * Keeps, per trading channel, a map from a trade's key to the position-entry keys recorded as its
 * sources, and saves each new entry through CloseSourceSqliteHelp. CloseSourceInit rebuilds that
 * map for one investor from the stored records, and CloseSourceDictUpdate then adds to the same
 * map as trades arrive. Both build the channel key the same way, from the trimmed sender plus the
 * trimmed instrument ID, so loaded and live entries land under matching keys.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using ObservableClass;
using MyLovePingZhongClass;
using SolbeTix;

namespace LordaZa
{
    public class CloseSourceDictHelp
    {
        /// <summary>
        /// 静态函数：更新平仓来源映射
        /// </summary>
        public static void CloseSourceDictUpdate(
            SolbeTix.CThostFtdcTradeFieldExtend tradeExtend, List<string> keyListForPositionDetailUpdateExtend,
            out List<string> openTradeKeyList, string inverestorId, ref Dictionary<string, Dictionary<string, List<string>>> closeSourceDict)
        {
            // Assigned first, so open trades and trades already recorded return an empty list.
            openTradeKeyList = new List<string>();

            if (tradeExtend.OffsetFlag != SolbeTix.OffsetFlagType.Open)//不是开仓，需寻找开仓来源
            {
                // Example: sender "A " and instrument "IF01" give the channel key "AIF01".
                string classOfTradeChannel = tradeExtend.Sender.Trim() + tradeExtend.InstrumentID.Trim();

                string openTradeStr = JqbCtpTradeFiledHelp.GetKeyForTradeDict(tradeExtend);

                if (!closeSourceDict.ContainsKey(classOfTradeChannel))
                {
                    closeSourceDict.Add(classOfTradeChannel, new Dictionary<string, List<string>>());
                }
                // A trade key that is already present is left untouched and nothing is written, so
                // a repeated trade neither overwrites its sources nor adds a second database
                // record.
                if (!closeSourceDict[classOfTradeChannel].ContainsKey(openTradeStr))
                {
                    foreach (string keyForPositionDetailExtend in keyListForPositionDetailUpdateExtend)
                    {
                        // Replace strips every occurrence of the channel text from the key, so
                        // under channel "AIF01" the key "AIF01x7" is stored as "x7".
                        openTradeKeyList.Add(keyForPositionDetailExtend.Replace(classOfTradeChannel, ""));//把相应开仓交易存入集合
                    }

                    // The dictionary holds the same list instance that is returned through the out
                    // parameter, so later changes the caller makes to it show up in the map.
                    closeSourceDict[classOfTradeChannel][openTradeStr] = openTradeKeyList;//把开仓交易对应的平仓来源存入“交易通道映射”中

                    //持久化保存到数据库
                    CloseSourceForSqlite closeSource = new CloseSourceForSqlite();

                    DateTime closeTradeTime = JqbQiHuoDATEandTIMEHelp.GetCtpDateTime(tradeExtend.TradeDate, tradeExtend.TradeTime);

                    closeSource.time = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(closeTradeTime);
                    closeSource.dateTime = closeTradeTime.ToString();
                    closeSource.close = openTradeStr;
                    closeSource.opens = openTradeKeyList;
                    closeSource.sender = tradeExtend.Sender.Trim();
                    closeSource.instrumentID = tradeExtend.InstrumentID.Trim();

                    CloseSourceSqliteHelp.WriteTpl(inverestorId, closeSource);
                }
            }
        }

        /// <summary>
        /// 初始化平仓来源映射
        /// </summary>
        public static Dictionary<string, Dictionary<string, List<string>>> CloseSourceInit(string inverestorId)
        {
            var closeSourceDict = new Dictionary<string, Dictionary<string, List<string>>>();
            List<CloseSourceForSqlite> closeSourceList = CloseSourceSqliteHelp.ReadeFromSqlite(inverestorId);

            foreach (var closeSource in closeSourceList)
            {            
                string classOfTradeChannel = closeSource.sender.Trim() + closeSource.instrumentID.Trim();

                if (!closeSourceDict.ContainsKey(classOfTradeChannel))
                {
                    closeSourceDict.Add(classOfTradeChannel, new Dictionary<string, List<string>>());
                }
                // When several stored records share a channel and a close key, only the first one
                // read is kept.
                if (!closeSourceDict[classOfTradeChannel].ContainsKey(closeSource.close))
                {
                    closeSourceDict[classOfTradeChannel][closeSource.close] = closeSource.opens;
                }
            }

            return closeSourceDict;
        }
    }
}
