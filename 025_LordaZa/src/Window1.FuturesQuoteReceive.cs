/*
 * Receives futures quotes, drops stale ones and runs each batch through one pipeline while holding
 * a shared lock. JqbCtpRecMarketData keeps a single quote only if its contract is already known
 * and the quote is newer than the stored one. It then passes the quote to
 * JqbQihuoRecevedDataMainMethod, which removes duplicate labels and updates the newest quotes,
 * favourites, one-minute and daily periods and the trading sessions, all under jqbLockForRecData.
 * Stop-loss checks and the UI refresh, which is posted through m_Context, run after the lock is
 * released. Two helpers rebuild full quotes from compact transfer records and turn daily history
 * into multi-day periods.
 */
using SolbeTix;
using ZendeVo;
using GalleRix;
using ObrivexQiHuoClass;
using LorvaRia;
using SelvoLin;
using MyLovePingZhongClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace LordaZa
{
    #region  Class
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        IbLoginSer4.IMySubscriptionServiceCallback
        , Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback
    {
        /// <summary>
        /// 60 × 60 × 24 = 86400 seconds. It is passed as the period length to the daily period
        /// builder.
        /// </summary>
        public const int nSecondsPerOneDay = (int)(60m * 60m * 24m);
        /// <summary>
        /// Tolerance that is passed to both the one-minute and the daily period builders.
        /// </summary>
        public const float jqbYunXuWuCha = 0.0001f;

        /// <summary>
        /// 以label作为标识的存储最新数据的字典
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, ObrivexQiHuo> jqbQihuoAllNewestDict = new Dictionary<int, ObrivexQiHuo>();

        /// <summary>
        /// 创建一分钟周期价格的Help器
        /// </summary>
        public Dictionary<int, ObrivexFenZhongDateCreateHelpClass> jqbMinuteOnePriceTmpDictOfList = null;
        /// <summary>
        /// 不包含今天的一分钟周期历史
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<SolbeTix.ObrivexHistory>> jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday = new Dictionary<int, List<ObrivexHistory>>();
        /// <summary>
        /// 以时间戳为key的每天时间戳对应十点时历史数据的dict
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, Dictionary<UInt32, ObrivexHistory>> jqbHistoryDayOneDictForGuPiao = new Dictionary<int, Dictionary<UInt32, ObrivexHistory>>();
        /// <summary>
        /// 以时间戳为key的每天时间戳对应中断时历史数据的dict
        /// </summary>
        public static System.Collections.Generic.Dictionary<int, Dictionary<UInt32, ObrivexQiHuoDayClass>> jqbHistoryDayOneDictForQihuo = new Dictionary<int, Dictionary<UInt32, ObrivexQiHuoDayClass>>();
        /// <summary>
        /// The UI refresh is posted to this context. If it is null, Post throws, the catch prints
        /// the message and that batch gets no refresh.
        /// </summary>
        public static SynchronizationContext m_Context;

        /// <summary>
        /// 自己喜爱品种的集合字典
        /// </summary>
        public static Dictionary<int, MyLovePingZhong> myLovePingZhongDict = new Dictionary<int, MyLovePingZhong>();

        /// <summary>
        /// Compared with a stored quote's mtime. A stored quote older than this value lets any
        /// volume through the filter in JqbCtpRecMarketData.
        /// </summary>
        public static uint jqbTimeTodayStart = 0;

        /// <summary>
        /// Guards the shared dictionaries during the dedupe, merge and period-building steps of the
        /// receive path.
        /// </summary>
        public static object jqbLockForRecData = new object();

        /// <summary>
        /// Entry point for one quote. It filters the quote against the newest-quote dictionary,
        /// then sends it on as a batch of one.
        /// </summary>
        public void JqbCtpRecMarketData(ObrivexQiHuo jqbQiHuo, string tongDaoName)
        {
            try
            {
                var jqbQihuoList = new List<ObrivexQiHuo>();

                jqbQihuoList.Add(jqbQiHuo);

                var jqbQihuoListForCtp = jqbQihuoList;


                // lockTaken tells the finally block whether Monitor.Enter actually got the lock,
                // so Exit is never called on a lock this thread doesn't hold.
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(jqbLockForRecData, ref lockTaken);

                    // A label that is not in the newest-quote dictionary is dropped, so only
                    // contracts that are already known are processed.
                    if (!jqbQihuoAllNewestDict.ContainsKey(jqbQiHuo.mlabel))
                    {
                        return;
                    }
                    else if (jqbQiHuo.mfVolume <= jqbQihuoAllNewestDict[jqbQiHuo.mlabel].mfVolume
                        && jqbQihuoAllNewestDict[jqbQiHuo.mlabel].mtime >= Window1.jqbTimeTodayStart)
                    {
                        // The quote is dropped as a repeat when its cumulative volume hasn't grown
                        // and the stored quote is from today. For example, a stored 1200 and an
                        // incoming 1200 is dropped, while 1250 passes. If the stored quote
                        // predates jqbTimeTodayStart, a new day's smaller volume still passes.
                        return;
                    }
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(jqbLockForRecData);
                }

                // Called after the lock has been released. The main method takes the same lock
                // again for its own steps.
                this.JqbQihuoRecevedDataMainMethod(jqbQihuoListForCtp, tongDaoName);
            }
            catch (Exception ex)
            {
                // Errors are only printed, so a failing quote is lost silently.
                System.Console.WriteLine(ex.Message);
            }


        }

        /// <summary>
        /// 收到期货价格后，统一在这处理
        /// </summary>
        /// <param name="jqbQihuoList"></param>
        /// <param name="tongDaoName"></param>
        internal void JqbQihuoRecevedDataMainMethod(List<ObrivexQiHuo> jqbQihuoList, string tongDaoName)
        {

            try
            {
                var jqbQihuoDict = new Dictionary<int, ObrivexQiHuo>();

                bool lockTaken = false;
                try
                {
                    Monitor.Enter(jqbLockForRecData, ref lockTaken);

                    // Removes duplicate labels so that each contract is processed once, keeping
                    // its highest-volume quote.
                    jqbQihuoDict = JqbQihuoListToDict(jqbQihuoList);

                    // Each contract's traded volume since its last quote (现手), as the stock path does.
                    this.JqbXianShouJiShan(jqbQihuoDict.Values.ToList());

                    // The batch is merged into the newest-quote dictionary, one entry per contract.
                    JqbQihuoAllNewestDictGenXin(jqbQihuoDict.Values.ToList());

                    // Refreshes the favourites' report entries from this batch.
                    this.JqbLovePinZhongReportDictGengxin(jqbQihuoDict);

                    // Builds one-minute (60-second) periods from the batch.
                    JqbQihuoDictToZhouQiDateForClient(jqbQihuoDict,
                        myLovePingZhongDict, jqbMinuteOnePriceTmpDictOfList, jqbHistoryMinuteOneZhouQiDataDictOfListOfToday,
                        jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, 60,
                        jqbYunXuWuCha, DateTime.Now, true);

                    // Updates the daily periods, using nSecondsPerOneDay as the period length.
                    JqbJqbReportDateToOneDayZhouQiDateForClient(jqbQihuoDict,
                        myLovePingZhongDict, jqbHistoryDayOneDictForQihuo,
                        nSecondsPerOneDay, jqbYunXuWuCha);

                    // The trading sessions revalue their positions and account at the new prices.
                    jqbCtpTradeDictHelp.RecJqbQiHuoReport(jqbQihuoList);
                }
                finally
                {
                    if (lockTaken)
                        Monitor.Exit(jqbLockForRecData);
                }

                // Automatic stop-loss: a position whose SL the new price crossed is closed.
                SlAfterRecNewDataHelp.SlCheckWithDateTimeCheck(jqbQihuoList, jqbCtpTradeDictHelp);

                // The UI refresh is posted to m_Context outside the lock. The callback contract
                // sets UseSynchronizationContext to false, so this method can run on a non-UI
                // thread and must hand work back through the captured context.
                // The refresh on the window's thread is Window1.QuoteBatchAndButtonHandlers's DictUpdateState (the
                // obfuscated twin of this path; recResultHandle1ForQihuo exists nowhere).
                DictUpdateState dictUpdateState = new DictUpdateState();
                // The state carries both the original list and the deduped dictionary for the
                // refresh on the window's thread.
                dictUpdateState.Context = new RecordBatchState();
                dictUpdateState.Context.OwnerWindow = this;
                dictUpdateState.Context.jqbQihuoList = jqbQihuoList;
                dictUpdateState.Context.tongDaoName = tongDaoName;
                dictUpdateState.jqbQihuoDict = jqbQihuoDict;
                SendOrPostCallback recResultHandle = delegate (object state)
                {
                    dictUpdateState.RefreshTongDaoData(null);
                };

                // Post queues the refresh and returns without waiting for it. The delegate ignores
                // its state argument and uses the captured dictUpdateState.
                m_Context.Post(recResultHandle, null);
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
        }



        /// <summary>
        /// 处理 jqbquohuoQihuoDict
        /// </summary>
        /// <param name="jqbQihuoList"></param>
        private static Dictionary<int, ObrivexQiHuo> JqbQihuoListToDict(List<ObrivexQiHuo> jqbQihuoList)
        {

            Dictionary<int, ObrivexQiHuo> jqbQihuoDict = new Dictionary<int, ObrivexQiHuo>();

            try
            {
                // If a label repeats, the quote with the larger volume wins. For example, for
                // label 5 with volumes 100 and then 120, the 120 quote is kept. When volumes are
                // equal, the first quote stays.
                for (int i = 0; i < jqbQihuoList.Count; i++)
                {
                    if (!jqbQihuoDict.ContainsKey(jqbQihuoList[i].mlabel))
                    {
                        jqbQihuoDict.Add(jqbQihuoList[i].mlabel, jqbQihuoList[i]);
                    }
                    else if (jqbQihuoList[i].mfVolume > jqbQihuoDict[jqbQihuoList[i].mlabel].mfVolume)
                    {
                        jqbQihuoDict[jqbQihuoList[i].mlabel] = jqbQihuoList[i];
                    }
                }

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
            // If an exception occurs partway through the loop, the entries built so far are
            // returned.
            return jqbQihuoDict;
        }


        /// <summary>
        /// 这个之所以这样做，是因为期货历史里面历史收集里面的成员，不能和历史成员复用
        /// 这是一个把jqbqihuo集合转为 jqbQihuoList< 的类
        /// </summary>
        /// <param name="jqbQihuoForTransList"></param>
        /// <returns></returns>
        internal static List<ObrivexQiHuo> JqbQihuoTransListToQihuoList(List<ObrivexQiHuoForTrans> jqbQihuoForTransList)
        {
            // Labels that are not in jqbQihuoAllNewestDict are skipped, so the result can be
            // shorter than the input.
            var jqbQihuoListResult = new List<ObrivexQiHuo>();
            try
            {
                foreach (var jqbQihuoForTrans in jqbQihuoForTransList)
                {
                    var label = jqbQihuoForTrans.mlabel;
                    //如果字典中没有这个期货，则抛弃
                    if (!jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        continue;
                    }
                    // Each new quote is added first and then filled in through Last(), which is
                    // the element just added.
                    jqbQihuoListResult.Add(new ObrivexQiHuo());
                    jqbQihuoListResult.Last().mlabel = jqbQihuoForTrans.mlabel;
                    jqbQihuoListResult.Last().mtime = jqbQihuoForTrans.mtime;
                    // Fields that stay fixed during a session, such as open, limits, previous
                    // close and previous open interest, are copied from the stored newest quote.
                    // Fields that change with each tick come from the transfer record.
                    jqbQihuoListResult.Last().mfOpen = jqbQihuoAllNewestDict[label].mfOpen;
                    jqbQihuoListResult.Last().mfNewPrice = jqbQihuoForTrans.mfNewPrice;
                    // High and low grow to cover the new price. For example, with a stored high of
                    // 3500, a low of 3400 and a new price of 3520, the result is a high of 3520
                    // and a low of 3400.
                    jqbQihuoListResult.Last().mfHigh = Math.Max(jqbQihuoAllNewestDict[label].mfHigh, jqbQihuoForTrans.mfNewPrice);
                    jqbQihuoListResult.Last().mfLow = Math.Min(jqbQihuoAllNewestDict[label].mfLow, jqbQihuoForTrans.mfNewPrice);
                    jqbQihuoListResult.Last().mfVolume = jqbQihuoForTrans.mfVolume;
                    jqbQihuoListResult.Last().upperLimitPrice = jqbQihuoAllNewestDict[label].upperLimitPrice;
                    jqbQihuoListResult.Last().lowerLimitPrice = jqbQihuoAllNewestDict[label].lowerLimitPrice;
                    jqbQihuoListResult.Last().openInterest = jqbQihuoForTrans.openInterest;
                    jqbQihuoListResult.Last().mfLastClose = jqbQihuoAllNewestDict[label].mfLastClose;
                    jqbQihuoListResult.Last().preClosePrice = jqbQihuoAllNewestDict[label].preClosePrice;
                    jqbQihuoListResult.Last().settlePrice = jqbQihuoForTrans.settlePrice;
                    jqbQihuoListResult.Last().preOpenInterest = jqbQihuoAllNewestDict[label].preOpenInterest;
                    jqbQihuoListResult.Last().closePrice = jqbQihuoAllNewestDict[label].closePrice;
                    jqbQihuoListResult.Last().mfBuyPrice1 = jqbQihuoForTrans.mfBuyPrice1;
                    jqbQihuoListResult.Last().mfBuyVolume1 = jqbQihuoForTrans.mfBuyVolume1;
                    jqbQihuoListResult.Last().mfSellPrice1 = jqbQihuoForTrans.mfSellPrice1;
                    jqbQihuoListResult.Last().mfSellVolume1 = jqbQihuoForTrans.mfSellVolume1;
                }
            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }
            return jqbQihuoListResult;
        }

        /// <summary>
        /// Reads one label's daily history and converts it into multi-day periods of nPeriodDayMul
        /// days each.
        /// </summary>
        public static void JqbHistoryDayOneToMulForClient(int label, Dictionary<int, ObrivexFenZhongDateCreateHelpClass> jqbZhouQiDateCreateHelpDictOfList,
           Dictionary<int, List<ObrivexHistory>> jqbHistoryDayMulDict, int nPeriodDayMul)
        {
            try
            {
                var historyList = new List<ObrivexHistory>();
                // Labels classed as stock read from the per-day stock history. All other labels
                // read from the futures daily history, which is converted to ObrivexHistory first, so
                // both kinds of label end up as the same list type.
                if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(label))
                {
                    // A label that is missing from the chosen dictionary throws
                    // KeyNotFoundException. The catch then prints the message and no conversion
                    // happens.
                    historyList = jqbHistoryDayOneDictForGuPiao[label].Values.ToList();
                }
                else
                {

                    historyList = LorvaRia.QiHuoCopier.ObrivexQihuoDayListToHistoryList(jqbHistoryDayOneDictForQihuo[label].Values.ToList());

                }
                // Both kinds of label reach the converter as the same ObrivexHistory list.
                SolbeTix.ObrivexZhouQiConvertHelp.ObrivexDayOneToDayMul(label, jqbZhouQiDateCreateHelpDictOfList,
              jqbHistoryDayMulDict, nPeriodDayMul, historyList);

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex.Message);
            }

        }



    }
    #endregion
}
