#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ClientMethodClass;

namespace LordaZa {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {

        /// <summary>
        /// Groups one futures quote batch per instrument, updates charts, favourites and history
        /// off the UI thread, then posts the redraw to the UI context. Any exception is shown in a
        /// message box instead of propagating to the caller.
        /// </summary>
#if OTHER_VERSION
        private void ObrivexIbRecDataForQihuoMainMethod(List<ObrivexQiHuoClass.ObrivexQiHuo> obrivexQihuoList)
        {
            try
            {
                {//需要拷贝生成一份，省去线程同步带来的大量锁开销
                    // This instance is replaced by the dictionary returned on the next line; only
                    // the returned one is used.
                    Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> obrivexQihuoDict = new Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo>();//k=colorBaseId
                    obrivexQihuoDict = GalleRix.ObrivexQihuoClientTool.UpdateObrivexQihuoInQihuoDictMethod(obrivexQihuoList);
                    GalleRix.ObrivexQihuoClientTool.CompareQihuoDictToGetMaxBaseIdsMethod(this, obrivexQihuoDict);
                    UpdateQihuoChart(this, obrivexQihuoDict.Values.ToList());

                    MyLovePingZhongClass.MyLovePingZhongModel.UpdateAllQihuoBetweenLoveListForChartMethod(obrivexQihuoDict, myLovePingZhongDict, jqbMinuteOnePriceTmpDictOfList, jqbHistoryMinuteOneZhouQiDataDictOfListOfToday, jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, 60, jqbYunXuWuCha, ClientStatusSaveHelp.ClientGlobalStatus.baseBiaoZhunKMinute, false);
                    ClientStatusSaveHelp.YiBuHistoricalLoadAndKDataHelp.YiBuLoadZiGuHistoryMethodForQihuo(obrivexQihuoDict, myLovePingZhongDict, jqbHistoryDayOneDictForQihuo, nSecondsPerOneDay, jqbYunXuWuCha);
                    
                    // Runs later on the thread behind m_Context, so it sees obrivexQihuoDict as
                    // captured here; the dictionary must not be reused or cleared after posting.
                    SendOrPostCallback d = delegate
                    {
                        foreach (int colorBase in obrivexQihuoDict.Keys)
                        {
                            double d0, d1;
                            // Only d0 is used below, formatted to three decimals as a percentage;
                            // d1 is discarded.
                            ObrivexQihuoClient.ObrivexQihuoCompute.GetQihuoTodayFudongZdfMethod(myLovePingZhongDict, obrivexQihuoDict[colorBase], out d1, out d0);
                            // Indexer assignment so a repeated colorBase overwrites the previous
                            // label instead of throwing.
                            realShangDieJiaContractDict[colorBase] = string.Format("{0} {1}\r\n{2}%", obrivexQihuoDict[colorBase].stockCase.wzmc, obrivexQihuoDict[colorBase].stockCase.dm, ClientMethod.ObrivexType.ConvertDoubleToString(d0, "0.000"));
                        }
                        UpdateChartForTime();
                        UpdateChartForKLineAndBuySale();

                    };
                    // Post is asynchronous: this method returns before the redraw runs, and
                    // exceptions inside the delegate are not caught by the surrounding try.
                    m_Context.Post(d, null);
                }
            }
            catch (Exception ex)
            {
                ClientMethod.MessageBoxHelp.ShowMsg(ClientMethod.Logger.GetExceptionString(ex));
            }
        }
#endif

        
        /// <summary>
        /// Writes the raw report batch to file and records its time; no grouping or chart work
        /// happens here.
        /// </summary>
#if OTHER_VERSION
        public void ReceiveIbDataForGuPiao(List<SolbeTix.ObrivexReport> obrivexReportList)//获取实时数据
        {
            try
            {
                ObrivexReportJRSW.ObrivexReportJRSWClass.WriteReportListToFile(obrivexReportList);
                ZendeVo.ObrivexType.ZendeVoMethod.SaveObrivexTime(this, obrivexReportList);
            }
            catch (Exception ex)
            {
                ClientMethod.MessageBoxHelp.ShowMsg(ClientMethod.Logger.GetExceptionString(ex));
            }
        }
#endif

        /// <summary>
        /// Stock counterpart of the futures path; the file write runs after the UI redraw is only
        /// queued, so it may finish before or after the redraw.
        /// </summary>
#if OTHER_VERSION
        public void ObrivexIbREcDataForGuPiaoMainMethod(List<SolbeTix.ObrivexReport> obrivexReportListForTodayAndPriceAVYouXiao)
        {
            try
            {
                {//需要拷贝生成一份，省去线程同步带来的大量锁开销
                    Dictionary<int, SolbeTix.ObrivexReport> obrivexReportDict = new Dictionary<int, SolbeTix.ObrivexReport>();//k=colorBase
                    // Fills the per-colorBase dictionary in place from the list; later steps take
                    // either the dictionary or the original list.
                    ZendeVo.ObrivexType.ZendeVoMethod.AddObrivexReportListToObrivexReportDict(obrivexReportListForTodayAndPriceAVYouXiao, obrivexReportDict);
                    {
                        ZendeVo.ObrivexType.ZendeVoMethod.CompareReportDictToGetMaxBaseIds(this, obrivexReportDict);
                        // Takes the list rather than the dictionary, so entries for a duplicate
                        // colorBase all reach this update.
                        ZendeVo.ObrivexType.ZendeVoMethod.UpdateChartForTodayAndPriceAV(this, obrivexReportListForTodayAndPriceAVYouXiao);
                        MyLovePingZhongClass.MyLovePingZhongModel.UpdateAllGuPiaoBetweenLoveListForChartMethod(this, obrivexReportDict, myLovePingZhongDict, jqbMinuteOnePriceTmpDictOfList, jqbHistoryMinuteOneZhouQiDataDictOfListOfToday, jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, 60, jqbYunXuWuCha, ClientStatusSaveHelp.ClientGlobalStatus.baseBiaoZhunKMinute, false);
                        ClientStatusSaveHelp.YiBuHistoricalLoadAndKDataHelp.YiBuLoadZiGuHistoryMethodForGuPiao(obrivexReportDict, myLovePingZhongDict, jqbHistoryDayOneDictForGuPiao, nSecondsPerOneDay, jqbYunXuWuCha);

                        SendOrPostCallback d = delegate
                        {
                            UpdateChartForTime();
                            UpdateChartForKLineAndBuySale();
                        };
                        // Unlike the futures path, no per-instrument label is refreshed before
                        // redrawing.
                        m_Context.Post(d, null);
                    }
                    ObrivexReportJRSW.ObrivexReportJRSWClass.WriteTodayAndPriceAVReportListToFile(this, obrivexReportListForTodayAndPriceAVYouXiao);
                }
            }
            catch (Exception ex)
            {
                ClientMethod.MessageBoxHelp.ShowMsg(ClientMethod.Logger.GetExceptionString(ex));
            }
        }
#endif

    }
}

#pragma warning restore 1591
