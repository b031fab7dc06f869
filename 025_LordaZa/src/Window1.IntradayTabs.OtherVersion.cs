using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

using System.ServiceModel;


using System.Windows.Threading;

using System.ServiceModel.Channels;


using System.Windows.Media.TextFormatting;

using System.Timers;
using System.Windows.Interop;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;


namespace LordaZa
{
    public partial class Window1 : CustomWindow,PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region createaddkey
        /// <summary>
        /// Every per-chart dictionary gets an entry for this label here. Each one is guarded by
        /// ContainsKey, so calling this again for the same label never throws and never resets
        /// state that already exists. Code that later indexes these dictionaries by label relies on
        /// this having run first.
        /// </summary>
#if OTHER_VERSION
        private void JqbFenShiCreateAddKeyLabelForTuXing(string labelForTuXing)
        {

            //if bucunzai th ,entertimeadd istimechamgedict
            if (!kShowLastWeiZiForBeforTodayIndexHelp.ContainsKey(labelForTuXing))
            {
                DateTime today = DateTime.Now;
                // On weekends the fallback date steps back to the preceding Friday: Saturday minus
                // one day, Sunday minus two. For example, Sunday the 9th stores Friday the 7th.
                if (today.DayOfWeek != DayOfWeek.Saturday && DateTime.Now.DayOfWeek != DayOfWeek.Sunday)
                {
                    kShowLastWeiZiForBeforTodayIndexHelp.Add(labelForTuXing, DateTime.Now);
                }
                else if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                {
                    kShowLastWeiZiForBeforTodayIndexHelp.Add(labelForTuXing, DateTime.Now.AddDays(-2));
                }
                // This is a separate if rather than an else branch. It cannot double-add because
                // only Saturday reaches it, and neither earlier branch adds on a Saturday.
                if (DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                {
                    kShowLastWeiZiForBeforTodayIndexHelp.Add(labelForTuXing, DateTime.Now.AddDays(-1));
                }
            }


            if (!jqbHistorySingleDateForShowPgUpDnDict.ContainsKey(labelForTuXing))
            {
                jqbHistorySingleDateForShowPgUpDnDict.Add(labelForTuXing, DateTime.Now);
            }

            if (!obrivexTextBlockForShiZiXiaBiaoDict.ContainsKey(labelForTuXing))
            {
                obrivexTextBlockForShiZiXiaBiaoDict.Add(labelForTuXing, new TextBlock());
            }

            if (!jqbZhiBiaoShowTextBlocksDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoShowTextBlocksDict.Add(labelForTuXing, new TextBlock());
            }

            if (!jqbHistoryDateOfShowForFenShiDict.ContainsKey(labelForTuXing))
            {
                jqbHistoryDateOfShowForFenShiDict.Add(labelForTuXing, DateTime.Now);
            }

            if (!jqbLinesTuXingForFenShiPriceDictOfList.ContainsKey(labelForTuXing))
            {
                jqbLinesTuXingForFenShiPriceDictOfList.Add(labelForTuXing, new List<Line>());
            }

            if (!jqbLinesDateForFenShiPriceDictOfObsCol.ContainsKey(labelForTuXing))
            {
                jqbLinesDateForFenShiPriceDictOfObsCol.Add(labelForTuXing, new ObservableCollection<Line2Date>());
            }

            if (!jqbZhiBiaoOrMoXingOfLinesDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfLinesDict.Add(labelForTuXing, new List<LineTagClass>());
            }

            if (!jqbZhiBiaoOrMoXingOfLinesDataDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfLinesDataDict.Add(labelForTuXing, new ObservableCollection<LineTagClass2Date>());
            }

            if (!obrivexZhiBiaoOrMoXingOfRectsDict.ContainsKey(labelForTuXing))
            {
                obrivexZhiBiaoOrMoXingOfRectsDict.Add(labelForTuXing, new List<RectTagClass>());
            }

            if (!jqbZhiBiaoOrMoXingOfRectsDataDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfRectsDataDict.Add(labelForTuXing, new ObservableCollection<RectTagClass2Date>());
            }

            if (!jqbFenShiShowVolHightLowDict.ContainsKey(labelForTuXing))
            {
                jqbFenShiShowVolHightLowDict.Add(labelForTuXing, new List<double>());
            }

            if (!jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict.Add(labelForTuXing, new List<RectTagClass>());
            }

            if (!jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict.Add(labelForTuXing, new ObservableCollection<RectTagClass2Date>());
            }

            if (!jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict.Add(labelForTuXing, new List<RectTagClass>());
            }

            if (!jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict.Add(labelForTuXing, new ObservableCollection<RectTagClass2Date>());
            }

            if (!jqbZhiBiaoOrMoXingOfEllipseDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfEllipseDict.Add(labelForTuXing, new List<EllipseTagClass>());
            }

            if (!jqbZhiBiaoOrMoXingOfEllipsDataDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfEllipsDataDict.Add(labelForTuXing, new ObservableCollection<EllipseTagClass2Date>());
            }

            if (!jqbZhiBiaoOrMoXingOfTextBlockDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfTextBlockDict.Add(labelForTuXing, new TextBlock());
            }

            if (!jqbZhiBiaoOrMoXingOfTextBlockDataDict.ContainsKey(labelForTuXing))
            {
                jqbZhiBiaoOrMoXingOfTextBlockDataDict.Add(labelForTuXing, new ObservableCollection<TdangAndTextBlock2DateTime>());
            }

            if (!jqbLinesDataForShiZiXianDict.ContainsKey(labelForTuXing))
            {
                jqbLinesDataForShiZiXianDict.Add(labelForTuXing, new ObservableCollection<Line2Price>());
            }

            if (!jqbLinesForShiZiXianDict.ContainsKey(labelForTuXing))
            {
                jqbLinesForShiZiXianDict.Add(labelForTuXing, new List<RectTagClass>());
            }

            if (!jqbFenShiDanYuanWidthDict.ContainsKey(labelForTuXing))
            {
                // A width of 0 means no unit width has been computed for this chart yet.
                jqbFenShiDanYuanWidthDict.Add(labelForTuXing, 0);
            }

            if (!obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing))
            {
                obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp.Add(labelForTuXing, new List<double>());
            }

            if (!jqbFenShiDanYuanScaleYHeightDict.ContainsKey(labelForTuXing))
            {
                jqbFenShiDanYuanScaleYHeightDict.Add(labelForTuXing, new List<double>());
            }

            if (!jqbPanKouLabelDateDictOfObsColl.ContainsKey(labelForTuXing))
            {
                jqbPanKouLabelDateDictOfObsColl.Add(labelForTuXing, new ObrivexPanKouLabelDateObservableCollection());
            }

            if (!jqbPanKouChengJiaoMingXiDictOfObserColl.ContainsKey(labelForTuXing))
            {
                jqbPanKouChengJiaoMingXiDictOfObserColl.Add(labelForTuXing, new ObservableCollection<ChengJiaoMingXi>());
            }

            if (!jqbPanKouShiDangBoolDictForWaiPan.ContainsKey(labelForTuXing))
            {
                jqbPanKouShiDangBoolDictForWaiPan.Add(labelForTuXing, false);
            }

            if (!jqbWaiPanTuXingShiQuJiaoYiSuo.ContainsKey(labelForTuXing))
            {
                jqbWaiPanTuXingShiQuJiaoYiSuo.Add(labelForTuXing, false);
            }

            // New charts start with the default periods held in second15, periodForMinuteMul and
            // periodForDayMul. A chart that already exists keeps whatever period it has switched
            // to.
            if (!jqbPeriodForNSecondDict.ContainsKey(labelForTuXing))
            {
                jqbPeriodForNSecondDict.Add(labelForTuXing, second15);
            }

            if (!obrivexPeriodforMinuteMulDict.ContainsKey(labelForTuXing))
            {
                obrivexPeriodforMinuteMulDict.Add(labelForTuXing, periodForMinuteMul);
            }

            if (!obrivexPeriodForDayMulDict.ContainsKey(labelForTuXing))
            {
                obrivexPeriodForDayMulDict.Add(labelForTuXing, periodForDayMul);
            }

        }
#endif



