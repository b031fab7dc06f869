#pragma warning disable 1591

namespace LordaZa {
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using System.Windows.Data;
    using System.ServiceModel;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Media.Effects;
    using AvalonDock;
    using SolbeTix;
    using LorvaRia;
    using SelvoLin;
    using ObservableClass;
    using MyLovePingZhongClass;
    using PublisherServiceReference2FromConsoleZhuanFaBytesHost;
    using Service3ForZhuanFaSbujectClient;
    using Service3ForQiHuo;   
    using JqbStrtctForTransNew;
    using System.Windows.Markup;

    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        #region 画图函数

        /// <summary>
        /// 增加新一个单元事由图形和数据绑定组成
        /// </summary>
        /// <param name="labelForTuXing"></param>
#if OTHER_VERSION
        private void JqbAddAtLastDanYuanTuXingAndBinding(string labelForTuXing) {
            try {
                double zLastLineWidth = 2;
                double lineWidth = 1;
                MethodClass.JqbXianKuanQueRen(this, labelForTuXing, ref zLastLineWidth, ref lineWidth);

                // Every existing candle segment is reset to the normal width first. Only the
                // newest one, given zLastLineWidth below, stands out. The defaults are 2 and 1
                // unless JqbXianKuanQueRen changes them through the ref arguments.
                foreach (var item in this.jqbRectsTuXinForZhouQiDictOfList[labelForTuXing]) {
                    item.StrokeThickness = lineWidth;
                }

                // Only the last shape in the list is added to the first canvas for this label. The
                // shape list and the data collection must stay equal in length, so their Last()
                // entries pair up.
                this.canvansList[labelForTuXing][0].Children.Add(this.jqbRectsTuXinForZhouQiDictOfList[labelForTuXing].Last());

                // DataContext is set before SetBinding, so the bindings resolve against the newest
                // data item.
                this.jqbRectsTuXinForZhouQiDictOfList[labelForTuXing].Last().DataContext = this.jqbRectsDateDictOfObservableCollection[labelForTuXing].Last();
                Binding xBinding = new Binding(Convert.ToString("$item.JqbXPostion", System.Globalization.CultureInfo.CurrentCulture));
                Binding yBinding = new Binding(Convert.ToString("$item.JqbYPostion", System.Globalization.CultureInfo.CurrentCulture));
                Binding strokeBinding = new Binding(Convert.ToString("$item.JqbColor", System.Globalization.CultureInfo.CurrentCulture));

                Line lineLast = this.jqbRectsTuXinForZhouQiDictOfList[labelForTuXing].Last();
                // X1 and X2 share one binding, as do Y1 and Y2. Both endpoints therefore follow
                // the same item coordinates.
                lineLast.SetBinding(Line.X1Property, xBinding);
                lineLast.SetBinding(Line.Y1Property, yBinding);
                lineLast.SetBinding(Line.X2Property, xBinding);
                lineLast.SetBinding(Line.Y2Property, yBinding);
                lineLast.SetBinding(Shape.StrokeProperty, strokeBinding);
                // The newest segment is set after the loop above so that it keeps the wider width.
                lineLast.StrokeThickness = zLastLineWidth;

                // The high-low lines follow the same order as the candle segments. Unlike them,
                // the newest line keeps the normal width.
                foreach (var item in this.jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing]) {
                    item.StrokeThickness = lineWidth;
                }

                this.canvansList[labelForTuXing][0].Children.Add(this.jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing].Last());

