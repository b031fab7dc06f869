using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using ZendeVo;
using SolbeTix;
using System.IO.Compression;
using System.Collections.Concurrent;

using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows;
using ObservableClass;
using AvalonDock;
using ObrivexQiHuoClass;
using System.Xml.Serialization;
using System.Windows.Input;
using SelvoLin;
using MyLovePingZhongClass;
using CTPInterop;
using LorvaRia;
using ClientMethodClass;

using System.Windows.Forms.Integration;

using GalleRix;
using JqbStrtctForTransNew;
using RenveNix;


namespace LordaZa
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : CustomWindow , PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback
        ,Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback
        ,Service3ForQiHuo.IMySubscriptionService3Callback
        , IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region "清除页面数据，会调用的事件，包括mousedown，pgupdn等等"
        
        /// <summary>
        /// Resets one chart pane keyed by labelForTuXing. It always empties the pane's canvases,
        /// grid rows, drawing lists and price caches but keeps their dictionary entries. When
        /// gridForCanvansParentOfParentNoBaoLiuBool is true it also removes the pane's entries and
        /// trims shared per-index history. Any exception is written to the error report and
        /// swallowed, so a failure part way leaves the pane half cleared.
        /// </summary>
#if OTHER_VERSION
        private void ClearUiElementForGridForCanvansParent(string labelForTuXing,bool gridForCanvansParentOfParentNoBaoLiuBool)
        {
            try
            {
                // The index is looked up before anything is removed. The history trimming and
                // report cleanup further down depend on it after the pane's own entries are gone.
                int index = FunctionForJinGuGu.GetIndexForGridForCanvansParent(this, labelForTuXing);

                //清除canvansList相关
                for (int i = 0; i < canvansList[labelForTuXing].Count; i++)
                {
                    // Each canvas is emptied before the list itself is cleared, so no drawn
                    // element stays parented to a canvas the list no longer tracks.
                    canvansList[labelForTuXing][i].Children.Clear();
                }

                // canvansList, gridForCanvansParent, gridSplitterRowDictOfList and rowDefList are
                // indexed without a ContainsKey check. A label without a pane throws
                // KeyNotFoundException here, and the catch below ends the whole reset.
                canvansList[labelForTuXing].Clear();



                // The grid's children are cleared before its RowDefinitions. Elements attached to
                // rows that are about to vanish are detached first.
                gridForCanvansParent[labelForTuXing].Children.Clear();
                gridSplitterRowDictOfList[labelForTuXing].Clear();
                rowDefList[labelForTuXing].Clear();
                gridForCanvansParent[labelForTuXing].RowDefinitions.Clear();



                // The caches below may not hold every label, so each is guarded. Clearing keeps
                // the entry so the pane can be refilled without adding keys again.
                if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                {
                    jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Clear();
                }

                if (jqbRectsDateDictOfObservableCollection.ContainsKey(labelForTuXing))
                {
                    jqbRectsDateDictOfObservableCollection[labelForTuXing].Clear();
                }

                if (jqbRectsTuXinForZhouQiDictOfList.ContainsKey(labelForTuXing))
                {
                    jqbRectsTuXinForZhouQiDictOfList[labelForTuXing].Clear();
                }

                if (jqbZhiBiaoOrMoXingOfLinesDataDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].Clear();
                }

                if (jqbZhiBiaoOrMoXingOfLinesDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing].Clear();
                }


                if (jqbZhiBiaoOrMoXingOfRectsDataDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing].Clear();
                }


                if (obrivexZhiBiaoOrMoXingOfRectsDict.ContainsKey(labelForTuXing))
                {
                    obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing].Clear();
                }


                if (jqbFenShiShowVolHightLowDict.ContainsKey(labelForTuXing))
                {
                    jqbFenShiShowVolHightLowDict[labelForTuXing].Clear();
                }

                if (jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict[labelForTuXing].Clear();
                }

                if (jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing].Clear();
                }

                if (jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict[labelForTuXing].Clear();
                }

                if (jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing].Clear();
                }





                if (jqbZhiBiaoOrMoXingOfEllipseDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing].Clear();
                }


                if (jqbZhiBiaoOrMoXingOfEllipsDataDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing].Clear();
                }





                if (jqbZhiBiaoOrMoXingOfTextBlockDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfTextBlockDict[labelForTuXing].Clear();
                }


                if (jqbZhiBiaoOrMoXingOfTextBlockDataDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoOrMoXingOfTextBlockDataDict[labelForTuXing].Clear();
                }




                if (jqbLinesDataForShiZiXianDict.ContainsKey(labelForTuXing))
                {
                    jqbLinesDataForShiZiXianDict[labelForTuXing].Clear();
                }

                if (jqbLinesForShiZiXianDict.ContainsKey(labelForTuXing))
                {
                    jqbLinesForShiZiXianDict[labelForTuXing].Clear();
                }




                // Clearing the 15-second history here only empties this pane's entry. The shared
                // per-index history is trimmed only in the full-removal branch below.
                if (jqbHistorySecond15Dict.ContainsKey(labelForTuXing))
                {
                    jqbHistorySecond15Dict[labelForTuXing].Clear();
                }




                if (jqbLinesDateDictOfObservableCollectionForKHightLow.ContainsKey(labelForTuXing))
                {
                    jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing].Clear();
                }

                if (jqbLinesTuXinForZhouQiDictOfListForKHightLow.ContainsKey(labelForTuXing))
                {
                    jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing].Clear();
                }




                if (kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing))
                {
                    kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing].Clear();
                }



                if (jqbHistorySingleDateForShowPgUpDnDict.ContainsKey(labelForTuXing))
                {
                    jqbHistorySingleDateForShowPgUpDnDict[labelForTuXing].Clear();
                }


                if (obrivexTextBlockForShiZiXiaBiaoDict.ContainsKey(labelForTuXing))
                {
                    obrivexTextBlockForShiZiXiaBiaoDict[labelForTuXing].Clear();
                }


                if (jqbZhiBiaoShowTextBlocksDict.ContainsKey(labelForTuXing))
                {
                    jqbZhiBiaoShowTextBlocksDict[labelForTuXing].Clear();
                }



                //FenShi相关


                if (jqbHistoryDateOfShowForFenShiDict.ContainsKey(labelForTuXing))
                {
                    jqbHistoryDateOfShowForFenShiDict[labelForTuXing].Clear();
                }


                if (jqbLinesTuXingForFenShiPriceDictOfList.ContainsKey(labelForTuXing))
                {
                    jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Clear();
                }

                if (jqbLinesDateForFenShiPriceDictOfObsCol.ContainsKey(labelForTuXing))
                {
                    jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Clear();
                }



                if (obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing))
                {
                    obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing].Clear();
                }



                // Full removal. Besides clearing, the pane's entries are dropped from every
                // dictionary, and index-level caches are cut back to the default load size.
                if (gridForCanvansParentOfParentNoBaoLiuBool)
                {

                    // Assumes the pane grid's parent is a Grid. Any other parent gives null, and
                    // the next line throws into the catch.
                    Grid grid = gridForCanvansParent[labelForTuXing].Parent as Grid;

                    // This clears every child of the parent grid, not only this pane's grid.
                    grid.Children.Clear();


                    gridForCanvansParent.Remove(labelForTuXing);
                    gridSplitterRowDictOfList.Remove(labelForTuXing);
                    canvansList.Remove(labelForTuXing);
                    rowDefList.Remove(labelForTuXing);

                    currencySignDictOfGrid.Remove(labelForTuXing);

                    #region "Grid行列相关--RowDef容器signletonLinesRowDefList、gridSplitterRowDictOfList等"
                    // rowDefStatueDictOfListHelp is indexed directly. It must hold this label
                    // whenever a full removal is requested.
                    rowDefStatueDictOfListHelp[labelForTuXing].Clear();
                    rowDefStatueDictOfListHelp.Remove(labelForTuXing);
                    rowDefStatusEveryChangeddICTBool.Remove(labelForTuXing);
                    obrivexClientStatusSaveHelpForCanvas.Remove(labelForTuXing);
                    jqbClientStatusSaveHelpForCanvasChangedBool.Remove(labelForTuXing);
                    #endregion



                    if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                    {
                        jqbHistoryDateOfShowForRectsDateDict.Remove(labelForTuXing);
                    }

                    if (jqbRectsDateDictOfObservableCollection.ContainsKey(labelForTuXing))
                    {
                        jqbRectsDateDictOfObservableCollection.Remove(labelForTuXing);
                    }

                    if (jqbRectsTuXinForZhouQiDictOfList.ContainsKey(labelForTuXing))
                    {
                        jqbRectsTuXinForZhouQiDictOfList.Remove(labelForTuXing);
                    }

                    if (jqbZhiBiaoOrMoXingOfLinesDataDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfLinesDataDict.Remove(labelForTuXing);
                    }

                    if (jqbZhiBiaoOrMoXingOfLinesDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfLinesDict.Remove(labelForTuXing);
                    }

                    // This removal has no ContainsKey guard. Dictionary.Remove returns false for a
                    // missing key and does not throw.
                    jqbZhiBiaoOrMoXingOfan2LinesDataDict.Remove(labelForTuXing);


                    if (jqbZhiBiaoOrMoXingOfRectsDataDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfRectsDataDict.Remove(labelForTuXing);
                    }


                    if (obrivexZhiBiaoOrMoXingOfRectsDict.ContainsKey(labelForTuXing))
                    {
                        obrivexZhiBiaoOrMoXingOfRectsDict.Remove(labelForTuXing);
                    }


                    if (jqbFenShiShowVolHightLowDict.ContainsKey(labelForTuXing))
                    {
                        jqbFenShiShowVolHightLowDict.Remove(labelForTuXing);
                    }


                    if (jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict.Remove(labelForTuXing);
                    }

                    if (jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict.Remove(labelForTuXing);
                    }

                    if (jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict.Remove(labelForTuXing);
                    }

                    if (jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict.Remove(labelForTuXing);
                    }

                    if (jqbZhiBiaoOrMoXingOfEllipseDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfEllipseDict.Remove(labelForTuXing);
                    }


                    if (jqbZhiBiaoOrMoXingOfEllipsDataDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfEllipsDataDict.Remove(labelForTuXing);
                    }


                    if (jqbZhiBiaoOrMoXingOfTextBlockDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfTextBlockDict.Remove(labelForTuXing);
                    }


                    if (jqbZhiBiaoOrMoXingOfTextBlockDataDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoOrMoXingOfTextBlockDataDict.Remove(labelForTuXing);
                    }

                    if (jqbLinesDataForShiZiXianDict.ContainsKey(labelForTuXing))
                    {
                        jqbLinesDataForShiZiXianDict.Remove(labelForTuXing);
                    }

                    if (jqbLinesForShiZiXianDict.ContainsKey(labelForTuXing))
                    {
                        jqbLinesForShiZiXianDict.Remove(labelForTuXing);
                    }

                    if (jqbHistorySecond15Dict.ContainsKey(labelForTuXing))
                    {
                        jqbHistorySecond15Dict.Remove(labelForTuXing);
                    }

                    if (jqbLinesDateDictOfObservableCollectionForKHightLow.ContainsKey(labelForTuXing))
                    {
                        jqbLinesDateDictOfObservableCollectionForKHightLow.Remove(labelForTuXing);
                    }

                    if (jqbLinesTuXinForZhouQiDictOfListForKHightLow.ContainsKey(labelForTuXing))
                    {
                        jqbLinesTuXinForZhouQiDictOfListForKHightLow.Remove(labelForTuXing);
                    }

                    // Width, unit-count and Y-scale entries are only removed, never cleared,
                    // because they are per-pane settings rather than collections.
                    if (kDanYuanWidthDict.ContainsKey(labelForTuXing))
                    {
                        kDanYuanWidthDict.Remove(labelForTuXing);
                    }


                    if (kShowDanYuanNumDictHelp.ContainsKey(labelForTuXing))
                    {
                        kShowDanYuanNumDictHelp.Remove(labelForTuXing);
                    }


                    if (kDanYuanScanleYHeightDict.ContainsKey(labelForTuXing))
                    {
                        kDanYuanScanleYHeightDict.Remove(labelForTuXing);
                    }


                    
                    if (kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing))
                    {
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.Remove(labelForTuXing);
                    }



                    if (kShowLastWeiZiDictHelp.ContainsKey(labelForTuXing))
                    {
                        kShowLastWeiZiDictHelp.Remove(labelForTuXing);
                    }


                    if (kShowLastWeiZiForBeforTodayIndexHelp.ContainsKey(labelForTuXing))
                    {
                        kShowLastWeiZiForBeforTodayIndexHelp.Remove(labelForTuXing);
                    }


                    if (jqbHistorySingleDateForShowPgUpDnDict.ContainsKey(labelForTuXing))
                    {
                        jqbHistorySingleDateForShowPgUpDnDict.Remove(labelForTuXing);
                    }


                    if (obrivexTextBlockForShiZiXiaBiaoDict.ContainsKey(labelForTuXing))
                    {
                        obrivexTextBlockForShiZiXiaBiaoDict.Remove(labelForTuXing);
                    }


                    if (jqbZhiBiaoShowTextBlocksDict.ContainsKey(labelForTuXing))
                    {
                        jqbZhiBiaoShowTextBlocksDict.Remove(labelForTuXing);
                    }


                    //FenShi相关



                    if (jqbHistoryDateOfShowForFenShiDict.ContainsKey(labelForTuXing))
                    {
                        jqbHistoryDateOfShowForFenShiDict.Remove(labelForTuXing);
                    }


                    if (jqbLinesTuXingForFenShiPriceDictOfList.ContainsKey(labelForTuXing))
                    {
                        jqbLinesTuXingForFenShiPriceDictOfList.Remove(labelForTuXing);
                    }

                    if (jqbLinesDateForFenShiPriceDictOfObsCol.ContainsKey(labelForTuXing))
                    {
                        jqbLinesDateForFenShiPriceDictOfObsCol.Remove(labelForTuXing);
                    }


                    if (jqbFenShiDanYuanWidthDict.ContainsKey(labelForTuXing))
                    {
                        jqbFenShiDanYuanWidthDict.Remove(labelForTuXing);
                    }


                    

                    if (obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing))
                    {
                        obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp.Remove(labelForTuXing);
                    }

                    


                    if (jqbFenShiDanYuanScaleYHeightDict.ContainsKey(labelForTuXing))
                    {
                        jqbFenShiDanYuanScaleYHeightDict.Remove(labelForTuXing);
                    }

                    //Panel相关

                    if(jqbPanKouLabelDateDictOfObsColl.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouLabelDateDictOfObsColl.Remove(labelForTuXing);
                    }
                    
                    
                    if (jqbPanKouChengJiaoMingXiDictOfObserColl.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouChengJiaoMingXiDictOfObserColl.Remove(labelForTuXing);
                    }


                    //field

                    if (jqbPanKouShiDangBoolDictForWaiPan.ContainsKey(labelForTuXing))
                    {
                        jqbPanKouShiDangBoolDictForWaiPan.Remove(labelForTuXing);
                    }


                    if (jqbWaiPanTuXingShiQuJiaoYiSuo.ContainsKey(labelForTuXing))
                    {
                        jqbWaiPanTuXingShiQuJiaoYiSuo.Remove(labelForTuXing);
                    }


                    // Index-level data is cleared only when the index still has data. A second
                    // reset of the same index skips this call.
                    if (FunctionForJinGuGu.HasDataForIndex(index))
                    {
                        ClearDataForIndex(index);
                    }


                    //周期相关

                    if (jqbPeriodForNSecondDict.ContainsKey(labelForTuXing))
                    {
                        jqbPeriodForNSecondDict.Remove(labelForTuXing);
                    }

                    if (obrivexPeriodforMinuteMulDict.ContainsKey(labelForTuXing))
                    {
                        obrivexPeriodforMinuteMulDict.Remove(labelForTuXing);
                    }

                    if (obrivexPeriodForDayMulDict.ContainsKey(labelForTuXing))
                    {
                        obrivexPeriodForDayMulDict.Remove(labelForTuXing);
                    }


                    //历史数据只保留默认加载的个数

                    int minuteOneCount = jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[index].Count;

                    // Keeps the default number of one-minute records and drops the extra ones from
                    // the end of the list. For example, with 1500 records and countOfMinuteOneLoad
                    // 1000, the last 500 are removed and the first 1000 stay.
                    if (minuteOneCount > countOfMinuteOneLoad)
                    {
                        for (int i = 0; i < minuteOneCount - countOfMinuteOneLoad; i++)
                        {
                            // The count is taken once before the loop, and each pass removes the
                            // current last element. This stays correct while the list shrinks.
                            jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[index].RemoveAt(jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[index].Count - 1);
                        }
                    }


                    // Stock and futures day history sit in separate dictionaries with different
                    // value types. This check picks the one the index belongs to.
                    if (FunctionForJinGuGu.IsGuPiaoForIndex(index))
                    {
                        int dayOneCount = jqbHistoryDayOneDictForGuPiao[index].Count;

                        if (dayOneCount > countOfDayOneLoad)
                        {
                            for (int i = 0; i < dayOneCount - countOfDayOneLoad; i++)
                            {
                                // Last() on a Dictionary follows its enumeration order, which is
                                // not a documented sort order. Which keys count as "extra" depends
                                // on how entries were inserted and removed.
                                Dictionary<uint, ObrivexHistory> dayOneDict = jqbHistoryDayOneDictForGuPiao[index];
                                // Last() enumerates the whole dictionary on every pass. Trimming n
                                // extra entries from m costs about n times m steps.
                                KeyValuePair<uint, ObrivexHistory> lastPair = jqbHistoryDayOneDictForGuPiao[index].Last();
                                dayOneDict.Remove(lastPair.Key);
                            }
                        }
                    }
                    else
                    {
                        int dayOneCount = jqbHistoryDayOneDictForQihuo[index].Count;

                        if (dayOneCount > countOfDayOneLoad)
                        {
                            for (int i = 0; i < dayOneCount - countOfDayOneLoad; i++)
                            {
                                Dictionary<uint, ObrivexQiHuoDayClass> dayOneDict = jqbHistoryDayOneDictForQihuo[index];
                                KeyValuePair<uint, ObrivexQiHuoDayClass> lastPair = jqbHistoryDayOneDictForQihuo[index].Last();
                                dayOneDict.Remove(lastPair.Key);
                            }
                        }
                    }


                    // Matching keys are collected first and removed in a second loop. Removing
                    // from a Dictionary while enumerating it with foreach throws
                    // InvalidOperationException.
                    List<long> reportKeysForRemove = new List<long>();

                    foreach (KeyValuePair<long, List<ObrivexReportForClientDict>> pair in jqbReportForClientDictBeforeToday)
                    {
                        // Report keys encode their index. Every earlier report record belonging to
                        // this pane's index is dropped, whichever pane loaded it.
                        if (FunctionForJinGuGu.GetIndexFromReportKey(pair.Key) == index)
                        {
                            reportKeysForRemove.Add(pair.Key);
                        }
                    }

                    foreach (long reportKey in reportKeysForRemove)
                    {
                        // The keys came from this same dictionary just above, so the check only
                        // matters if another thread removes one in between. The callback behaviour
                        // allows concurrent calls.
                        if (jqbReportForClientDictBeforeToday.ContainsKey(reportKey))
                        {
                            jqbReportForClientDictBeforeToday.Remove(reportKey);
                        }
                    }
                    
                }

             }
            catch(Exception ex)
            {

                // Errors are logged rather than rethrown, so callers such as mouse or page-key
                // handlers carry on even when the reset is incomplete.
                FunctionForJinGuGu.WriteToFileForErrorReport(ex.ToString());
            }

        }
#endif

        #endregion
    }
}