        #endregion
        #region tabitemHelp
        /// <summary>
        /// When the tab loses focus, the shown label list is copied into the save list and then
        /// both the shown list and the grid rows are cleared. Selected restores from the save list.
        /// Copying before clearing is what keeps the labels alive across the switch.
        /// </summary>
#if OTHER_VERSION
        private void tabItemDefault_Unselected(object sender, RoutedEventArgs e)
        {
            try
            {
                // The save list is cleared first, so it only ever holds the most recent snapshot.
                jqbBanKuaiLabelListTmpSave.Clear();
                foreach (int item in jqbLabelListForShowTmp)
                {
                    jqbBanKuaiLabelListTmpSave.Add(item);
                }
                jqbLabelListForShowTmp.Clear();

                jqbGridViewObservableCollection.Clear();
                
                // This count is always 0 because the grid was cleared just above.
                statusBarLabelForDongTaiZiXun.Content = "市场情况观察去掉: " + jqbGridViewObservableCollection.Count.ToString() + "手机:" + DateTime.Now;
                
            }
            catch (Exception ex)
            {
                // Any exception is reported through the message helper instead of escaping the tab
                // event.
                TouChuCuoWuXiaoXiMessageDelegateHelp(ex.ToString());
            }
        }
#endif
        #endregion
        #region tabitemhelp
#if OTHER_VERSION
        private void tabItemDefault_Selected(object sender, RoutedEventArgs e)
        {
            try
            {
                //界面加载的问题解决
                if (firstTimeBool)
                {
                    firstTimeBool = false;
                }
                else
                {
                    // Saved labels are appended to the shown list. This depends on Unselected
                    // having emptied that list; otherwise the labels would appear twice.
                    foreach (int item in jqbBanKuaiLabelListTmpSave)
                    {
                        jqbLabelListForShowTmp.Add(item);
                    }
                    // The grid is rebuilt with one placeholder row per label, so the row count
                    // matches the label count before DringRowAdaptFunc runs.
                    jqbGridViewObservableCollection.Clear();


                    for (int i = 0; i < jqbLabelListForShowTmp.Count(); i++)
                    {
                        jqbGridViewObservableCollection.Add(new WaiPanHangQingTable());
                    }


                    DringRowAdaptFunc(this);

                    statusBarLabelForDongTaiZiXun.Content = "市场情况观察加入: " + jqbGridViewObservableCollection.Count.ToString() + "手机:" + DateTime.Now;

                }
                
            }
            catch (Exception ex)
            {
                TouChuCuoWuXiaoXiMessageDelegateHelp(ex.ToString());
            }
            

        }
#endif
        #endregion
        #region imageforstackpanel
        /// <summary>
        /// This runs when a chart panel closes by mouse or Esc. It copies the panel's saved layout
        /// into the KeyFuOne slot before the panel image is set.
        /// </summary>
#if OTHER_VERSION
        private void ImageForStackPanelForTabItemMouseDownAndKeyBoardEsc(string labelForTuXing)
        {
            try
            {
                if (rowDefStatusEveryChangeddICTBool.ContainsKey(labelForTuXing))
                {
                    // Element [1] of the saved layout list is read as a model name. The list needs
                    // at least two entries; otherwise the index throws and the catch below reports
                    // it.
                    string velua = rowDefStatueDictOfListHelp[labelForTuXing][1];
                    // Layouts whose model maps to "Qh" set the panel image immediately and return.
                    // In that case nothing is copied into KeyFuOne, and the canvas state is
                    // skipped as well.
                    if (jqbJiaoYiMoXingNameAndClassNameDict.ContainsKey(velua) && jqbJiaoYiMoXingNameAndClassNameDict[velua] == "Qh")
                    {
                        SetImageGriForStackPanelForQiHuoHelp(this, labelForTuXing, true);
                        return;
                    }
                    // The KeyFuOne row list is cleared before copying, so it ends up as an exact
                    // copy of this label's layout.
                    rowDefStatueDictOfListHelp[KeyFuOne].Clear();//beforequit
                    foreach (string item in rowDefStatueDictOfListHelp[labelForTuXing]) //quit helpclear
                    {
                        rowDefStatueDictOfListHelp[KeyFuOne].Add(item);//add save every change 
                    }
                }
                if (jqbClientStatusSaveHelpForCanvasChangedBool.ContainsKey(labelForTuXing))
                {
                    // Canvas state is appended to KeyFuOne without clearing it first. Entries from
                    // earlier closes remain in front of the new ones.
                    obrivexClientStatusSaveHelpForCanvas[KeyFuOne].AddRange(obrivexClientStatusSaveHelpForCanvas[labelForTuXing].ToArray());
                }

                // Panels without saved layout or canvas flags still reach this call. The image is
                // set on every path that does not throw.
                SetImageGriForStackPanelForQiHuoHelp(this, labelForTuXing, true);

            }
            catch (Exception ex)
            {
                TouChuCuoWuXiaoXiMessageDelegateHelp(ex.ToString());
            }



        }
#endif
        #endregion
    }
}