                this.jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing].Last().DataContext = this.jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing].Last();
                Binding xBindingForKHightLow = new Binding(Convert.ToString("$item.JqbXPostion", System.Globalization.CultureInfo.CurrentCulture));
                Binding yBindingForKHightLow = new Binding(Convert.ToString("$item.JqbYPostion", System.Globalization.CultureInfo.CurrentCulture));
                Binding strokeBindingForKHightLow = new Binding(Convert.ToString("$item.JqbColor", System.Globalization.CultureInfo.CurrentCulture));

                Line lineLastForKHightLow = this.jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing].Last();
                lineLastForKHightLow.SetBinding(Line.X1Property, xBindingForKHightLow);
                lineLastForKHightLow.SetBinding(Line.Y1Property, yBindingForKHightLow);
                lineLastForKHightLow.SetBinding(Line.X2Property, xBindingForKHightLow);
                lineLastForKHightLow.SetBinding(Line.Y2Property, yBindingForKHightLow);
                lineLastForKHightLow.SetBinding(Shape.StrokeProperty, strokeBindingForKHightLow);
                // lineWidth is used here, not zLastLineWidth, so the newest high-low line matches
                // the others.
                lineLastForKHightLow.StrokeThickness = lineWidth;
            }
            catch (Exception ex) {
                // Any failure, such as a label missing from one of the dictionaries, is shown in a
                // message box and not rethrown. The canvas may then be left half-updated.
                JqbPublicMethodClass.JqbMasBShow(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 数量
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
        /// <param name="count"></param>
#if OTHER_VERSION
        private void JqbQingQiuDayOne(int label, string labelForTuXing, int count) {
            try {
                // The kJqbI8Zft day is requested first. The loop then reads lastDayMonth20 from
                // index 1 through count, so index 0 is never used here. count must be at most the
                // array length minus one.
                JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, clientGlobalVariable.kJqbI8Zft, "0", false);
                for (int i = 0; i < count; i++) {
                    JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, lastDayMonth20[i + 1], "0", false);
                }
            }
            catch (Exception ex) {
                JqbPublicMethodClass.JqbMasBShow(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 跌涨主图 分钟一仅暂定 可能会收到之前收到的数据
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
#if OTHER_VERSION
        private void JqbReqDayOneDataYuXiaZaiWhenOpenChart(int label, string labelForTuXing, bool requestData, List<uint> timeListHaveGot) {
            try {
                if (requestData) {
                    int dataCount;
                    // One day is requested per 20 display units, so 100 units gives 5 days. The
                    // integer division means fewer than 20 units requests no days. dataCount must
                    // not exceed the length of lastDayMonth20.
                    dataCount = kShowDanYuanNumDictHelp[labelForTuXing] / 20;

                    List<uint> lastTwentyLandedList = new List<uint>();
                    for (int i = 0; i < dataCount; i++) {
                        lastTwentyLandedList.Add(lastDayMonth20[i]);
                    }

                    List<uint> dayOneTimeList = new List<uint>();
                    // Received times are reduced by JqbGetUint and kept once each. This lets the
                    // Contains check below compare whole days.
                    foreach (var item in timeListHaveGot) {
                        var timeItem = JqbGetUint(item);
                        if (!dayOneTimeList.Contains(timeItem)) {
                            dayOneTimeList.Add(timeItem);
                        }
                    }

                    // Lists the recent days with no data yet. If every day is already present,
                    // this stays empty and the final else branch runs.
                    List<uint> hasGotNull = new List<uint>();
                    foreach (var item in lastTwentyLandedList) {
                        if (!dayOneTimeList.Contains(item)) {
                            hasGotNull.Add(item);
                        }
                    }

                    // When logged in, each missing day is fetched separately. When not logged in,
                    // one ranged request covers all of them.
                    if (jqbDengLuOpenWorkMethodDiDictMul.JqbDengLuIsWorkFunBool(label)) {
                        for (int i = 0; i < hasGotNull.Count; i++) {
                            bool requestAndContinuePlot = false;
                            // Only the final request in the loop passes true. Earlier days are
                            // loaded without continuing the plot, so drawing resumes once, after
                            // the last missing day.
                            if (i == hasGotNull.Count - 1) {
                                requestAndContinuePlot = true;
                            }
                            JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, hasGotNull[i], "0", requestAndContinuePlot);
                        }
                    }
                    else if (hasGotNull.Count > 0) {
                        var timeStartUint = hasGotNull.Min();
                        // Missing days run from the earliest to the latest value plus 2678400,
                        // which is 31 × 86400. The end is capped at jqbThisYmd, so a span that
                        // would pass today stops at today.
                        var timeEndUint = hasGotNull.Max() + 2678400;
                        if (timeEndUint > clientGlobalVariable.jqbThisYmd) {
                            timeEndUint = clientGlobalVariable.jqbThisYmd;
                        }

                        JqbQingQiuDayOneBan(label, labelForTuXing, timeStartUint, timeEndUint, true);
                    }
                    else {
                        // No day is missing, so only the range from yesterday up to jqbThisYmd is
                        // requested.
                        DateTime datetimeU = DateTime.Now;
                        JqbQingQiuDayOneBan(label, labelForTuXing, ClientStaticMethodClass.JqbDateTimeToUint(datetimeU.AddDays(-1)), clientGlobalVariable.jqbThisYmd, true);
                    }
                }
            }
            catch (Exception ex) {
                JqbPublicMethodClass.JqbMasBShow(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 打开当日注册默认5个交易日
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
#if OTHER_VERSION
        private void JqbQingQiuDayOneWhenAddDict(int label, string labelForTuXing) {
            try {
                // Five trading days are requested by default when a chart is opened.
                JqbQingQiuDayOneBan(label, labelForTuXing, 5);
            }
            catch (Exception ex) {
                JqbPublicMethodClass.JqbMasBShow(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 要求更精细的footprint 
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
        /// <param name="reDrawBool"></param>
#if OTHER_VERSION
        private void QingQiuLastMinuteOneDataMul(int label, string labelForTuXing, bool reDrawBool) {
            try {
                if (jqbDengLuOpenWorkMethodDiDictMul.JqbDengLuIsWorkFunBool(label)) {
                    uint thisYmdUint = jqbZhengChangTradingDayMul.JqbInsIfTradeOpenByUintFunUint(label);
                    // If the instrument's trading date is today, the 358 time constant is used.
                    // Any other date uses the 243 one.
                    if (thisYmdUint == clientGlobalVariable.jqbThisYmd) {
                        JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, thisYmdUint, clientGlobalVariable.kLastThisTime156002358Jiao, reDrawBool);
                    }
                    else {
                        JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, thisYmdUint, clientGlobalVariable.kLastThisTime156002243Jiao, reDrawBool);
                    }
                }
                else if (reDrawBool) {
                    uint thisYmdUint = jqbZhengChangTradingDayMul.JqbInsIfTradeOpenByUintFunUint(label);
                    if (thisYmdUint == clientGlobalVariable.jqbThisYmd) {
                        JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, thisYmdUint, clientGlobalVariable.kLastThisTime156002358Jiao, reDrawBool);
                    }
                    else {
                        JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, thisYmdUint, clientGlobalVariable.kLastThisTime156002243Jiao, reDrawBool);
                    }
                }
                else {
                    // Not logged in and no redraw: today's date and the 358 constant are used
                    // without checking the instrument's trading date.
                    JqbCloseLastMinuteOneReqAndGetMedBan(label, labelForTuXing, clientGlobalVariable.jqbThisYmd, clientGlobalVariable.kLastThisTime156002358Jiao, reDrawBool);
                }
            }
            catch (Exception ex) {
                JqbPublicMethodClass.JqbMasBShow(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 要求FIN更精细的footprint sometimes have not finished
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
#if OTHER_VERSION
        private void QingQiuLastJqbReportForMul(int label, string labelForTuXing) {
            try {
                if (jqbDengLuOpenWorkMethodDiDictMul.JqbDengLuIsWorkFunBool(label)) {
                    // A trading-open instrument takes its end time from the open-day table.
                    // Otherwise the time comes from kJqbTrTime11, indexed by exchange type, period
                    // and kJqbTrSecondPos3.
                    if (jqbZhengChangTradingDayMul.JqbInsIfTradeOpenByBoolFunBool(label)) {
                        JqbCloseLastJqbReportReqAndGetMedBan(label, labelForTuXing, kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing], clientGlobalVariable.kJqbTaiOpenDayMulTime[jqbPubClientOrder.JqbAccountFenLeiFunStrJqb()][jqbStockOrProduct[jqbTransDayOneDiShuExchangeIdDict[label]] + clientGlobalVariable.kJqbLastReportCount[0]], true);
                    }
                    else {
                        JqbCloseLastJqbReportReqAndGetMedBan(label, labelForTuXing, kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing], clientGlobalVariable.kJqbTrTime11[clientGlobalVariable.kJqbBanFeiShiJianChangGuiMul[jqbStockOrProduct[jqbTransDayOneDiShuExchangeIdDict[label]] + jqbTodaySecondZhouQiMul[jqbTransDayOneDiShuExchangeIdDict[label]] + clientGlobalVariable.kJqbTrSecondPos3]], true);
                    }
                }
                else if (jqbHistorySecond15Dict[labelForTuXing].Count < 7200f / jqbPeriodForNSecondDict[labelForTuXing]) {
                    JqbCloseLastJqbReportReqAndGetMedBan(label, labelForTuXing, kShowLastWeiZiForBeforTodayIndexHelp[labelForTuXing], clientGlobalVariable.kJqbTaiOpenDayMulTime[jqbPubClientOrder.JqbAccountFenLeiFunStrJqb()][jqbStockOrProduct[jqbTransDayOneDiShuExchangeIdDict[label]] + clientGlobalVariable.kJqbLastReportCount[0]], true);
                }
            }
            catch (Exception ex) {
                JqbPublicMethodClass.JqbMasBShow(ex.ToString());
            }
        }
#endif

        /// <summary>
        /// 交易日否
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
#if OTHER_VERSION
        private static bool JqbTodayIsJiaoYiRBoolMul(int label) {
            try {
                // The stock or futures daily history is chosen by JqbDiHuanSecondPublicFunBool for
                // this label.
                if (jqbZhengChangTradingDayMul.JqbDiHuanSecondPublicFunBool(label)) {
                    // The result is true only when the last stored daily bar is dated today. An
                    // empty history throws, and the catch then returns false.
                    return jqbHistoryDayOneDictForGuPiao[label].Values.Last().mtime == clientGlobalVariable.jqbThisYmd;
                }
                else {
                    return jqbHistoryDayOneDictForQihuo[label].Values.Last().mtime == clientGlobalVariable.jqbThisYmd;
                }
            }
            catch (Exception ex) {
                JqbMasBShow(ex.ToString());
                return false;
            }
        }
#endif

        #endregion

        #region 预加载图型步骤1

        /// <summary>
        /// 预加载图型步骤1
        /// </summary>
        /// <param name="label"></param>
        /// <param name="labelForTuXing"></param>
#if OTHER_VERSION
        private void JqbMinuteOneBeforThisDayReuqest预下载Tpl(int label, string labelForTuXing) {
            globalVariablesSetValuesTipsClass.JqbShiTiHeBuShiSet(() => {
                // The flag stays true while the item source is replaced and the combo box reset,
                // then is set back to false.
                clientGlobalVariable.jqbQueRenSkinIsTrOrFalse = true;
                var stockFruitTableView = jqbFilteringTableViewInsDict[label];
                stockFruitTableView.ItemsSource = huOpenQueRenTrOrFalse.JqbDanYuanBeiJingZhuangTai(label, labelForTuXing);
                var skinSubordinateSelectToDicSetId = stockFruitTableView.FindVisualChild<ComboBox>();

                // A fresh model replaces the earlier-day high-low state before the combo box
                // selection is reset to the first entry.
                jqbDayOneShuKHightLowForBeforeDayLoaded[labelForTuXing] = new JqbKHightLowModelLastMinuteOne();
                skinSubordinateSelectToDicSetId.SelectedIndex = 0;

                clientGlobalVariable.jqbQueRenSkinIsTrOrFalse = false;
            });
        }
#endif
        #endregion
    }
}
