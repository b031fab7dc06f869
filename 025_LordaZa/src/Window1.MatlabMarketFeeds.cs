/*
 * Copies the latest quote snapshots and historical bar series into the MATLAB "base" workspace
 * through matlab.PutFullMatrix, one named matrix per instrument. JqbAddBuySellTodToMatlab and
 * JqbAddPanKouTodToMatlab walk the keys of myLovePingZhongDict and use
 * ObrivexLabelIsQihuoPinZhongBool to sort each label. Futures labels read their snapshot from
 * jqbQihuoAllNewestDict and other labels from jqbReportStuctsAllNewestDictionary, then hand it to
 * a per-type writer. JqbAddZhouQiDataToMatlab turns each bar list of a generic dictionary into a
 * seven-column matrix. When xiangGuanXingBool is true, only labels listed for the model name in
 * jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict, plus the entry label, are written. Each method logs
 * exceptions through CJqbErrorLog instead of rethrowing, so a failure keeps whatever was written
 * before it.
 */
namespace LordaZa
{
    using AvalonDock;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Runtime.Serialization.Json;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.ServiceModel.Security;
    using System.Timers;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using SolbeTix;
    using ZendeVo;
    using ObrivexQiHuoClass;
    using GalleRix;
    using LorvaRia;
    using RenveNix;
    using JqbStrtctForTransNew;
    using LordaZa.Service3ForQiHuo;
    using LordaZa.Service3ForZhuanFaSbujectClient;
    using SelvoLin;
    using MyLovePingZhongClass;
    using ObservableClass;
    using System.Collections.Concurrent;


    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback, IComponentConnector, IStyleConnector
    {
        #region 数据更新器

        /// <summary>
        /// 将期货行情写入到matlab数据组中
        /// </summary>
        /// <param name="jqbQiHuo"></param>
        private void BrineDorBuySellSuZhuForQihuo(int label, ObrivexQiHuo jqbQiHuo, bool currentLabelBool)
        {
            try
            {
                // The vector layout is [buy price 1, buy volume 1, sell price 1, sell volume 1].
                // The loop and switch only fill index i from the field matching that position.
                double[] dyArray = new double[4];

                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            dyArray[i] = jqbQiHuo.mfBuyPrice1;
                            break;
                        case 1:
                            dyArray[i] = jqbQiHuo.mfBuyVolume1;
                            break;
                        case 2:
                            dyArray[i] = jqbQiHuo.mfSellPrice1;
                            break;
                        case 3:
                            dyArray[i] = jqbQiHuo.mfSellVolume1;
                            break;
                    }
                }
                // This string is the MATLAB variable name, with the label appended unless this is
                // the entry instrument. For label 12 the name becomes
                // "setSummaryTicksQiHuoJiaoYiDaLiangDataBuySell(12".
                string setSummaryTicksCode = "setSummaryTicksQiHuoJiaoYiDaLiangDataBuySell(";


                // The entry instrument is written under the unsuffixed name, so each call for a
                // new entry label overwrites the same MATLAB variable. The other futures keep one
                // variable per label.
                if (currentLabelBool)
                {
                    matlab.PutFullMatrix(setSummaryTicksCode, "base", dyArray);
                }
                else
                {
                    matlab.PutFullMatrix(setSummaryTicksCode + label, "base", dyArray);
                }
            }
            catch (Exception ex)
            {
                // A failure in PutFullMatrix or in reading the snapshot is only logged. The
                // caller's loop then goes on to the next label.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 将商品的订单信息写入matlab中
        /// </summary>
        /// <param name="jqbReport"></param>
        private void BrineDorBuySellSuZhuForGuPiao(int label, ObrivexReport jqbReport)
        {
            try
            {
                // Uses the same four-slot layout as the futures writer, here filled from a
                // non-futures snapshot.
                double[] dyArray = new double[4];

                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            dyArray[i] = jqbReport.mfBuyPrice1;
                            break;
                        case 1:
                            dyArray[i] = jqbReport.mfBuyVolume1;
                            break;
                        case 2:
                            dyArray[i] = jqbReport.mfSellPrice1;
                            break;
                        case 3:
                            dyArray[i] = jqbReport.mfSellVolume1;
                            break;
                    }
                }
                string setSummaryTicksCode = "setSummaryTicksQiHuoJiaoYiDaLiangDataBuySell(";

                // Always appends the label, unlike the futures writer. A non-futures entry
                // instrument is therefore never written under the unsuffixed name.
                matlab.PutFullMatrix(setSummaryTicksCode + label, "base", dyArray);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 将买卖盘数据写入到matlab
        /// </summary>
        /// <param name="labelEnter"></param>
        /// <param name="moXingName"></param>
        /// <param name="xiangGuanXingBool"></param>
        private void JqbAddBuySellTodToMatlab(int labelEnter, string moXingName, bool xiangGuanXingBool)
        {
            try
            {
                // Without the related-label mode, every instrument in myLovePingZhongDict that has
                // a snapshot is written.
                if (!xiangGuanXingBool)
                {
                    foreach (var labelTmp in myLovePingZhongDict.Keys)
                    {
                        // The label classification decides both which snapshot dictionary is read
                        // and which writer is used.
                        if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(labelTmp))
                        {
                            // Labels with no snapshot yet are skipped silently, so the MATLAB
                            // variable for them keeps its previous contents or is absent.
                            if (jqbQihuoAllNewestDict.ContainsKey(labelTmp))
                            {
                                ObrivexQiHuo jqbQiHuoTmp = jqbQihuoAllNewestDict[labelTmp];

                                // Only the entry instrument goes to the unsuffixed variable; the
                                // others keep their label suffix.
                                BrineDorBuySellSuZhuForQihuo(labelTmp, jqbQiHuoTmp, labelTmp == labelEnter);
                            }
                        }
                        else
                        {
                            // Same skip rule for non-futures labels as for futures labels.
                            if (jqbReportStuctsAllNewestDictionary.ContainsKey(labelTmp))
                            {
                                ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[labelTmp];

                                BrineDorBuySellSuZhuForGuPiao(labelTmp, jqbReport);
                            }
                        }
                    }
                }
                else
                {
                    // Related-label mode: only labels tied to moXingName, and the entry label,
                    // pass the filter below.
                    foreach (var labelTmp in myLovePingZhongDict.Keys)
                    {
                        // If moXingName has no entry, the indexer throws KeyNotFoundException on
                        // the first key. The outer catch then logs it and nothing is written. The
                        // entry label passes even when it is not listed, but only if it is itself
                        // a key of myLovePingZhongDict.
                        if ((jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName]).Contains(labelTmp) || (labelTmp == labelEnter))
                        {
                            if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(labelTmp))
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(labelTmp))
                                {
                                    ObrivexQiHuo jqbQiHuoTmp = jqbQihuoAllNewestDict[labelTmp];

                                    // Has the same effect as passing labelTmp == labelEnter. Only
                                    // the entry instrument gets the unsuffixed variable.
                                    if (labelTmp == labelEnter)
                                    {
                                        BrineDorBuySellSuZhuForQihuo(labelTmp, jqbQiHuoTmp, true);
                                    }
                                    else
                                    {
                                        BrineDorBuySellSuZhuForQihuo(labelTmp, jqbQiHuoTmp, false);
                                    }
                                }
                            }
                            else
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(labelTmp))
                                {
                                    ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[labelTmp];

                                    // Non-futures labels get no entry flag, so they always land in
                                    // their label-suffixed variable.
                                    BrineDorBuySellSuZhuForGuPiao(labelTmp, jqbReport);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here ends the loop early, and labels already written stay in
                // MATLAB.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 将盘口数据写入到matlab
        /// </summary>
        /// <param name="labelEnter"></param>
        /// <param name="moXingName"></param>
        /// <param name="xiangGuanXingBool"></param>
        private void JqbAddPanKouTodToMatlab(int labelEnter, string moXingName, bool xiangGuanXingBool)
        {
            try
            {
                // Uses the same selection rules as JqbAddBuySellTodToMatlab, but the order-book
                // writers take no entry flag. The entry label gets no special treatment here apart
                // from passing the related-label filter.
                if (!xiangGuanXingBool)
                {
                    foreach (var labelTmp in myLovePingZhongDict.Keys)
                    {
                        if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(labelTmp))
                        {
                            if (jqbQihuoAllNewestDict.ContainsKey(labelTmp))
                            {
                                ObrivexQiHuo jqbQiHuoTmp = jqbQihuoAllNewestDict[labelTmp];

                                BrineDorPanKouSuZhuForQihuo(labelTmp, jqbQiHuoTmp);
                            }
                        }
                        else
                        {
                            if (jqbReportStuctsAllNewestDictionary.ContainsKey(labelTmp))
                            {
                                ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[labelTmp];

                                BrineDorPanKouSuZhuForGuPiao(labelTmp, jqbReport);
                            }
                        }
                    }
                }
                else
                {
                    foreach (var labelTmp in myLovePingZhongDict.Keys)
                    {
                        // A missing moXingName key throws on the first iteration, and the catch
                        // below logs it, as in the buy/sell method.
                        if ((jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName]).Contains(labelTmp) || (labelTmp == labelEnter))
                        {
                            if (LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(labelTmp))
                            {
                                if (jqbQihuoAllNewestDict.ContainsKey(labelTmp))
                                {
                                    ObrivexQiHuo jqbQiHuoTmp = jqbQihuoAllNewestDict[labelTmp];

                                    BrineDorPanKouSuZhuForQihuo(labelTmp, jqbQiHuoTmp);
                                }
                            }
                            else
                            {
                                if (jqbReportStuctsAllNewestDictionary.ContainsKey(labelTmp))
                                {
                                    ObrivexReport jqbReport = jqbReportStuctsAllNewestDictionary[labelTmp];

                                    BrineDorPanKouSuZhuForGuPiao(labelTmp, jqbReport);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged, not rethrown. Order-book variables written before the failure remain.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 将周期历史数据写入到matlab
        /// </summary>
        /// <param name="labelForTuXing"></param>
        /// <param name="moXingName"></param>
        /// <param name="xiangGuanXingBool"></param>
        /// <param name="jqbZhouQiDictTmp"></param>
        /// <param name="dataLeiXing"></param>
        private void JqbAddZhouQiDataToMatlab<TKey>(TKey labelForTuXing, string moXingName, bool xiangGuanXingBool, Dictionary<TKey, List<ObrivexHistory>> jqbZhouQiDictTmp, string dataLeiXing)
        {
            try
            {
                // The lock excludes only code that locks on this same dictionary instance. It
                // keeps the lists stable while rows are copied only if writers also lock on it.
                lock (jqbZhouQiDictTmp)
                {
                    if (!xiangGuanXingBool)
                    {
                        foreach (var kvp in jqbZhouQiDictTmp)
                        {
                            // An empty list still produces a 0×7 matrix, which is written and
                            // replaces any earlier variable of that name.
                            int count = kvp.Value.Count();
                            // One row per bar, with the columns [time, open, high, low, close,
                            // volume, amount] in that order.
                            double[,] tmp = new double[count, 7];

                            for (int i = 0; i < count; i++)
                            {
                                for (int j = 0; j < 7; j++)
                                {
                                    switch (j)
                                    {
                                        case 0:
                                            tmp[i, j] = kvp.Value[i].mtime;
                                            break;
                                        case 1:
                                            tmp[i, j] = kvp.Value[i].mfOpen;
                                            break;
                                        case 2:
                                            tmp[i, j] = kvp.Value[i].mfHigh;
                                            break;
                                        case 3:
                                            tmp[i, j] = kvp.Value[i].mfLow;
                                            break;
                                        case 4:
                                            tmp[i, j] = kvp.Value[i].mfClose;
                                            break;
                                        case 5:
                                            tmp[i, j] = kvp.Value[i].mfVolume;
                                            break;
                                        case 6:
                                            tmp[i, j] = kvp.Value[i].mfAmount;
                                            break;
                                    }
                                }
                            }
                            // If dataLeiXing matches none of the cases, the prefix stays empty and
                            // the variable name is only the label digits. For example, "30分钟" with
                            // label 7 gives "7".
                            string tmpString = "";

                            switch (dataLeiXing)
                            {
                                // "5分钟", "15分钟" and the empty string all map to the same prefix,
                                // so label 7 gives "Json5分钟7". Only "15秒钟" selects the other
                                // prefix, giving "setJsonForMatlab15SecondMuTi(7".
                                case "5分钟":
                                    tmpString = "Json5分钟";
                                    break;
                                case "15分钟":
                                    tmpString = "Json5分钟";
                                    break;
                                case "":
                                    tmpString = "Json5分钟";
                                    break;
                                case "15秒钟":
                                    tmpString = "setJsonForMatlab15SecondMuTi(";
                                    break;
                            }


                            // TKey lets one method serve both int-keyed dictionaries and
                            // dictionaries keyed by other values. The latter are reduced to an int
                            // label through JqbGetLabelFromLabelTuXing on the key's string form.
                            int labelTmp = (kvp.Key is int ? Convert.ToInt32(kvp.Key) : JqbGetLabelFromLabelTuXing(kvp.Key.ToString()));

                            // Each key gets its own variable. Two keys that map to the same label
                            // and prefix overwrite each other, and the last one enumerated wins.
                            matlab.PutFullMatrix(tmpString + labelTmp, "base", tmp);
                        }
                    }
                    else
                    {
                        // Related-label mode: only bar series whose derived label is listed for
                        // moXingName, or whose key is the entry key, are written.
                        foreach (var kvp in jqbZhouQiDictTmp)
                        {
                            // The related-label test uses the derived int label, but the entry
                            // test compares the raw key with labelForTuXing through Equals. A key
                            // that converts to the entry label without equalling labelForTuXing
                            // therefore passes only if that label is listed for the model.
                            if ((jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName]).Contains((kvp.Key is int ? Convert.ToInt32(kvp.Key) : JqbGetLabelFromLabelTuXing(kvp.Key.ToString()))) || kvp.Key.Equals(labelForTuXing))
                            {
                                int count = kvp.Value.Count();
                                // Row and column layout is identical to the non-filtered branch
                                // above.
                                double[,] tmp = new double[count, 7];

                                for (int i = 0; i < count; i++)
                                {
                                    for (int j = 0; j < 7; j++)
                                    {
                                        switch (j)
                                        {
                                            case 0:
                                                tmp[i, j] = kvp.Value[i].mtime;
                                                break;
                                            case 1:
                                                tmp[i, j] = kvp.Value[i].mfOpen;
                                                break;
                                            case 2:
                                                tmp[i, j] = kvp.Value[i].mfHigh;
                                                break;
                                            case 3:
                                                tmp[i, j] = kvp.Value[i].mfLow;
                                                break;
                                            case 4:
                                                tmp[i, j] = kvp.Value[i].mfClose;
                                                break;
                                            case 5:
                                                tmp[i, j] = kvp.Value[i].mfVolume;
                                                break;
                                            case 6:
                                                tmp[i, j] = kvp.Value[i].mfAmount;
                                                break;
                                        }
                                    }
                                }
                                string tmpString = "";

                                // Prefix selection here repeats the non-filtered branch, including
                                // the empty prefix for unmatched dataLeiXing values.
                                switch (dataLeiXing)
                                {
                                    case "5分钟":
                                        tmpString = "Json5分钟";
                                        break;
                                    case "15分钟":
                                        tmpString = "Json5分钟";
                                        break;
                                    case "":
                                        tmpString = "Json5分钟";
                                        break;
                                    case "15秒钟":
                                        tmpString = "setJsonForMatlab15SecondMuTi(";
                                        break;
                                }

                                // The label is derived again here, the same way as in the filter
                                // test, to build the variable name.
                                int labelTmp = (kvp.Key is int ? Convert.ToInt32(kvp.Key) : JqbGetLabelFromLabelTuXing(kvp.Key.ToString()));

                                matlab.PutFullMatrix(tmpString + labelTmp, "base", tmp);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception aborts the remaining keys. The lock is released when control leaves
                // the lock block, and series already written stay in MATLAB.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        #endregion
    }
}
