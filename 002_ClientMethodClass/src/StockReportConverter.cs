/*
 * Static copy-and-merge helpers that move quote data between JqbReportForTransNew packets,
 * ObrivexReport records, JqbReportNewestStart snapshots, compact ObrivexReportForClientDict
 * records and ObrivexHistory day bars. The only shared state is dictionaries that callers own,
 * keyed by the int mlabel. JqbReportNewestStartToReportList and JqbReportStartToReport write into
 * such a dictionary in place. The JqbReportTransToReportList overloads and
 * JqbReportStartListToReportListWithPriceRefresh only read it, building new ObrivexReport objects
 * that take the stored name, open, last close and running high/low, or the stored Buy/Sell fields.
 * JqbReportListToGenxinStartDict writes merged reports back into a start dictionary, so the next
 * merge compares against the updated high and low; the other methods flatten dictionaries and key
 * history lists by time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JqbStrtctForTransNew;
using ObrivexQiHuoClass;
using SolbeTix;


namespace ClientMethodClass
{
    /// <summary>
    /// 直接赋值的类，一般是客户端转换为传输包，或者传输包转换为客户端
    /// </summary>
    public class StockReportConverter
    {
        /// <summary>
        /// Every member is static, so an instance carries no state and constructing one is never
        /// needed to call the converters.
        /// </summary>
        public StockReportConverter()
        {

        }
        /// <summary>
        /// 传输包列表转换为客户端列表
        /// </summary>
        /// <param name="jqbReportTransList"></param>
        /// <returns></returns>
        public static List<ObrivexReportForClientDict> JqbReportForTransNewListToReportClientList(List<JqbReportForTransNew> jqbReportTransList)
        {
            // Each packet becomes exactly one client record, in input order; an empty input list
            // gives an empty list and a null list throws when the foreach starts.
            List<ObrivexReportForClientDict> reportClientList = new List<ObrivexReportForClientDict>();
            foreach (JqbReportForTransNew jqbReportTrans in jqbReportTransList)
            {
                {
                    // Only time, new price, volume and amount reach the client record; open, high,
                    // low, the Buy/Sell fields and mlabel are not copied, so the result cannot be
                    // traced back to a label.
                    var jqbRace = new ObrivexReportForClientDict();
                    jqbRace.mtime = jqbReportTrans.mtime;
                    jqbRace.mfNewPrice = jqbReportTrans.mfNewPrice;
                    jqbRace.mfVolume = jqbReportTrans.mfVolume;
                    jqbRace.mfAmount = jqbReportTrans.mfAmount;
                    reportClientList.Add(jqbRace);
                }
            }
            return reportClientList;
        }

        /// <summary>
        /// report转换为newestStart
        /// </summary>
        /// <param name="jqbReport"></param>
        /// <returns></returns>
        public static JqbReportNewestStart JqbReportToNewestStart(ObrivexReport jqbReport)
        {
            // Copies the eleven header fields of a report, from label to obrivexJslNeiPan, into a
            // new JqbReportNewestStart; the Buy/Sell price and volume fields are not part of the
            // copy, which is why JqbReportListToGenxinStartDict keeps no order depth.
            var jqbReportNewestStart = new JqbReportNewestStart();
            jqbReportNewestStart.mlabel = jqbReport.mlabel;
            jqbReportNewestStart.mtime = jqbReport.mtime;
            jqbReportNewestStart.mfLastClose = jqbReport.mfLastClose;
            
            jqbReportNewestStart.mfOpen = jqbReport.mfOpen;
            jqbReportNewestStart.mfHigh = jqbReport.mfHigh;
            jqbReportNewestStart.mfLow = jqbReport.mfLow;
            jqbReportNewestStart.mfNewPrice = jqbReport.mfNewPrice;
            jqbReportNewestStart.mfVolume = jqbReport.mfVolume;
            jqbReportNewestStart.mfAmount = jqbReport.mfAmount;
            jqbReportNewestStart.mszName = jqbReport.mszName;
            jqbReportNewestStart.obrivexJslNeiPan = jqbReport.obrivexJslNeiPan;
            return jqbReportNewestStart;
        }

        /// <summary>
        /// new to history
        /// </summary>
        /// <param name="jqbRportNewestStart"></param>
        /// <returns></returns>
        public static ObrivexHistory JqbReportStartNewestToDayHistory(JqbReportNewestStart jqbRportNewestStart)
        {
            var jqbHisotry = new ObrivexHistory();
            // With integer fields the two divisions truncate, so the result equals mtime / 86400
            // rounded down; for example 90000 / 3600 = 25 and 25 / 24 = 1, and every time from
            // 86400 to 172799 lands on the same value 1.
            jqbHisotry.mtime = jqbRportNewestStart.mtime / 3600 / 24;//直接改成天
            jqbHisotry.mfOpen = jqbRportNewestStart.mfOpen;
            jqbHisotry.mfHigh = jqbRportNewestStart.mfHigh;
            jqbHisotry.mfLow = jqbRportNewestStart.mfLow;
            // The bar's close is the latest traded price of the snapshot, since the start record
            // carries no separate close for the day.
            jqbHisotry.mfClose = jqbRportNewestStart.mfNewPrice;
            jqbHisotry.mfAmount = jqbRportNewestStart.mfAmount;
            jqbHisotry.mfVolume = jqbRportNewestStart.mfVolume;
            return jqbHisotry;
        }

        /// <summary>
        /// report转换为日线历史
        /// </summary>
        /// <param name="jqbReport"></param>
        /// <returns></returns>
        public static ObrivexHistory JqbReportToDayHistory(ObrivexReport jqbReport)
        {
            // Builds the same day bar as JqbReportStartNewestToDayHistory, but from a full
            // ObrivexReport and with a fallback for unset prices afterwards.
            var jqbHisotry = new ObrivexHistory();
            // Same truncating division as in JqbReportStartNewestToDayHistory, so reports from one
            // 86400-unit span share one day value.
            jqbHisotry.mtime = jqbReport.mtime / 3600 / 24;//直接改成天
            jqbHisotry.mfOpen = jqbReport.mfOpen;
            jqbHisotry.mfHigh = jqbReport.mfHigh;
            jqbHisotry.mfLow = jqbReport.mfLow;
            jqbHisotry.mfClose = jqbReport.mfNewPrice;
            jqbHisotry.mfAmount = jqbReport.mfAmount;
            jqbHisotry.mfVolume = jqbReport.mfVolume;
            // A high, low or close below 0.0001 counts as unset and is replaced by the open; for
            // example open 10.5 with high 0 gives high 10.5. If the open is also 0 the field stays
            // 0, and the open itself is never corrected.
            if (jqbHisotry.mfHigh < 0.0001f)
            {
                jqbHisotry.mfHigh = jqbReport.mfOpen;
            }
            if (jqbHisotry.mfLow < 0.0001f)
            {
                jqbHisotry.mfLow = jqbReport.mfOpen;
            }
            if (jqbHisotry.mfClose < 0.0001f)
            {
                jqbHisotry.mfClose = jqbReport.mfOpen;
            }
            return jqbHisotry;
        }
        /// <summary>
        /// start list - start all
        ///  把单个都加入到这个字典里面即可，如果需要loop就loop一下即可
        /// </summary>
        /// <param name="jqbReportForNewestStartListIn"></param>
        /// <param name="jqbReportStuctsAllNewestDictionary"></param>
        public static void JqbReportNewestStartToReportList(List<JqbReportNewestStart> jqbReportForNewestStartListIn, Dictionary<int, ObrivexReport> jqbReportStuctsAllNewestDictionary)
        {
            // Updates the caller's dictionary in place and returns nothing; a label that appears
            // twice in the list is written twice, so the later entry's values win.
            foreach (JqbReportNewestStart jqbReportNewestStart in jqbReportForNewestStartListIn)
            {
                // The same label serves both as the dictionary key and as the value
                // JqbReportStartToReport copies into mlabel, so key and stored mlabel always agree
                // for entries written here.
                int label = jqbReportNewestStart.mlabel;
                // A new label gets an empty ObrivexReport first because JqbReportStartToReport indexes
                // the dictionary directly and would throw for a missing key.
                if (!jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                {//如果新来的数据字典中不包含这个数据，就新增一个。
                    // A newly added entry keeps ObrivexReport defaults for every field
                    // JqbReportStartToReport does not set, including all Buy/Sell prices and
                    // volumes.
                    jqbReportStuctsAllNewestDictionary.Add(label, new ObrivexReport());
                }
                //赋值
                JqbReportStartToReport(jqbReportStuctsAllNewestDictionary, jqbReportNewestStart, label);
            }
        }
        /// <summary>
        /// 把单个加入到这个字典里面。
        /// </summary>
        /// <param name="jqbReportStuctsAllNewestDictionary"></param>
        /// <param name="jqbReportNewestStart"></param>
        /// <param name="label"></param>
        public static void JqbReportStartToReport(Dictionary<int, ObrivexReport> jqbReportStuctsAllNewestDictionary, JqbReportNewestStart jqbReportNewestStart, int label)
        {
            // Precondition: the key must already exist, or the indexer throws
            // KeyNotFoundException. Because a field is assigned through the indexer, ObrivexReport
            // must be a class, so these writes change the stored object in place and every other
            // holder of that reference sees them. Only the eleven header fields are written; the
            // Buy/Sell fields of an existing entry keep their previous values.
            jqbReportStuctsAllNewestDictionary[label].mlabel = jqbReportNewestStart.mlabel;
            jqbReportStuctsAllNewestDictionary[label].mtime = jqbReportNewestStart.mtime;
            jqbReportStuctsAllNewestDictionary[label].mfLastClose = jqbReportNewestStart.mfLastClose;
            jqbReportStuctsAllNewestDictionary[label].mfOpen = jqbReportNewestStart.mfOpen;
            jqbReportStuctsAllNewestDictionary[label].mfHigh = jqbReportNewestStart.mfHigh;
            jqbReportStuctsAllNewestDictionary[label].mfLow = jqbReportNewestStart.mfLow;
            jqbReportStuctsAllNewestDictionary[label].mfNewPrice = jqbReportNewestStart.mfNewPrice;
            jqbReportStuctsAllNewestDictionary[label].mfVolume = jqbReportNewestStart.mfVolume;
            jqbReportStuctsAllNewestDictionary[label].mfAmount = jqbReportNewestStart.mfAmount;
            jqbReportStuctsAllNewestDictionary[label].mszName = jqbReportNewestStart.mszName;
            jqbReportStuctsAllNewestDictionary[label].obrivexJslNeiPan = jqbReportNewestStart.obrivexJslNeiPan;
        }
        /// <summary>
        /// 新来的数据列表  
        /// </summary>
        /// <param name="jqbReportForNewestStartList"></param>
        /// <param name="jqbReportStuctsAllNewestDictionary"></param>
        public static List<ObrivexReport> JqbReportStartListToReportListWithPriceRefresh(List<JqbReportNewestStart> jqbReportForNewestStartList, Dictionary<int, ObrivexReport> jqbReportStuctsAllNewestDictionary)
        {
            // Produces one new ObrivexReport per start record, in input order, and never writes to
            // the dictionary; it is only read, to carry over Buy/Sell data that the start records
            // lack.
            var jqbReportListNew = new List<ObrivexReport>();
            foreach (JqbReportNewestStart jqbReportNewestStart in jqbReportForNewestStartList)
            {
                // Each Last() call below refers to the object just added in this iteration, so all
                // the assignments fill the same new report.
                jqbReportListNew.Add(new ObrivexReport());

                //赋值
                
                jqbReportListNew.Last().mlabel = jqbReportNewestStart.mlabel;
                jqbReportListNew.Last().mszName = jqbReportNewestStart.mszName;
                jqbReportListNew.Last().mtime = jqbReportNewestStart.mtime;
                jqbReportListNew.Last().mfVolume = jqbReportNewestStart.mfVolume;
                jqbReportListNew.Last().mfAmount = jqbReportNewestStart.mfAmount;
                jqbReportListNew.Last().mfOpen = jqbReportNewestStart.mfOpen;
                jqbReportListNew.Last().mfLastClose = jqbReportNewestStart.mfLastClose;
                jqbReportListNew.Last().mfHigh = jqbReportNewestStart.mfHigh;
                jqbReportListNew.Last().mfLow = jqbReportNewestStart.mfLow;
                jqbReportListNew.Last().mfNewPrice = jqbReportNewestStart.mfNewPrice;
                jqbReportListNew.Last().obrivexJslNeiPan = jqbReportNewestStart.obrivexJslNeiPan;

                int label = jqbReportNewestStart.mlabel;
                if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))//说明之前有。可以方便的拷贝，先拷贝再说。
                {
                    // When the label is known, all twenty Buy/Sell price and volume fields come
                    // from the stored report; for an unknown label they stay at ObrivexReport
                    // defaults, while the header fields still come from the start record.
                    jqbReportListNew.Last().mfBuyPrice1 = jqbReportStuctsAllNewestDictionary[label].mfBuyPrice1;
                    jqbReportListNew.Last().mfBuyPrice2 = jqbReportStuctsAllNewestDictionary[label].mfBuyPrice2;
                    jqbReportListNew.Last().mfBuyPrice3 = jqbReportStuctsAllNewestDictionary[label].mfBuyPrice3;
                    jqbReportListNew.Last().mfBuyPrice4 = jqbReportStuctsAllNewestDictionary[label].mfBuyPrice4;
                    jqbReportListNew.Last().mfBuyPrice5 = jqbReportStuctsAllNewestDictionary[label].mfBuyPrice5;
                    jqbReportListNew.Last().mfBuyVolume1 = jqbReportStuctsAllNewestDictionary[label].mfBuyVolume1;
                    jqbReportListNew.Last().mfBuyVolume2 = jqbReportStuctsAllNewestDictionary[label].mfBuyVolume2;
                    jqbReportListNew.Last().mfBuyVolume3 = jqbReportStuctsAllNewestDictionary[label].mfBuyVolume3;
                    jqbReportListNew.Last().mfBuyVolume4 = jqbReportStuctsAllNewestDictionary[label].mfBuyVolume4;
                    jqbReportListNew.Last().mfBuyVolume5 = jqbReportStuctsAllNewestDictionary[label].mfBuyVolume5;
                    jqbReportListNew.Last().mfSellPrice1 = jqbReportStuctsAllNewestDictionary[label].mfSellPrice1;
                    jqbReportListNew.Last().mfSellPrice2 = jqbReportStuctsAllNewestDictionary[label].mfSellPrice2;
                    jqbReportListNew.Last().mfSellPrice3 = jqbReportStuctsAllNewestDictionary[label].mfSellPrice3;
                    jqbReportListNew.Last().mfSellPrice4 = jqbReportStuctsAllNewestDictionary[label].mfSellPrice4;
                    jqbReportListNew.Last().mfSellPrice5 = jqbReportStuctsAllNewestDictionary[label].mfSellPrice5;
                    jqbReportListNew.Last().mfSellVolume1 = jqbReportStuctsAllNewestDictionary[label].mfSellVolume1;
                    jqbReportListNew.Last().mfSellVolume2 = jqbReportStuctsAllNewestDictionary[label].mfSellVolume2;
                    jqbReportListNew.Last().mfSellVolume3 = jqbReportStuctsAllNewestDictionary[label].mfSellVolume3;
                    jqbReportListNew.Last().mfSellVolume4 = jqbReportStuctsAllNewestDictionary[label].mfSellVolume4;
                    jqbReportListNew.Last().mfSellVolume5 = jqbReportStuctsAllNewestDictionary[label].mfSellVolume5;
                }

            }
            return jqbReportListNew;
        }

        /// <summary>
        /// report字典转换为列表
        /// </summary>
        /// <param name="jqbReportDict"></param>
        /// <returns></returns>
        public static List<ObrivexReport> JqbReportDictToList(Dictionary<int, ObrivexReport> jqbReportDict)
        {
            // The list holds the same ObrivexReport references as the dictionary, so editing a
            // list item also edits the stored entry. The order follows the dictionary's
            // enumeration order, not label or time order.
            List<ObrivexReport> jqbReportList = new List<ObrivexReport>();
            foreach (var v in jqbReportDict)
            {
                jqbReportList.Add(v.Value);
            }
            return jqbReportList;
        }
        /// <summary>
        /// start字典转换为列表
        /// </summary>
        /// <param name="jqbReportStartDict"></param>
        /// <returns></returns>
        public static List<JqbReportNewestStart> JqbReportStartDictToList(Dictionary<int, JqbReportNewestStart> jqbReportStartDict)
        {
            // The order follows the dictionary's enumeration order, so callers that need labels
            // sorted must sort the list themselves.
            List<JqbReportNewestStart> jqbReportStartList = new List<JqbReportNewestStart>();
            foreach (var v in jqbReportStartDict)
            {
                jqbReportStartList.Add(v.Value);
            }
            return jqbReportStartList;
        }

        /// <summary>
        /// 传输包列表结合最新的report字典，转换为report列表
        /// </summary>
        /// <param name="jqbReportForTransNewList"></param>
        /// <param name="jqbReportNewestDict"></param>
        public static List<ObrivexReport> JqbReportTransToReportList(List<JqbReportForTransNew> jqbReportForTransNewList, Dictionary<int, ObrivexReport> jqbReportNewestDict)
        {
            // Merges each packet with the stored report for its label into a new ObrivexReport,
            // one per packet and in packet order, without writing to the dictionary. A known label
            // takes its name, open and last close from the stored entry; time, volume, amount, new
            // price and all Buy/Sell fields always come from the packet.
            var reportList = new List<ObrivexReport>();
            foreach (JqbReportForTransNew jqbReportForTransNew in jqbReportForTransNewList)
            {
                int label = jqbReportForTransNew.mlabel;//此时才有label了
                if (jqbReportNewestDict.ContainsKey(label))
                {
                    reportList.Add(new ObrivexReport());
                    reportList.Last().mlabel = jqbReportForTransNew.mlabel;//此时才有label了。
                    reportList.Last().mszName = jqbReportNewestDict[label].mszName;
                    reportList.Last().mtime = jqbReportForTransNew.mtime;
                    reportList.Last().mfVolume = jqbReportForTransNew.mfVolume;
                    reportList.Last().mfAmount = jqbReportForTransNew.mfAmount;
                    reportList.Last().mfOpen = jqbReportNewestDict[label].mfOpen;
                    reportList.Last().mfLastClose = jqbReportNewestDict[label].mfLastClose;
                    //对比最高
                    reportList.Last().mfHigh = Math.Max(jqbReportNewestDict[label].mfHigh, jqbReportForTransNew.mfNewPrice);
                    // Example: stored low 9.8 and a new price of 10.0 keep 9.8. A stored low of 0
                    // stays 0 for any positive price, because Math.Min picks the smaller value.
                    reportList.Last().mfLow = Math.Min(jqbReportNewestDict[label].mfLow, jqbReportForTransNew.mfNewPrice);
                    reportList.Last().mfNewPrice = jqbReportForTransNew.mfNewPrice;
                    //买卖价格准备替换
                    reportList.Last().mfBuyPrice1 = jqbReportForTransNew.mfBuyPrice1;
                    reportList.Last().mfBuyPrice2 = jqbReportForTransNew.mfBuyPrice2;
                    reportList.Last().mfBuyPrice3 = jqbReportForTransNew.mfBuyPrice3;
                    reportList.Last().mfBuyPrice4 = jqbReportForTransNew.mfBuyPrice4;
                    reportList.Last().mfBuyPrice5 = jqbReportForTransNew.mfBuyPrice5;
                    reportList.Last().mfSellPrice1 = jqbReportForTransNew.mfSellPrice1;
                    reportList.Last().mfSellPrice2 = jqbReportForTransNew.mfSellPrice2;
                    reportList.Last().mfSellPrice3 = jqbReportForTransNew.mfSellPrice3;
                    reportList.Last().mfSellPrice4 = jqbReportForTransNew.mfSellPrice4;
                    reportList.Last().mfSellPrice5 = jqbReportForTransNew.mfSellPrice5;
                    reportList.Last().mfSellVolume1 = jqbReportForTransNew.mfSellVolume1;
                    reportList.Last().mfSellVolume2 = jqbReportForTransNew.mfSellVolume2;
                    reportList.Last().mfSellVolume3 = jqbReportForTransNew.mfSellVolume3;
                    reportList.Last().mfSellVolume4 = jqbReportForTransNew.mfSellVolume4;
                    reportList.Last().mfSellVolume5 = jqbReportForTransNew.mfSellVolume5;
                    reportList.Last().mfBuyVolume1 = jqbReportForTransNew.mfBuyVolume1;
                    reportList.Last().mfBuyVolume2 = jqbReportForTransNew.mfBuyVolume2;
                    reportList.Last().mfBuyVolume3 = jqbReportForTransNew.mfBuyVolume3;
                    reportList.Last().mfBuyVolume4 = jqbReportForTransNew.mfBuyVolume4;
                    reportList.Last().mfBuyVolume5 = jqbReportForTransNew.mfBuyVolume5;
                }
                else
                {
                    // No stored entry exists for this label, so the packet is the only source and
                    // the report is built from its fields alone.
                    reportList.Add(new ObrivexReport());
                    reportList.Last().mlabel = jqbReportForTransNew.mlabel;//此时才有label了。
                    reportList.Last().mtime = jqbReportForTransNew.mtime;
                    reportList.Last().mfVolume = jqbReportForTransNew.mfVolume;
                    reportList.Last().mfAmount = jqbReportForTransNew.mfAmount;
                    // With no stored quote, the first seen price seeds open, high and low. Last
                    // close and name stay at their ObrivexReport defaults.
                    reportList.Last().mfOpen = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfHigh = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfLow = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfNewPrice = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfBuyPrice1 = jqbReportForTransNew.mfBuyPrice1;
                    reportList.Last().mfBuyPrice2 = jqbReportForTransNew.mfBuyPrice2;
                    reportList.Last().mfBuyPrice3 = jqbReportForTransNew.mfBuyPrice3;
                    reportList.Last().mfBuyPrice4 = jqbReportForTransNew.mfBuyPrice4;
                    reportList.Last().mfBuyPrice5 = jqbReportForTransNew.mfBuyPrice5;
                    reportList.Last().mfSellPrice1 = jqbReportForTransNew.mfSellPrice1;
                    reportList.Last().mfSellPrice2 = jqbReportForTransNew.mfSellPrice2;
                    reportList.Last().mfSellPrice3 = jqbReportForTransNew.mfSellPrice3;
                    reportList.Last().mfSellPrice4 = jqbReportForTransNew.mfSellPrice4;
                    reportList.Last().mfSellPrice5 = jqbReportForTransNew.mfSellPrice5;
                    reportList.Last().mfSellVolume1 = jqbReportForTransNew.mfSellVolume1;
                    reportList.Last().mfSellVolume2 = jqbReportForTransNew.mfSellVolume2;
                    reportList.Last().mfSellVolume3 = jqbReportForTransNew.mfSellVolume3;
                    reportList.Last().mfSellVolume4 = jqbReportForTransNew.mfSellVolume4;
                    reportList.Last().mfSellVolume5 = jqbReportForTransNew.mfSellVolume5;
                    reportList.Last().mfBuyVolume1 = jqbReportForTransNew.mfBuyVolume1;
                    reportList.Last().mfBuyVolume2 = jqbReportForTransNew.mfBuyVolume2;
                    reportList.Last().mfBuyVolume3 = jqbReportForTransNew.mfBuyVolume3;
                    reportList.Last().mfBuyVolume4 = jqbReportForTransNew.mfBuyVolume4;
                    reportList.Last().mfBuyVolume5 = jqbReportForTransNew.mfBuyVolume5;
                }//以上这些均不对jqbReport赋值
            }
            return reportList;
        }

        /// <summary>
        /// track
        /// 传输包列表结合start字典，转换为report列表。应该是刷新行情时使用。
        /// </summary>
        /// <param name="jqbReportForTransNewList"></param>
        /// <param name="jqbReportStartDict"></param>
        public static List<ObrivexReport> JqbReportTransToReportList(List<JqbReportForTransNew> jqbReportForTransNewList, Dictionary<int, JqbReportNewestStart> jqbReportStartDict)
        {
            // Same merge as the overload above, but the baseline for name, open, last close, high
            // and low is a JqbReportNewestStart dictionary. The compiler picks the overload from
            // the dictionary's value type, and this dictionary is only read here.
            var reportList = new List<ObrivexReport>();
            foreach (JqbReportForTransNew jqbReportForTransNew in jqbReportForTransNewList)
            {
                int label = jqbReportForTransNew.mlabel;//此时才有label了
                if (jqbReportStartDict.ContainsKey(label))
                {
                    reportList.Add(new ObrivexReport());
                    reportList.Last().mlabel = jqbReportForTransNew.mlabel;//此时才有label了。
                    reportList.Last().mszName = jqbReportStartDict[label].mszName;
                    reportList.Last().mtime = jqbReportForTransNew.mtime;
                    reportList.Last().mfVolume = jqbReportForTransNew.mfVolume;
                    reportList.Last().mfAmount = jqbReportForTransNew.mfAmount;
                    reportList.Last().mfOpen = jqbReportStartDict[label].mfOpen;
                    reportList.Last().mfLastClose = jqbReportStartDict[label].mfLastClose;
                    //对比最高
                    reportList.Last().mfHigh = Math.Max(jqbReportStartDict[label].mfHigh, jqbReportForTransNew.mfNewPrice);
                    // Running low, with the same rule as the high; a start low of 0 yields a low
                    // of 0.
                    reportList.Last().mfLow = Math.Min(jqbReportStartDict[label].mfLow, jqbReportForTransNew.mfNewPrice);
                    reportList.Last().mfNewPrice = jqbReportForTransNew.mfNewPrice;
                    //买卖价格准备替换
                    reportList.Last().mfBuyPrice1 = jqbReportForTransNew.mfBuyPrice1;
                    reportList.Last().mfBuyPrice2 = jqbReportForTransNew.mfBuyPrice2;
                    reportList.Last().mfBuyPrice3 = jqbReportForTransNew.mfBuyPrice3;
                    reportList.Last().mfBuyPrice4 = jqbReportForTransNew.mfBuyPrice4;
                    reportList.Last().mfBuyPrice5 = jqbReportForTransNew.mfBuyPrice5;
                    reportList.Last().mfSellPrice1 = jqbReportForTransNew.mfSellPrice1;
                    reportList.Last().mfSellPrice2 = jqbReportForTransNew.mfSellPrice2;
                    reportList.Last().mfSellPrice3 = jqbReportForTransNew.mfSellPrice3;
                    reportList.Last().mfSellPrice4 = jqbReportForTransNew.mfSellPrice4;
                    reportList.Last().mfSellPrice5 = jqbReportForTransNew.mfSellPrice5;
                    reportList.Last().mfSellVolume1 = jqbReportForTransNew.mfSellVolume1;
                    reportList.Last().mfSellVolume2 = jqbReportForTransNew.mfSellVolume2;
                    reportList.Last().mfSellVolume3 = jqbReportForTransNew.mfSellVolume3;
                    reportList.Last().mfSellVolume4 = jqbReportForTransNew.mfSellVolume4;
                    reportList.Last().mfSellVolume5 = jqbReportForTransNew.mfSellVolume5;
                    reportList.Last().mfBuyVolume1 = jqbReportForTransNew.mfBuyVolume1;
                    reportList.Last().mfBuyVolume2 = jqbReportForTransNew.mfBuyVolume2;
                    reportList.Last().mfBuyVolume3 = jqbReportForTransNew.mfBuyVolume3;
                    reportList.Last().mfBuyVolume4 = jqbReportForTransNew.mfBuyVolume4;
                    reportList.Last().mfBuyVolume5 = jqbReportForTransNew.mfBuyVolume5;
                }
                else
                {
                    // Unknown label: the packet's price seeds open, high and low, and name and
                    // last close stay at ObrivexReport defaults, as in the first overload.
                    reportList.Add(new ObrivexReport());
                    reportList.Last().mlabel = jqbReportForTransNew.mlabel;//此时才有label了。
                    reportList.Last().mtime = jqbReportForTransNew.mtime;
                    reportList.Last().mfVolume = jqbReportForTransNew.mfVolume;
                    reportList.Last().mfAmount = jqbReportForTransNew.mfAmount;
                    reportList.Last().mfOpen = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfHigh = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfLow = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfNewPrice = jqbReportForTransNew.mfNewPrice;
                    reportList.Last().mfBuyPrice1 = jqbReportForTransNew.mfBuyPrice1;
                    reportList.Last().mfBuyPrice2 = jqbReportForTransNew.mfBuyPrice2;
                    reportList.Last().mfBuyPrice3 = jqbReportForTransNew.mfBuyPrice3;
                    reportList.Last().mfBuyPrice4 = jqbReportForTransNew.mfBuyPrice4;
                    reportList.Last().mfBuyPrice5 = jqbReportForTransNew.mfBuyPrice5;
                    reportList.Last().mfSellPrice1 = jqbReportForTransNew.mfSellPrice1;
                    reportList.Last().mfSellPrice2 = jqbReportForTransNew.mfSellPrice2;
                    reportList.Last().mfSellPrice3 = jqbReportForTransNew.mfSellPrice3;
                    reportList.Last().mfSellPrice4 = jqbReportForTransNew.mfSellPrice4;
                    reportList.Last().mfSellPrice5 = jqbReportForTransNew.mfSellPrice5;
                    reportList.Last().mfSellVolume1 = jqbReportForTransNew.mfSellVolume1;
                    reportList.Last().mfSellVolume2 = jqbReportForTransNew.mfSellVolume2;
                    reportList.Last().mfSellVolume3 = jqbReportForTransNew.mfSellVolume3;
                    reportList.Last().mfSellVolume4 = jqbReportForTransNew.mfSellVolume4;
                    reportList.Last().mfSellVolume5 = jqbReportForTransNew.mfSellVolume5;
                    reportList.Last().mfBuyVolume1 = jqbReportForTransNew.mfBuyVolume1;
                    reportList.Last().mfBuyVolume2 = jqbReportForTransNew.mfBuyVolume2;
                    reportList.Last().mfBuyVolume3 = jqbReportForTransNew.mfBuyVolume3;
                    reportList.Last().mfBuyVolume4 = jqbReportForTransNew.mfBuyVolume4;
                    reportList.Last().mfBuyVolume5 = jqbReportForTransNew.mfBuyVolume5;
                }
            }
            return reportList;
        }

        /// <summary>
        /// 用report list 更新start字典，原来有的就替换，原来没有的不处理
        /// </summary>
        /// <param name="jqbReportList"></param>
        /// <param name="jqbReportStartDict"></param>
        public static void JqbReportListToGenxinStartDict(List<ObrivexReport> jqbReportList, ref Dictionary<int, JqbReportNewestStart> jqbReportStartDict)
        {
            // Only labels already in the start dictionary are replaced; reports for other labels
            // are skipped, so this never adds entries. If a label appears more than once in the
            // list, the last report for it wins.
            foreach (ObrivexReport jqbReport in jqbReportList)
            {
                if (jqbReportStartDict.ContainsKey(jqbReport.mlabel))
                {
                    // The whole entry is replaced by a fresh snapshot built from the report, so
                    // its high and low become the merged values that the next
                    // JqbReportTransToReportList call compares against.
                    jqbReportStartDict[jqbReport.mlabel] = StockReportConverter.JqbReportToNewestStart(jqbReport);
                }

            }
        }
        /// <summary>
        /// trans to report list
        /// </summary>
        /// <param name="bytesGet"></param>
        /// <param name="jqbReportStuctsAllNewestDictionary"></param>
        /// <returns></returns>
        public static List<ObrivexReport> JqbReportTransByteToReportList(byte[] bytesGet, Dictionary<int, ObrivexReport> jqbReportStuctsAllNewestDictionary)
        {

            //(1)把字节数组变成 struct
            List<JqbReportForTransNew> jqbReportForTranNewList = null;
            // Parsing is done entirely by JqbReportTransToBytesHelp; this method adds no checks of
            // its own on the bytes.
            jqbReportForTranNewList = JqbReportTransToBytesHelp.JqbReportTransListGetFromBytes(bytesGet);
            //(2)结合最新的字典 形成客户端list
            var jqbReportList = ClientMethodClass.StockReportConverter.JqbReportTransToReportList(jqbReportForTranNewList, jqbReportStuctsAllNewestDictionary);
            return jqbReportList;
        }
        /// <summary>
        /// 历史列表按时间转换为字典
        /// </summary>
        /// <param name="jqbHistoryList"></param>
        /// <returns></returns>
        public static Dictionary<uint, ObrivexHistory> JqbHistoryListToDict(List<ObrivexHistory> jqbHistoryList)
        {
            // Keys each bar by its mtime. For duplicate times the first bar in the list is kept
            // and later ones are dropped silently, the opposite of jqbReportForClientListToDict,
            // where the last record wins.
            var jqbHistoryDict = new Dictionary<uint, ObrivexHistory>();

            foreach (ObrivexHistory jqbHistory in jqbHistoryList)
            {
                if (!jqbHistoryDict.ContainsKey(jqbHistory.mtime))
                {
                    jqbHistoryDict.Add(jqbHistory.mtime, jqbHistory);
                }//否则就不要处理啦。
            }
            return jqbHistoryDict;
        }
        /// <summary>
        /// Builds the same time-keyed dictionary as JqbHistoryListToDict, first occurrence winning,
        /// but also drops bars whose mtime lies outside a fixed open range.
        /// </summary>
        public static Dictionary<uint, ObrivexHistory> JqbHistoryListDataCheck(List<ObrivexHistory> jqbHistoryList)
        {
            // uint.MaxValue is 4294967295, so the upper bound is 4294362495, and kept times
            // satisfy 604800 < mtime < 4294362495. For example 604800 is rejected and 604801 is
            // kept.
            uint maxTime = uint.MaxValue - 604800;

            var jqbHistoryDict = new Dictionary<uint, ObrivexHistory>();

            foreach (ObrivexHistory jqbHistory in jqbHistoryList)
            {
                if (!jqbHistoryDict.ContainsKey(jqbHistory.mtime)
                    && jqbHistory.mtime > 604800
                    && jqbHistory.mtime < maxTime)//过滤掉重复的、过小的和过大的时间。
                {
                    jqbHistoryDict.Add(jqbHistory.mtime, jqbHistory);
                }
            }
            return jqbHistoryDict;
        }

        /// <summary>
        /// 把内层字典转换为列表。
        /// </summary>
        /// <param name="jqbHistoryDayOneDictForGuPiao"></param>
        /// <returns></returns>
        public static Dictionary<int, List<ObrivexHistory>> JqbHistoryDayOneDictNewToOld(Dictionary<int, Dictionary<uint, ObrivexHistory>> jqbHistoryDayOneDictForGuPiao)
        {
            // One output list per outer key; outer keys are already unique, so Add cannot throw.
            // An empty inner dictionary gives an empty list.
            var jqbHistoryDayOneDictForJiaoBenTai = new Dictionary<int, List<ObrivexHistory>>();
            foreach (var v in jqbHistoryDayOneDictForGuPiao)
            {
                jqbHistoryDayOneDictForJiaoBenTai.Add(v.Key, new List<ObrivexHistory>());
                // Bars are appended in the inner dictionary's enumeration order, not sorted by
                // time, so callers that need chronological order must sort the list.
                foreach (var v1 in v.Value)
                {
                    jqbHistoryDayOneDictForJiaoBenTai[v.Key].Add(v1.Value);
                }
            }
            return jqbHistoryDayOneDictForJiaoBenTai;
        }
        /// <summary>
        /// 历史列表转换为客户端列表
        /// </summary>
        /// <param name="jqbHistoryList"></param>
        /// <returns></returns>
        public static List<ObrivexReportForClientDict> JqbHistoryListToReportListForIb(List<ObrivexHistory> jqbHistoryList)
        {
            // Reduces each bar to time, close, volume and amount, in input order; open, high and
            // low are dropped.
            List<ObrivexReportForClientDict> jqbListToDraw = new List<ObrivexReportForClientDict>();
            foreach (ObrivexHistory jqbHistory in jqbHistoryList)
            {
                {
                    var jqbRace = new ObrivexReportForClientDict();
                    jqbRace.mtime = jqbHistory.mtime;
                    // The bar's close goes into mfNewPrice, the same field
                    // JqbReportForTransNewListToReportClientList fills from a packet's live price,
                    // so both kinds of record share one shape.
                    jqbRace.mfNewPrice = jqbHistory.mfClose;
                    jqbRace.mfVolume = jqbHistory.mfVolume;
                    jqbRace.mfAmount = jqbHistory.mfAmount;
                    jqbListToDraw.Add(jqbRace);
                }
            }
            return jqbListToDraw;
        }
        /// <summary>
        /// 客户端列表按时间转换为字典，相同时间的以后来的为准
        /// </summary>
        /// <param name="jqbReportList"></param>
        /// <returns></returns>
        public static Dictionary<uint, ObrivexReportForClientDict> jqbReportForClientListToDict(List<ObrivexReportForClientDict> jqbReportList)
        {
            var jqbReportListTransDict = new Dictionary<uint, ObrivexReportForClientDict>();
            foreach (var jqbReport in jqbReportList)
            {
                // Indexer assignment instead of Add means a duplicate time never throws; each
                // later record simply overwrites the earlier one.
                jqbReportListTransDict[jqbReport.mtime] = jqbReport;
            }
            return jqbReportListTransDict;
        }
    }
}
