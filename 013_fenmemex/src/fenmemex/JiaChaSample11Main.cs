/*
 * Builds a price spread between two fixed labels, 820109 and 820105, from bars and report data
 * passed in as one positional object list. JqbJiaCha unboxes each slot by index and calls
 * JqbJiaChaGet. It returns the close list with the aligned second-label closes and a debug string,
 * or an empty list and the exception text if anything throws. JqbJiaChaGet puts the main bars and
 * the labelFu bars into dictionaries looked up by timeList values, merging an earlier day when the
 * chart starts before today's labelFu data. It then walks timeList to produce one spread per time,
 * and JiaChaSample12Trade calls it directly.
 */
using SolbeTix;
using EldeLio;
using ObrivexOrder;
using System;
using System.Collections.Generic;
using System.Linq;

namespace fenmemex
{
    public class JiaChaSample11Main
    {
        /// <summary>
        /// Slot order is fixed: 0 label, 1 closes, 2 times, 3 main bars, 4 and 5 today and earlier
        /// one-minute bars per label, 6 and 7 today and earlier report data, 8 period, 9 buy/sell
        /// data, 10 order-book data, 11 account data. Each slot is unboxed or cast, so a slot of
        /// another type throws and lands in the catch.
        /// </summary>
        public List<object> JqbJiaCha(List<object> listObjectIn)
        {
            List<object> listObjectOut = new List<object>();
            try
            {
                int label = (int)listObjectIn[0];

                //收盘价
                List<float> closeList = (List<float>)listObjectIn[1];
                //时间 time无数据则返回0
                List<uint> timeList = (List<uint>)listObjectIn[2];
                //品种的一分钟数据list
                List<ObrivexHistory> jqbHistoryList = (List<ObrivexHistory>)listObjectIn[3];

                //dict<label,当日及时数据>
                Dictionary<int, List<ObrivexHistory>> jqbHistoryMinuteOneTodayDict = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[4];
                //dict<label,当日之前分钟数据>
                Dictionary<int, List<ObrivexHistory>> jqbHistoryMinuteOneBeforeTodayDict = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[5];

                //report分段数据
                Dictionary<int, List<ObrivexReportForClientDict>> jqbReportForClientTodayDict = (Dictionary<int, List<ObrivexReportForClientDict>>)listObjectIn[6];
                Dictionary<long, List<ObrivexReportForClientDict>> jqbReportForClientBeforeTodayDict = (Dictionary<long, List<ObrivexReportForClientDict>>)listObjectIn[7];

                //周期
                UInt32 zhouQi = (UInt32)listObjectIn[8];

                Dictionary<int, ObrivexBuySellClass> jqbBuySellDict = (Dictionary<int, ObrivexBuySellClass>)listObjectIn[9];
                Dictionary<int, BrineDorPanKou> brineDorPanKouDict = (Dictionary<int, BrineDorPanKou>)listObjectIn[10];
                ObrivexCtpZhangHaoClass jqbCtpZhangHaoClass = (ObrivexCtpZhangHaoClass)listObjectIn[11];


                CtpAccount ctpAccount = jqbCtpZhangHaoClass.CtpAccount;
                List<CtpCangDan> ctpCangdanList = jqbCtpZhangHaoClass.CtpCangdanList;
                List<CtpOrder> ctpOrderList = jqbCtpZhangHaoClass.CtpOrderList;
                List<CtpTrade> ctpTradeList = jqbCtpZhangHaoClass.CtpTradeList;




                //以下开始处理
                #region 以下开始处理

                List<float> jiaChaList = new List<float>();

                int labelMail = 820109;
                int labelFu = 820105;

                string debugStringNew = "ok";
                List<float> closeListFu = new List<float>();
                // jiaChaList and closeListFu start empty; JqbJiaChaGet appends to both and may
                // overwrite debugStringNew.
                JqbJiaChaGet(closeList, timeList, jqbHistoryList, jqbHistoryMinuteOneTodayDict, jqbHistoryMinuteOneBeforeTodayDict,
                    jqbReportForClientTodayDict, jqbReportForClientBeforeTodayDict,
                    jiaChaList, labelMail, labelFu, ref debugStringNew, ref closeListFu, zhouQi);

                List<float> jqbPanduanDataList = new List<float>();
                // One entry per time, seeded with the period. Slots 2 to 4 are overwritten next,
                // which needs at least five times (four when there are no orders); with fewer, the
                // indexer throws and the catch result is returned.
                for (int i = 0; i < timeList.Count; i++)
                {
                    jqbPanduanDataList.Add((float)zhouQi);
                }

                jqbPanduanDataList[2] = ctpCangdanList.Count;
                jqbPanduanDataList[3] = ctpOrderList.Count;
                if (ctpOrderList.Count > 0)
                {
                    jqbPanduanDataList[4] = (float)ctpOrderList.Last().LimitPrice;
                }




                //返回数据
                List<List<float>> jqbFloatReturnList = new List<List<float>>();
                jqbFloatReturnList.Add(closeList);//0 原收盘价
                jqbFloatReturnList.Add(closeListFu);//1 补齐写长度 关键是时间数组 并且作为详细数据 备查使用

                // Slot 0 holds the two float lists and slot 1 the debug string. The catch keeps
                // the same two-slot shape, with an empty list and the exception text.
                listObjectOut.Add(jqbFloatReturnList);
                listObjectOut.Add(debugStringNew);




                #endregion 以下开始处理


                return listObjectOut;
            }
            catch (Exception e)
            {

                listObjectOut.Add(new List<List<float>>());
                listObjectOut.Add(e.ToString());
                return listObjectOut;
            }

        }

