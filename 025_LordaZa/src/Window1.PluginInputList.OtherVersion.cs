#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using SolbeTix;

namespace LordaZa {
    
    
    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 : LordaZa.CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        
        /// <summary>
        /// Appends one entry to listObjectIn for each input the model named by moXingName declares,
        /// in the order of jqbJiaoYiMoXingNameAndClassNameDict[moXingName]; the model reads the
        /// list by position, so an unrecognised name adds nothing and shifts every later input.
        /// </summary>
#if OTHER_VERSION
        private void ObrivexAddDataToDll(int label, string labelForTuXing, string moXingName, System.Collections.Generic.List<object> listObjectIn, bool receivingData, bool newBarBool) {
            // A model counts as a minute-line model only when it has an entry in
            // jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict; those models get dictionaries cut
            // down to their related labels, others get the full shared dictionaries.
            bool isMinKline;//判断要添加数据到dll的模型是否 是 分钟线模型
            try {
                isMinKline = false;//判断要添加数据到dll的模型是否 是 分钟线模型
                if (jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.ContainsKey(moXingName)) {
                    isMinKline = true;//分钟线模型
                }
                // Must run before the loop below, which indexes
                // jqbJiaoYiMoXingNameAndClassNameDict[moXingName] directly and throws
                // KeyNotFoundException if no entry exists for the model.
                _getClassNameToFieldNameHelp(this, moXingName, isMinKline);
                foreach (KeyValuePair<string, string> childjqbJiaoYiXiangGuanXingAndClassNameDict in jqbJiaoYiMoXingNameAndClassNameDict[moXingName]) {
                    switch (childjqbJiaoYiXiangGuanXingAndClassNameDict.Value) {
                        case "boolReceivingData":
                            // Passed as a boxed bool; true means server data has been received for
                            // this call.
                            if (!receivingData) {
                                listObjectIn.Add(false);
                            } else {
                                listObjectIn.Add(true);//true 有收到 服务端数据
                            }
                            break;
                        case "zhiBiaoLabel":
                            listObjectIn.Add(label);
                            break;
                        case "historyClose":
                            List<float> tempFloatListCloseForAdd = new List<float>();
                            // When labelForTuXing has no history, an empty list is still added so
                            // the positions of later inputs stay fixed. The same holds for the
                            // other history series below.
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++) {
                                    tempFloatListCloseForAdd.Add(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfClose);
                                }
                            }
                            listObjectIn.Add(tempFloatListCloseForAdd);
                            break;
                        case "historyOpen":
                            List<float> tempFloatListOpenForAdd = new List<float>();
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++) {
                                    tempFloatListOpenForAdd.Add(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfOpen);
                                }
                            }
                            listObjectIn.Add(tempFloatListOpenForAdd);
                            break;
                        case "historyHigh":
                            List<float> tempFloatListMaxForAdd = new List<float>();
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++) {
                                    tempFloatListMaxForAdd.Add(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfHigh);
                                }
                            }
                            listObjectIn.Add(tempFloatListMaxForAdd);
                            break;
                        case "historyLow":
                            List<float> tempFloatListMinForAdd = new List<float>();
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++) {
                                    tempFloatListMinForAdd.Add(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfLow);
                                }
                            }
                            listObjectIn.Add(tempFloatListMinForAdd);
                            break;
                        case "historyVolume":
                            List<float> tempFloatListVolumeForAdd = new List<float>();
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++) {
                                    tempFloatListVolumeForAdd.Add(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfVolume);
                                }
                            }
                            listObjectIn.Add(tempFloatListVolumeForAdd);
                            break;
                        case "historyAmount":
                            List<float> tempFloatListAmountForAdd = new List<float>();
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++) {
                                    tempFloatListAmountForAdd.Add(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfAmount);
                                }
                            }
                            listObjectIn.Add(tempFloatListAmountForAdd);
                            break;
                        case "historyDatetime":
                            // Times are kept as uint, unlike the float price and volume series.
                            List<uint> tempFloatListDatetimeForAdd = new List<uint>();
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++) {
                                    tempFloatListDatetimeForAdd.Add(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mtime);
                                }
                            }
                            listObjectIn.Add(tempFloatListDatetimeForAdd);
                            break;
                        case "historyStockInHistoryForSbuject":
                            List<ObrivexHistory> listjqbHistoryNewSecondMarketForAdd = new List<ObrivexHistory>();
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) {
                                // Hands over the stored list itself, not a copy, so changes made
                                // by the model show up in the shared history.
                                listjqbHistoryNewSecondMarketForAdd = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing];
                            }
                            listObjectIn.Add(listjqbHistoryNewSecondMarketForAdd);
                            break;
                        case "historyMinuteOneZhouQiDataDictOfListOfToday":
                            if (isMinKline) {
                                Dictionary<int, List<ObrivexHistory>> obrivexHistoryMinuteOneZhouQiDataDictOfListOfTodayForChuanShu = new Dictionary<int, List<ObrivexHistory>>();
                                // Keeps only the periods related to this model that have data
                                // today; periods with no entry are left out instead of being added
                                // as empty lists.
                                foreach (int childXianZhouQi in jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName]) {
                                    if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(childXianZhouQi)) {
                                        obrivexHistoryMinuteOneZhouQiDataDictOfListOfTodayForChuanShu.Add(childXianZhouQi, jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[childXianZhouQi]);
                                        // Shows the last period copied on the status bar; it is
                                        // overwritten on every match, so only the final one
                                        // remains visible.
                                        this.statusBarLabelForDongTaiZiXun.Content = childXianZhouQi.ToString() + ". 状态栏在JqbAddDataToDll:" + DateTime.Now.ToString();
                                    }
                                }
                                listObjectIn.Add(obrivexHistoryMinuteOneZhouQiDataDictOfListOfTodayForChuanShu);
                            } else {
                                // Non minute-line models receive the whole shared dictionary by
                                // reference.
                                listObjectIn.Add(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday);
                            }
                            break;
                        case "historyMinuteOneZhouQiDateDictOfListOfBeforToday":
                            if (isMinKline) {
                                // Same filtering as the today case, applied to data from before
                                // today.
                                Dictionary<int, List<ObrivexHistory>> obrivexHistoryMinuteOneZhouQiDataDictOfListOfTodayForChuanShu = new Dictionary<int, List<ObrivexHistory>>();
                                foreach (int childXianZhouQi in jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName]) {
                                    if (jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.ContainsKey(childXianZhouQi)) {
                                        obrivexHistoryMinuteOneZhouQiDataDictOfListOfTodayForChuanShu.Add(childXianZhouQi, jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[childXianZhouQi]);
                                        this.statusBarLabelForDongTaiZiXun.Content = childXianZhouQi.ToString() + ". 状态栏在JqbAddDataToDll:" + DateTime.Now.ToString();
                                    }
                                }
                                listObjectIn.Add(obrivexHistoryMinuteOneZhouQiDataDictOfListOfTodayForChuanShu);
                            } else {
                                listObjectIn.Add(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday);
                            }
                            break;
                        case "historySecond15Dict":
                            // Only non minute-line models receive this input; for a minute-line
                            // model nothing is appended, so the entries after it move one position
                            // earlier.
                            if (!isMinKline) {
                                listObjectIn.Add(jqbHistorySecond15Dict);
                            }
                            break;
                        case "reportForClientDictOfListToday":
                            if (isMinKline) {
                                Dictionary<int, List<ObrivexReportForClientDict>> obrivexReportForClientDictForKline = new Dictionary<int, List<ObrivexReportForClientDict>>();
                                // Copies today's reports for each related label; the model's own
                                // label, if it has a report, is then added below even when it is
                                // not among the related labels.
                                foreach (int childLabel in jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName]) {
                                    if (jqbReportForClientDictToday.ContainsKey(childLabel)) {
                                        obrivexReportForClientDictForKline.Add(childLabel, jqbReportForClientDictToday[childLabel]);
                                        this.statusBarLabelForDongTaiZiXun.Content = childLabel.ToString() + ". 状态栏在JqbAddDataToDll:" + DateTime.Now.ToString();
                                    }
                                }
                                if (!obrivexReportForClientDictForKline.ContainsKey(label) && jqbReportForClientDictToday.ContainsKey(label)) {
                                    // A label with no today report is left out, as the related
                                    // labels above are, so the rest of the list is still filled.
                                    obrivexReportForClientDictForKline.Add(label, jqbReportForClientDictToday[label]);
                                }
                                listObjectIn.Add(obrivexReportForClientDictForKline);
                            } else {
                                listObjectIn.Add(jqbReportForClientDictToday);
                            }
                            break;
                        case "reportForClientDictOfListBeforeToday":
                            if (isMinKline) {
                                // Keyed by long like the source dictionary, so the model receives
                                // the same key type as the unfiltered case.
                                Dictionary<long, List<ObrivexReportForClientDict>> obrivexReportForClientDictForKline = new Dictionary<long, List<ObrivexReportForClientDict>>();
                                foreach (KeyValuePair<long, List<ObrivexReportForClientDict>> child in jqbReportForClientDictBeforeToday) {
                                    // Keys are long here but labels elsewhere are int;
                                    // Convert.ToInt32 throws OverflowException for a key outside
                                    // the int range, which aborts the whole method through the
                                    // outer catch.
                                    int tempLabel = Convert.ToInt32(child.Key);
                                    if (jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName].Contains(tempLabel)) {
                                        obrivexReportForClientDictForKline.Add(child.Key, child.Value);
                                    }
                                }
                                listObjectIn.Add(obrivexReportForClientDictForKline);
                            } else {
                                listObjectIn.Add(jqbReportForClientDictBeforeToday);
                            }
                            break;
                        case "historyDayOneDictForGuPiao":
                            if (isMinKline) {
                                Dictionary<int, List<ObrivexHistory>> obrivexHistoryDayOneDictForGuPiaoForKline = new Dictionary<int, List<ObrivexHistory>>();
                                foreach (int childLabel in jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName]) {
                                    if (jqbHistoryDayOneDictForGuPiao.ContainsKey(childLabel)) {
                                        // ToList makes a new list per label, so the model can
                                        // change its copy without touching the stored daily
                                        // history.
                                        obrivexHistoryDayOneDictForGuPiaoForKline.Add(childLabel, jqbHistoryDayOneDictForGuPiao[childLabel].ToList());
                                        this.statusBarLabelForDongTaiZiXun.Content = childLabel.ToString() + ". 状态栏在JqbAddDataToDll:" + DateTime.Now.ToString();
                                    }
                                }
                                if (!obrivexHistoryDayOneDictForGuPiaoForKline.ContainsKey(label) && jqbHistoryDayOneDictForGuPiao.ContainsKey(label)) {
                                    // Same as the report case: a label missing from
                                    // jqbHistoryDayOneDictForGuPiao is left out.
                                    obrivexHistoryDayOneDictForGuPiaoForKline.Add(label, jqbHistoryDayOneDictForGuPiao[label].ToList());
                                }
                                listObjectIn.Add(obrivexHistoryDayOneDictForGuPiaoForKline);
                            } else {
                                // Passed whole and uncopied, unlike the minute-line branch above.
                                listObjectIn.Add(jqbHistoryDayOneDictForGuPiao);
                            }
                            break;
                        case "huaTuInfo":
                            // Starts at 1 and is handed to huaTuJiLuSaveRead, which returns the
                            // drawing time saved for labelForTuXing; that returned value is what
                            // the model receives.
                            uint tempTuXingWindowNodeDateTime = 1;
                            tempTuXingWindowNodeDateTime = huaTuJiLuSaveRead(this, labelForTuXing, tempTuXingWindowNodeDateTime);
                            listObjectIn.Add(tempTuXingWindowNodeDateTime);
                            break;
                        // Names with no matching case add nothing, so every name listed for the
                        // model needs a case here or the model's inputs shift.
                        default:
                            break;
                    }
                }
            } catch (Exception err) {
                ObrivexMessageBox.Show(err.Message);
            }
        }
#endif
    }
}

#pragma warning restore 1591
