#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using ClientMethodClass;

namespace LordaZa {
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        private void timerForDataClear_Tick(object sender, EventArgs e) {
            try {
                if (DateTime.Today != dateTimeForLastClear) {
                    {
                        dateTimeForLastClear = DateTime.Today;
                        foreach (int item in jqbReportForClientDictToday.Keys.ToList()) {
                            jqbReportForClientDictToday[item].Clear();
                        }
                        foreach (int item in jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.Keys.ToList()) {
                            jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[item].Clear();
                        }
                        foreach (string item in jqbHistorySecond15Dict.Keys.ToList()) {
                            jqbHistorySecond15Dict[item].Clear();
                        }
                        foreach (string item in jqbHistorySecond15PriceTmpDictHelp.Keys.ToList()) {
                            jqbHistorySecond15PriceTmpDictHelp[item].PriceTmp = 0.0;
                        }
                        foreach (KeyValuePair<int, SolbeTix.ObrivexFenZhongDateCreateHelpClass> item in jqbMinuteOnePriceTmpDictOfList) {
                            this.jqbMinuteOnePriceTmpDictOfList[item.Key].PriceTmp = 0.0;
                        }
                        foreach (KeyValuePair<string, List<SolbeTix.ObrivexHistory>> item in jqbHistoryMinute15Dict) {
                            this.jqbHistoryMinute15Dict[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, SolbeTix.ObrivexFenZhongDateCreateHelpClass> item in jqbHistoryMinute15PriceTmpDictHelp) {
                            jqbHistoryMinute15PriceTmpDictHelp[item.Key].PriceTmp = 0.0;
                        }
                        foreach (KeyValuePair<string, List<System.Windows.Shapes.Line>> item in jqbRectsTuXinForZhouQiDictOfList) {
                            this.jqbRectsTuXinForZhouQiDictOfList[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, ObservableClass.ObrivexLinesDataObservableCollection> item in jqbRectsDateDictOfObservableCollection) {
                            this.jqbRectsDateDictOfObservableCollection[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, List<SolbeTix.ObrivexHistory>> item in jqbHistoryDateOfShowForRectsDateDict) {
                            this.jqbHistoryDateOfShowForRectsDateDict[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, List<SolbeTix.ObrivexHistory>> item in jqbHistorySingleDateForShowPgUpDnDict) {
                            this.jqbHistorySingleDateForShowPgUpDnDict[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, List<System.Windows.Shapes.Line>> item in jqbLinesTuXinForZhouQiDictOfListForKHightLow) {
                            this.jqbLinesTuXinForZhouQiDictOfListForKHightLow[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, ObservableClass.ObrivexLinesDataObservableCollection> item in jqbLinesDateDictOfObservableCollectionForKHightLow) {
                            this.jqbLinesDateDictOfObservableCollectionForKHightLow[item.Key].Clear();
                        }
                        foreach (string item in kShowDanYuanNumDictHelp.Keys.ToList()) {
                            kShowDanYuanNumDictHelp[item] = countForDanYuanNum;
                        }
                        foreach (var item in kDanYuanWidthDict.Keys.ToList()) {
                            this.kDanYuanWidthDict[item] = (canvansList[item][0].ActualWidth - this.kRightLiuKong) / kShowDanYuanNumDictHelp[item];
                        }
                        foreach (KeyValuePair<string, List<float>> item in kDanYuanScanleYHeightDict) {
                            this.kDanYuanScanleYHeightDict[item.Key].Clear();
                        }
                        foreach (string item in kShowLastWeiZiDictHelp.Keys.ToList()) {
                            this.kShowLastWeiZiDictHelp[item] = 0;
                        }
                        foreach (string item in kShowLastWeiZiForBeforTodayIndexHelp.Keys.ToList()) {
                            kShowLastWeiZiForBeforTodayIndexHelp[item] = DateTime.Today;
                        }
                        foreach (KeyValuePair<string, List<SolbeTix.ObrivexHistory>> item in jqbHistoryDateOfShowForFenShiDict) {
                            this.jqbHistoryDateOfShowForFenShiDict[item.Key].Clear();
                        }
                        foreach (string item in jqbFenShiDanYuanWidthDict.Keys.ToList()) {
                            this.jqbFenShiDanYuanWidthDict[item] = 0.0;
                        }
                        foreach (KeyValuePair<string, List<float>> item in jqbFenShiDanYuanScaleYHeightDict) {
                            this.jqbFenShiDanYuanScaleYHeightDict[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, List<float>> item in obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp) {
                            this.obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, List<float>> item in jqbFenShiShowVolHightLowDict) {
                            this.jqbFenShiShowVolHightLowDict[item.Key].Clear();
                        }
                        foreach (KeyValuePair<string, ObservableClass.ObrivexPanKouLabelDateObservableCollection> item in jqbPanKouLabelDateDictOfObsColl) {
                            for (int i = 0; i < jqbPanKouLabelDateDictOfObsColl[item.Key].Count; i++) {
                                jqbPanKouLabelDateDictOfObsColl[item.Key][i].Text = Holders.StringTable.GetConstant(120 + 2208);
                            }
                        }
                        foreach (KeyValuePair<string, ObservableClass.JqbPanKouChengJiaoMingXiObservableCollection> item in jqbPanKouChengJiaoMingXiDictOfObserColl) {
                            this.jqbPanKouChengJiaoMingXiDictOfObserColl[item.Key].Clear();
                        }
                        UInt32 timeNow = SolbeTix.ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                        foreach (int item in jqbXianShouDict.Keys.ToList()) {
                            this.jqbXianShouDict[item].NowXianshou = 0u;
                            this.jqbXianShouDict[item].QianTime = timeNow;
                            this.jqbXianShouDict[item].QianVolume = 0u;
                        }
                        foreach (KeyValuePair<string, List<List<List<System.Windows.Shapes.Line>>>> item in jqbZhiBiaoOrMoXingOfLinesDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfLinesDict[item.Key].Count; i++) {
                                for (int j = 0; j < jqbZhiBiaoOrMoXingOfLinesDict[item.Key][i].Count; j++) {
                                    jqbZhiBiaoOrMoXingOfLinesDict[item.Key][i][j].Clear();
                                }
                            }
                        }
                        foreach (KeyValuePair<string, List<List<ObservableClass.ObrivexLinesDataObservableCollection>>> item in jqbZhiBiaoOrMoXingOfLinesDataDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfLinesDataDict[item.Key].Count; i++) {
                                for (int j = 0; j < jqbZhiBiaoOrMoXingOfLinesDataDict[item.Key][i].Count; j++) {
                                    jqbZhiBiaoOrMoXingOfLinesDataDict[item.Key][i][j].Clear();
                                }
                            }
                        }
                        foreach (KeyValuePair<string, List<List<System.Windows.Shapes.Line>>> item in obrivexZhiBiaoOrMoXingOfRectsDict) {
                            for (int i = 0; i < obrivexZhiBiaoOrMoXingOfRectsDict[item.Key].Count; i++) {
                                obrivexZhiBiaoOrMoXingOfRectsDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<ObservableClass.ObrivexLinesDataObservableCollection>> item in jqbZhiBiaoOrMoXingOfRectsDataDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfRectsDataDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfRectsDataDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<List<System.Windows.Shapes.Line>>> item in jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<ObservableClass.ObrivexLinesDataObservableCollection>> item in jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<List<System.Windows.Shapes.Line>>> item in jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<ObservableClass.ObrivexLinesDataObservableCollection>> item in jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<List<System.Windows.Shapes.Ellipse>>> item in jqbZhiBiaoOrMoXingOfEllipseDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfEllipseDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfEllipseDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<ObservableClass.ObrivexEllipsesDateDateObservableCollection>> item in jqbZhiBiaoOrMoXingOfEllipsDataDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfEllipsDataDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfEllipsDataDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<List<System.Windows.Controls.TextBlock>>> item in jqbZhiBiaoOrMoXingOfTextBlockDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfTextBlockDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfTextBlockDict[item.Key][i].Clear();
                            }
                        }
                        foreach (KeyValuePair<string, List<ObservableClass.ObrivexPanKouLabelDateObservableCollection>> item in jqbZhiBiaoOrMoXingOfTextBlockDataDict) {
                            for (int i = 0; i < jqbZhiBiaoOrMoXingOfTextBlockDataDict[item.Key].Count; i++) {
                                jqbZhiBiaoOrMoXingOfTextBlockDataDict[item.Key][i].Clear();
                            }
                        }
                        jqbListViewForLog.Items.Insert(0, string.Concat("运算报错 涨跌线宽度1", DateTime.Now.ToString()));
                        foreach (string item in canvansList.Keys.ToList()) {
                            this.ObrivexReDrawCanvas(item);
                        }
                    }
                }
            } catch (Exception e2) {
                jqbListViewForErrorInfo.Items.Insert(0, string.Concat("运算报错 涨跌线宽度", DateTime.Now.ToString(), "异常消息:", e2.Message));
                CJqbErrorLog.SaveErrorLog(e2.ToString());
            }
        }
    }
}

#pragma warning restore 1591
