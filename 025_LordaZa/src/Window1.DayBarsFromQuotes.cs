/*
 * Folds live per-instrument quotes into day bars, for each instrument listed in the watch
 * dictionary, and keeps one time-keyed dictionary of bars per instrument. One public overload
 * turns ObrivexReport quotes into ObrivexHistory bars, and the other turns ObrivexQiHuo quotes
 * into ObrivexQiHuoDayClass bars. Each overload walks the watch list and skips instruments that
 * have no quote or whose open price is not above the tolerance. On an instrument's first quote it
 * creates that instrument's dictionary, and it adds an entry whenever the quote time is newer than
 * the last bar. It then hands the quote to a matching private writer. A separate helper appends a
 * single-price bar to a list, and every exception is caught and shown in a message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolbeTix;
using ObrivexQiHuoClass;
using MyLovePingZhongClass;

/////////////////////////////////////////////////////////////////////////
///LordaZa是二代金钱豹看盘软件客户端
///具体的看盘都在这里面实现
/////////////////////////////////////////////////////////////////////////

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1
    {
        /// <summary>
        /// These notification and send methods have empty bodies, so calling any of them changes no
        /// state in this window.
        /// </summary>
        public void Notify()
        {

        }
        public void NotifySZ(int i)
        {

        }
        public void SendJqbStruct(PublisherServiceReference1.JqbReport jqbReport)
        {

        }

        public void SendJqbLabelNameDictNewest(Dictionary<int, string> jqbLabelNameDictNewest)
        {

        }

        public void SendJqbBanKuaiFeiLeiDict(Dictionary<string, PublisherServiceReference1.MyCollectionOfint> jqbBanKuaiFeiLeiDict)
        {

        }

        public void SendJqbBanKuaiFenLeiDictOfDict(Dictionary<string, PublisherServiceReference1.MyCollectionOfArrayOfKeyValueOfstringMyCollectionOfintE82P8ouD> jqbBanKuaiFenLeiDictOfDict)
        {

        }

        public void SendJqbCaiWuShuJu(PublisherServiceReference1.MyCollectionOfMyCollectionOfstring jqbCaiWuOfMyCollection)
        {

        }

        /// <summary>
        /// 二代接收的报价表是QiHuo，但是一代接收的报价表是JqbReport
        /// </summary>
        /// <param name="jqbHistoryZhouQiDataDictOfList"></param>
        /// <param name="jqbQihuo"></param>
        /// <param name="label"></param>
        /// <param name="jqbZhouQiDateCreateHelpDictOfList"></param>
        /// <param name="neiPanBool">如果采用内盘的交易总量统计，则neiPanBool为true。</param>
        private static void JqbHistoryZhouQiDateDictOfListAddNewJqbHistory(Dictionary<int, List<ObrivexHistory>> jqbHistoryZhouQiDataDictOfList, ObrivexQiHuo jqbQihuo, int label, Dictionary<int, ObrivexFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList, bool neiPanBool)
        {
            try
            {
                // A blank bar is appended first and then filled through Last(), so each field
                // lands on the bar just added. A missing label throws KeyNotFoundException, which
                // the catch below reports.
                jqbHistoryZhouQiDataDictOfList[label].Add(new ObrivexHistory());
                jqbHistoryZhouQiDataDictOfList[label].Last().mtime = Convert.ToUInt32(jqbQihuo.mtime);
                jqbHistoryZhouQiDataDictOfList[label].Last().mfAmount = (float)jqbQihuo.settlePrice;
                jqbHistoryZhouQiDataDictOfList[label].Last().mfClose = (float)jqbQihuo.mfNewPrice;
                jqbHistoryZhouQiDataDictOfList[label].Last().mfHigh = (float)jqbQihuo.mfNewPrice;
                jqbHistoryZhouQiDataDictOfList[label].Last().mfLow = (float)jqbQihuo.mfNewPrice;
                jqbHistoryZhouQiDataDictOfList[label].Last().mfOpen = (float)jqbQihuo.mfNewPrice;
                // Open, high, low and close all start at the newest price, so the new bar is flat
                // until something else widens it.
                if (neiPanBool == true)
                {
                    jqbHistoryZhouQiDataDictOfList[label].Last().mfVolume = (float)jqbQihuo.mfVolume;
                }
                else
                {
                    // The Count check runs after the append, so it counts the new bar too. With an
                    // empty list the count becomes 1 and the bar takes the quote's volume. With
                    // three bars already stored the count becomes 4 and the volume is set to 0.
                    if (jqbHistoryZhouQiDataDictOfList[label].Count() > 1)
                    {
                        jqbHistoryZhouQiDataDictOfList[label].Last().mfVolume = 0;
                    }
                    else
                    {
                        jqbHistoryZhouQiDataDictOfList[label].Last().mfVolume = (float)jqbQihuo.mfVolume;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so callers carry on with whatever
                // part of the bar was already written.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 定时运行Jqb对数据的统计，将JqbReport的实时数据转换为旧的ObrivexHistory（周期：交易日）的数据
        /// </summary>
        /// <param name="jqbReportDict"></param>
        /// <param name="myLovePingZhongDict"></param>
        /// <param name="jqbHistoryDayOneDict"></param>
        /// <param name="nSecondsPerOneDayZhouQi"></param>
        /// <param name="jqbYunXuWuCha"></param>
        public static void JqbJqbReportDateToOneDayZhouQiDateForClient(Dictionary<int, ObrivexReport> jqbReportDict, Dictionary<int, MyLovePingZhong> myLovePingZhongDict, Dictionary<int, Dictionary<uint, ObrivexHistory>> jqbHistoryDayOneDict, int nSecondsPerOneDayZhouQi, float jqbYunXuWuCha)
        {
            try
            {
                // Only instruments in the watch dictionary are converted, and a quote for an
                // instrument outside it is ignored.
                foreach (var myLovePingZhongDictKeyValue in myLovePingZhongDict)
                {
                    if (jqbReportDict.ContainsKey(myLovePingZhongDictKeyValue.Key) == true)
                    {
                        int myLovePingZhongDictKeyIndex = myLovePingZhongDictKeyValue.Key;
                        ObrivexReport tmpjqbReport = jqbReportDict[myLovePingZhongDictKeyIndex];

                        // Quotes whose open price is not above the tolerance are skipped. For
                        // example, an open of 0 with a tolerance of 0.001 fails this test, and no
                        // bar is created or changed.
                        if (tmpjqbReport.mfOpen > jqbYunXuWuCha)
                        {
                            // First sighting of an instrument: its bar dictionary is created with
                            // one empty bar keyed by the quote time, and the writer then fills
                            // that bar.
                            if (!jqbHistoryDayOneDict.ContainsKey(myLovePingZhongDictKeyIndex))
                            {
                                jqbHistoryDayOneDict.Add(myLovePingZhongDictKeyIndex, new Dictionary<uint, ObrivexHistory>());
                                jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Add(Convert.ToUInt32(tmpjqbReport.mtime), new ObrivexHistory());
                                JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                            }
                            else if (jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Count() > 0)
                            {
                                // A quote later than the last bar's time starts a new bar under
                                // its own time. The ContainsKey test keeps Add from throwing when
                                // that key already exists. The writer then fills whichever bar is
                                // enumerated last.
                                if (Convert.ToUInt32(tmpjqbReport.mtime) > Convert.ToUInt32(jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Values.Last().mtime))
                                {
                                    if (!(jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].ContainsKey(Convert.ToUInt32(tmpjqbReport.mtime))))
                                    {
                                        jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Add(Convert.ToUInt32(tmpjqbReport.mtime), new ObrivexHistory());
                                    }
                                    JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                                }
                                else
                                {
                                    // A quote at or before the last bar's time adds no entry, and
                                    // the writer overwrites the last bar with it, including that
                                    // bar's mtime.
                                    JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                                }
                            }
                            else
                            {
                                // The instrument's dictionary exists but is empty, so a bar is
                                // added under the quote time before the writer runs.
                                if (!(jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].ContainsKey(Convert.ToUInt32(tmpjqbReport.mtime))))
                                {
                                    jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Add(Convert.ToUInt32(tmpjqbReport.mtime), new ObrivexHistory());
                                }
                                JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Copies the quote's time, amount, prices and volume onto the bar enumerated last in the
        /// instrument's dictionary, replacing all of that bar's fields. It does not look up the bar
        /// by the quote's time.
        /// </summary>
        private static void JqbReportToJqbHistoryOneDayLastMethod(Dictionary<int, Dictionary<uint, ObrivexHistory>> jqbHistoryDayOneDict, ObrivexReport jqbReport, int label)
        {
            try
            {
                // Because mtime is rewritten from the quote, a bar's mtime can differ from the key
                // it is stored under after an older quote arrives.
                jqbHistoryDayOneDict[label].Values.Last().mtime = Convert.ToUInt32(jqbReport.mtime);
                jqbHistoryDayOneDict[label].Values.Last().mfAmount = (float)jqbReport.mfAmount;
                jqbHistoryDayOneDict[label].Values.Last().mfClose = (float)jqbReport.mfNewPrice;
                jqbHistoryDayOneDict[label].Values.Last().mfHigh = (float)jqbReport.mfHigh;
                jqbHistoryDayOneDict[label].Values.Last().mfLow = (float)jqbReport.mfLow;
                jqbHistoryDayOneDict[label].Values.Last().mfOpen = (float)jqbReport.mfOpen;
                jqbHistoryDayOneDict[label].Values.Last().mfVolume = (float)jqbReport.mfVolume;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        /// <summary>
        /// 定时运行Jqb对数据的统计，将ObrivexQiHuo的实时数据转换为ObrivexQiHuoDayClass（周期：交易日）的数据
        /// </summary>
        /// <param name="jqbReportDict"></param>
        /// <param name="myLovePingZhongDict"></param>
        /// <param name="jqbHistoryDayOneDict"></param>
        /// <param name="nSecondsPerOneDayZhouQi"></param>
        /// <param name="jqbYunXuWuCha"></param>
        public static void JqbJqbReportDateToOneDayZhouQiDateForClient(Dictionary<int, ObrivexQiHuo> jqbReportDict, Dictionary<int, MyLovePingZhong> myLovePingZhongDict, Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> jqbHistoryDayOneDict, int nSecondsPerOneDayZhouQi, float jqbYunXuWuCha)
        {
            try
            {
                // This overload follows the same path as the one above, but it builds
                // ObrivexQiHuoDayClass bars and uses the writer that stores bars by key.
                foreach (var myLovePingZhongDictKeyValue in myLovePingZhongDict)
                {
                    if (jqbReportDict.ContainsKey(myLovePingZhongDictKeyValue.Key) == true)
                    {
                        int myLovePingZhongDictKeyIndex = myLovePingZhongDictKeyValue.Key;
                        ObrivexQiHuo tmpjqbReport = jqbReportDict[myLovePingZhongDictKeyIndex];

                        if (tmpjqbReport.mfOpen > jqbYunXuWuCha)
                        {
                            if (!jqbHistoryDayOneDict.ContainsKey(myLovePingZhongDictKeyIndex))
                            {
                                jqbHistoryDayOneDict.Add(myLovePingZhongDictKeyIndex, new Dictionary<uint, ObrivexQiHuoDayClass>());
                                jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Add(Convert.ToUInt32(tmpjqbReport.mtime), new ObrivexQiHuoDayClass());
                                JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                            }
                            else if (jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Count() > 0)
                            {
                                // Here too, only a quote newer than the last bar's mtime adds a
                                // new key. Otherwise the quote goes straight to the writer.
                                if (Convert.ToUInt32(tmpjqbReport.mtime) > Convert.ToUInt32(jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Values.Last().mtime))
                                {
                                    if (!(jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].ContainsKey(Convert.ToUInt32(tmpjqbReport.mtime))))
                                    {
                                        jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Add(Convert.ToUInt32(tmpjqbReport.mtime), new ObrivexQiHuoDayClass());
                                    }
                                    JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                                }
                                else
                                {
                                    // This writer assigns through the indexer by the quote's time,
                                    // so an older quote either replaces the bar with that time or
                                    // adds a new key. It never edits the last bar.
                                    JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                                }
                            }
                            else
                            {
                                if (!(jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].ContainsKey(Convert.ToUInt32(tmpjqbReport.mtime))))
                                {
                                    jqbHistoryDayOneDict[myLovePingZhongDictKeyIndex].Add(Convert.ToUInt32(tmpjqbReport.mtime), new ObrivexQiHuoDayClass());
                                }
                                JqbReportToJqbHistoryOneDayLastMethod(jqbHistoryDayOneDict, tmpjqbReport, myLovePingZhongDictKeyIndex);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Stores a freshly built ObrivexQiHuoDayClass made from the quote under the quote's time.
        /// The bar object is replaced rather than updated field by field.
        /// </summary>
        private static void JqbReportToJqbHistoryOneDayLastMethod(Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> jqbHistoryDayOneDict, ObrivexQiHuo jqbReport, int label)
        {
            try
            {
                // The indexer assignment adds the key if it is absent and replaces the value if it
                // is present, so this line never throws on a duplicate time.
                jqbHistoryDayOneDict[label][Convert.ToUInt32(jqbReport.mtime)] = new ObrivexQiHuoDayClass(jqbReport);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