        /// <summary>
        /// Appends to jiaCha one spread, main close minus labelFu close, for every entry of
        /// timeList. Appends to closeListFu the labelFu close for each time where the main list has
        /// a bar. jiaCha should start empty, because the first-value case is detected by
        /// jiaCha.Count &lt; 1.
        /// </summary>
        public static void JqbJiaChaGet(List<float> closeList, List<uint> timeList, List<ObrivexHistory> jqbHistoryList,
            Dictionary<int, List<ObrivexHistory>> jqbHistoryMinuteOneTodayDict, Dictionary<int, List<ObrivexHistory>> jqbHistoryMinuteOneBeforeTodayDict,
            Dictionary<int, List<ObrivexReportForClientDict>> jqbReportForClientTodayDict, Dictionary<long, List<ObrivexReportForClientDict>> jqbReportForClientBeforeTodayDict,
            List<float> jiaCha,
            int labelMail, int labelFu, ref string debugStringOut, ref List<float> closeListFu, UInt32 zhouQi)
        {
            // This is the jqbHistoryList passed in, whose dictionary below supplies the main
            // close; the labelFu bars live in jqbHistoryDictFu.
            List<ObrivexHistory> jqbHistoryListFu = jqbHistoryList;
            // If no source below fills it, every spread comes out 0: the first is 0 and later ones
            // repeat it.
            Dictionary<UInt32, ObrivexHistory> jqbHistoryDictFu = new Dictionary<UInt32, ObrivexHistory>();

            // A zhouQi of 60 or more reads today's one-minute bars; smaller values convert today's
            // report data into zhouQi bars.
            if (zhouQi > 59)
            {
                if (jqbHistoryMinuteOneTodayDict.ContainsKey(labelFu))
                {
                    jqbHistoryDictFu = ObrivexConvert.ObrivexHistoryListToDict(jqbHistoryMinuteOneTodayDict[labelFu]);
                }
                else
                {
                    debugStringOut = "分钟数据未包含 付品种" + labelFu + " dict count=" + jqbHistoryMinuteOneTodayDict.Count;
                }

            }
            else
            {
                if (jqbReportForClientTodayDict.ContainsKey(labelFu))
                {
                    jqbHistoryDictFu = ObrivexConvert.ObrivexHistoryListToDict(ObrivexZhouQiConvertHelp.ObrivexReportDateToHistoryList(jqbReportForClientTodayDict[labelFu], labelFu, (int)zhouQi));
                }
                else
                {
                    debugStringOut = "分钟数据未包含 付品种" + labelFu + " dict count=" + jqbHistoryMinuteOneTodayDict.Count;
                }

            }


            //dict
            Dictionary<UInt32, ObrivexHistory> jqbHistoryDict = ObrivexConvert.ObrivexHistoryListToDict(jqbHistoryListFu);

            //开始时间
            // Without today's bars of the second contract there is no day to compare, so no
            // earlier days are merged.
            if (timeList.Count > 0 && jqbHistoryMinuteOneTodayDict.ContainsKey(labelFu) && jqbHistoryMinuteOneTodayDict[labelFu].Count > 0)
            {
                UInt32 startTimeFu = ObrivexConvert.GetTimeDayStartTime(timeList.First());
                // Replaces any missing-key message set above, so debugStringOut keeps only the
                // last message written.
                debugStringOut = startTimeFu.ToString() + " " + ObrivexConvert.GetTimeDayStartTime(jqbHistoryMinuteOneTodayDict[labelFu].First().mtime);

                // Different day starts mean timeList begins before the labelFu data for today, so
                // an earlier day's bars are added to cover those times.
                if (startTimeFu != ObrivexConvert.GetTimeDayStartTime(jqbHistoryMinuteOneTodayDict[labelFu].First().mtime))
                {
                    //根据周期确认
                    if (zhouQi > 59)
                    {
                        // The earlier list comes first, then today's bars, and the joined list is
                        // converted to zhouQi bars that replace the dictionary built above.
                        List<ObrivexHistory> jqbHistoryListFuTemp = jqbHistoryMinuteOneBeforeTodayDict.ContainsKey(labelFu) ? new List<ObrivexHistory>(jqbHistoryMinuteOneBeforeTodayDict[labelFu]) : new List<ObrivexHistory>();
                        // A copy, so the list stored in the before-today dictionary stays as given.
                        jqbHistoryListFuTemp.AddRange(jqbHistoryMinuteOneTodayDict[labelFu]);
                        jqbHistoryDictFu = ObrivexConvert.ObrivexHistoryListToDict(ObrivexZhouQiConvertHelp.ObrivexHistoryMinOneToMulForClient(jqbHistoryListFuTemp, labelFu, (int)zhouQi));
                    }
                    else
                    {
                        // The key comes from ObrivexConvert.GetLabelTime on labelFu and the
                        // chart's first day start, so only that one key's data is added.
                        long labelTime = ObrivexConvert.GetLabelTime(labelFu, startTimeFu);
                        if (jqbReportForClientBeforeTodayDict.ContainsKey(labelTime))
                        {
                            foreach (ObrivexHistory barFu in ObrivexZhouQiConvertHelp.ObrivexReportDateToHistoryList(jqbReportForClientBeforeTodayDict[labelTime], labelFu, (int)zhouQi))
                                jqbHistoryDictFu[barFu.mtime] = barFu;
                        }
                        else
                        {
                            debugStringOut = "历史及时数据未包含 付品种" + labelTime + " dict count=" + jqbReportForClientBeforeTodayDict.Count;
                            if (jqbReportForClientBeforeTodayDict.Count > 0)
                            {
                                foreach (var keyvalue in jqbReportForClientBeforeTodayDict)
                                {
                                    debugStringOut += " key=" + keyvalue.Key;
                                }
                            }

                        }

                    }


                }
            }



            //此处计算价差数据
            float closePreFu = 0;

            for (int i = 0; i < timeList.Count; i++)
            {
                UInt32 time = timeList[i];
                // Every branch adds exactly one jiaCha entry per time. closeListFu only grows when
                // the main dictionary has a bar at that time.
                if (jqbHistoryDict.ContainsKey(time))
                {
                    if (jiaCha.Count < 1)
                    {
                        if (jqbHistoryDictFu.ContainsKey(time))
                        {
                            // Example: main close 3850 and labelFu close 3866 give a spread of
                            // -16.
                            jiaCha.Add(jqbHistoryDict[time].mfClose - jqbHistoryDictFu[time].mfClose);
                            closePreFu = jqbHistoryDictFu[time].mfClose;
                            closeListFu.Add(jqbHistoryDictFu[time].mfClose);
                        }
                        else
                        {
                            // With no labelFu bar for the first value, the spread is 0 and the
                            // main close stands in as the labelFu close.
                            jiaCha.Add(0);
                            closePreFu = jqbHistoryDict[time].mfClose;
                            closeListFu.Add(jqbHistoryDict[time].mfClose);
                        }
                    }
                    else
                    {
                        if (jqbHistoryDictFu.ContainsKey(time))
                        {
                            jiaCha.Add(jqbHistoryDict[time].mfClose - jqbHistoryDictFu[time].mfClose);
                            closePreFu = jqbHistoryDictFu[time].mfClose;
                            closeListFu.Add(jqbHistoryDictFu[time].mfClose);
                        }
                        else
                        {
                            // A missing labelFu bar repeats the previous spread and the previous
                            // labelFu close, filling gaps forward.
                            jiaCha.Add(jiaCha.Last());
                            closeListFu.Add(closeListFu.Last());
                        }

                    }
                }
                else
                {
                    // With no main bar the spread is 0 and closeListFu gets nothing, so that list
                    // can end shorter than timeList.
                    jiaCha.Add(0);
                    if (closeList.Count > 0)
                    {
                        closePreFu = closeList[i];
                    }
                    else
                    {
                        closePreFu = 0;
                    }
                }
            }

        }

    }
}
