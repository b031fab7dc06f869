using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZendeVo;
using System.ServiceModel;
using System.Windows.Controls;
using SolbeTix;
using ObrivexOrder;
using System.ServiceModel.Channels;
using ObservableClass;
using System.Xml.Serialization;
using SelvoLin;
using System.Diagnostics;
using GalleRix;
using JqbStrtctForTransNew;
using Microsoft.Win32;
using RenveNix;


namespace LordaZa
{
    partial class Window1
    {
        /// <summary>
        /// 主要是给CanvasLinesPointsDictInMethod这样的变量赋值
        /// </summary>
        void JqbZhiBiaoMoXingNewTypeLoad(bool moXingBool, int label, string labelForTuXing, ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoxingInfo,
            ref List<List<List<float>>> quXianList,
            ref List<List<float>> chuiZhiXianList,
            ref List<List<float>> shuiPingXianList,
            ref List<List<float>> juXingList,
            ref List<List<float>> pointList,
            ref List<List<string>> textBlockListOut,
            ref List<string> debugStringOut,
            int iIndexOfCanvansList, int indexOfCanvansForEvent, string moXingName)
        {
            try
            {
                string dllPath = jqbZhiBiaoMoxingInfo.dllPath;
                string nameSpace = jqbZhiBiaoMoxingInfo.nameSpace;
                string className = jqbZhiBiaoMoxingInfo.className;
                string methodName = jqbZhiBiaoMoxingInfo.methodName;
                // The plug-ins are built on the InterfaceForDll API: one DllRunHighHelp per label and panel loads the
                // DLL from the watcher's bytes of its folder the first time; later calls reuse it.
                if (!jqbProxyObjectDict.ContainsKey(labelForTuXing))
                {
                    jqbProxyObjectDict.Add(labelForTuXing, new Dictionary<int, DllRunHighHelp>());
                }
                if (!jqbProxyObjectDict[labelForTuXing].ContainsKey(iIndexOfCanvansList))
                {
                    string directory = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(dllPath));
                    Dictionary<string, byte[]> bytesDict = JqbGetDllBytesDict(directory);
                    if (bytesDict == null)
                    {
                        // A DLL set in the model management tab, outside the plug-in folders, is read from its file.
                        bytesDict = new Dictionary<string, byte[]>();
                        bytesDict[new BrineDorBytesLoadhelpClass().ObrivexGetFileNameFromFullPath(dllPath)] = System.IO.File.ReadAllBytes(dllPath);
                    }
                    jqbProxyObjectDict[labelForTuXing].Add(iIndexOfCanvansList, new DllRunHighHelp(dllPath, nameSpace, className, methodName, bytesDict));
                }

                // The shown bars, today's and the earlier one-minute bars of the label; the period is the spacing of
                // the last two shown bars.
                InputClassForDll inputClassForDll = new InputClassForDll();
                inputClassForDll.Label = label;
                inputClassForDll.NewBarBool = true;
                if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                {
                    inputClassForDll.HistoryList = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing];
                    int n = inputClassForDll.HistoryList.Count;
                    if (n > 1)
                    {
                        inputClassForDll.ZhouQi = inputClassForDll.HistoryList[n - 1].mtime - inputClassForDll.HistoryList[n - 2].mtime;
                    }
                }
                if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(label))
                {
                    inputClassForDll.HistoryListToday = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label];
                }
                if (jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.ContainsKey(label))
                {
                    inputClassForDll.HistoryListBeforeToday = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[label];
                }
                // The label's newest quote as its first bid/ask level and quote panel, and the CTP account snapshot.
                inputClassForDll.BuySell = new ObrivexBuySellClass();
                inputClassForDll.PanKou = new BrineDorPanKou();
                if (jqbQihuoAllNewestDict.ContainsKey(label))
                {
                    BrineDorInBuySellFuZhiForQihuo(jqbQihuoAllNewestDict[label], inputClassForDll.BuySell);
                    BrineDorInPanKouFuZhiForQiHuo(jqbQihuoAllNewestDict[label], inputClassForDll.PanKou);
                }
                else if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                {
                    BrineDorInBuySellFuZhiForGuPiao(jqbReportStuctsAllNewestDictionary[label], inputClassForDll.BuySell);
                    BrineDorInPanKouFuZhiForGuPiao(jqbReportStuctsAllNewestDictionary[label], inputClassForDll.PanKou);
                }
                inputClassForDll.CtpZhangHaoClass = new ObrivexCtpZhangHaoClass();
                inputClassForDll.CtpZhangHaoClass.CtpAccount = new CtpAccount();
                inputClassForDll.CtpZhangHaoClass.CtpCangdanList = new List<CtpCangDan>();
                inputClassForDll.CtpZhangHaoClass.CtpOrderList = new List<CtpOrder>();
                inputClassForDll.CtpZhangHaoClass.CtpTradeList = new List<CtpTrade>();
                BrineDorInZhangHaoDataToMoXingForCtp(inputClassForDll.CtpZhangHaoClass);
                OutputClassForDll outputClassForDll = jqbProxyObjectDict[labelForTuXing][iIndexOfCanvansList].ZhiBaioMoXingSetValueAndJiSuan(
                    nameSpace, className, methodName, jqbZhiBiaoMoxingInfo.canShuDict.Values.ToList(), inputClassForDll);
                // A strategy's orders go to the trading path.
                if (moXingBool && outputClassForDll.ObrivexOrderList != null && outputClassForDll.ObrivexOrderList.Count > 0)
                {
                    OrderCSScriptCalculate(labelForTuXing, outputClassForDll.ObrivexOrderList);
                }
                if (outputClassForDll.QuXianList != null)
                {

                    // Output slots for this panel are reset only when the plugin returned
                    // curves; an output without them keeps the previous drawing in place.
                    quXianList[indexOfCanvansForEvent] = new List<List<float>>();
                    chuiZhiXianList[indexOfCanvansForEvent] = new List<float>();
                    shuiPingXianList[indexOfCanvansForEvent] = new List<float>();
                    juXingList[indexOfCanvansForEvent] = new List<float>();
                    pointList[indexOfCanvansForEvent] = new List<float>();
                    textBlockListOut[indexOfCanvansForEvent] = new List<string>();
                    debugStringOut[indexOfCanvansForEvent] = "";
                    // The output is read field by field: curves, vertical lines, horizontal
                    // lines, rectangles, points, texts, debug string; a missing list reads as empty.
                    quXianList[indexOfCanvansForEvent] = outputClassForDll.QuXianList;
                    // Each non-empty curve adds its max then its min to the panel's high/low
                    // store, e.g. a curve 3.5, 7.0, 1.2 adds 7.0 and 1.2. Values are appended on
                    // every call, never cleared here, so the store grows with each run.
                    for (int iiI = 0; iiI < quXianList[indexOfCanvansForEvent].Count; iiI++)
                    {
                        if (quXianList[indexOfCanvansForEvent][iiI].Count > 0)
                        {
                            kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(quXianList[indexOfCanvansForEvent][iiI].Max());
                            kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(quXianList[indexOfCanvansForEvent][iiI].Min());
                        }
                    }
                    // Vertical lines add nothing to the high/low store, so they never widen the
                    // vertical scale.
                    chuiZhiXianList[indexOfCanvansForEvent] = outputClassForDll.ChuiZhiXianList ?? new List<float>();
                    shuiPingXianList[indexOfCanvansForEvent] = outputClassForDll.ShuiPingXianList ?? new List<float>();
                    if (shuiPingXianList[indexOfCanvansForEvent].Count > 0)
                    {
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(shuiPingXianList[indexOfCanvansForEvent].Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(shuiPingXianList[indexOfCanvansForEvent].Min());
                    }
                    juXingList[indexOfCanvansForEvent] = outputClassForDll.JuXingList ?? new List<float>();
                    if (juXingList[indexOfCanvansForEvent].Count > 0)
                    {
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(juXingList[indexOfCanvansForEvent].Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(juXingList[indexOfCanvansForEvent].Min());
                    }
                    pointList[indexOfCanvansForEvent] = outputClassForDll.PointList ?? new List<float>();
                    if (pointList[indexOfCanvansForEvent].Count > 0)
                    {
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(pointList[indexOfCanvansForEvent].Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(pointList[indexOfCanvansForEvent].Min());
                    }
                    textBlockListOut[indexOfCanvansForEvent] = outputClassForDll.TextBlockListOut ?? new List<string>();
                    debugStringOut[indexOfCanvansForEvent] = outputClassForDll.DebugStringOut ?? "";

                }
            }
            catch (Exception ex)
            {
                // Any failure, including one inside the plug-in, is only written to debug output
                // and not rethrown.
                System.Diagnostics.Debug.Write(ex);
            }
        }

        /// <summary>
        /// Finds the plug-ins in the watcher's bytes of the five folders (008's discovery: each public class with the
        /// folder's feature method) and merges them into the window's model and indicator lists.
        /// </summary>
        private void JqbLoadJiaoYiMoXingDlls()
        {
            List<string> moXingNameListHaveGet = new List<string>();
            string moXing = nameof(InterfaceForDll.MoXing模型);
            string zhiBiao = nameof(InterfaceForDll.ZhiBiao指标);
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(ObrivexConstForDirectory.directoryForMoXingDiy, moXing, ref jqbZhiBiaoMoXingInfoDictForMoXingDiy, jqbFilesWatcherForTrade, ref moXingNameListHaveGet);
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(ObrivexConstForDirectory.directoryForMoXingNeiZhi, moXing, ref jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi, jqbFilesWatcherForTrade, ref moXingNameListHaveGet);
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(ObrivexConstForDirectory.directoryForZhiBiaoDiy, zhiBiao, ref jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy, jqbFilesWatcherForTrade, ref moXingNameListHaveGet);
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiZhuTu, zhiBiao, ref jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu, jqbFilesWatcherForTrade, ref moXingNameListHaveGet);
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTrade(ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiFuTu, zhiBiao, ref jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu, jqbFilesWatcherForTrade, ref moXingNameListHaveGet);
        }

        /// <summary>
        /// The kind of what a chart row draws: 1 for a DLL or MATLAB script set in the model management tab, 0 for an
        /// indicator or model of the plug-in folders.
        /// </summary>
        private int GetChartPlotMethodKind(string moXingName)
        {
            return jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(moXingName) ? 1 : 0;
        }

        /// <summary>The one of the five plug-in lists that holds the name, or null.</summary>
        private static Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> JqbGetZhiBiaoMoXingInfoDictDict(string zhiBiaoName)
        {
            foreach (var dict in new[] { jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu, jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu, jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy, jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi, jqbZhiBiaoMoXingInfoDictForMoXingDiy })
            {
                if (dict.ContainsKey(zhiBiaoName))
                {
                    return dict;
                }
            }
            return null;
        }

        /// <summary>Offers the names of the listed plug-ins in the window's input box.</summary>
        private void JqbUpdateJiaoYiMoXingNames()
        {
            JqbZhiBiaoMoXingAdd(jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu);
            JqbZhiBiaoMoXingAdd(jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu);
            JqbZhiBiaoMoXingAdd(jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy);
            JqbZhiBiaoMoXingAdd(jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi);
            JqbZhiBiaoMoXingAdd(jqbZhiBiaoMoXingInfoDictForMoXingDiy);
        }

        /// <summary>
        /// Hands a strategy's orders to the trading path while automatic trading (jqbCtpTradeCheckBoxForAuto) is on:
        /// CTP inserts and cancels by their kind, IB orders to the TWS control while it is linked.
        /// </summary>
        private void OrderCSScriptCalculate(string labelForTuXing, List<ObrivexOrderClass> obrivexOrderList)
        {
            try
            {
                if (jqbCtpTradeCheckBoxForAuto.IsChecked != true)
                {
                    //自动开平单关闭
                    this.statusBarLabelForDongTaiZiXun.Content = "CTP=自动开平单==未执行  当时时间次序：=" + DateTime.Now.ToString();
                    return;
                }
                int label = JqbGetLabelFromLabelTuXing(labelForTuXing);
                for (int i = 0; i < obrivexOrderList.Count; i++)
                {
                    switch (obrivexOrderList[i].OrderLeiBie)
                    {
                        case "CtpOrderInsert":
                            JqbOrderInsert(label, obrivexOrderList, i);
                            break;
                        case "CtpOrderAction":
                            JqbOrderAction(label, obrivexOrderList, i);
                            break;
                        default:
                            if (obrivexOrderList[i].OrderForIb != null && subIbBool)
                            {
                                TWSLib.IOrder iOrderIb = this.Tws1.createOrder();
                                ObrivexIbOrderFuZhi(obrivexOrderList, i, iOrderIb);
                                this.Tws1.placeOrderEx(obrivexOrderList[i].OrderId, JqbGetIContract(label, ObrivexGetLeiXinForWaiPan(label)), iOrderIb);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                this.jqbListViewForErrorInfo.Items.Insert(0, ex.ToString());
            }
        }
    }
}
