/*
 * Finds the chart documents in the AvalonDock tabs and works out which tab is active or under the
 * mouse. It also keeps each chart's crosshair time label and left-scroll position up to date. The
 * crosshair method turns the crosshair's x offset into a bar index and writes that bar's time into
 * a TextBlock, formatted by the chart's stored row layout. The two left-shift overloads move the
 * stored last-visible position back by a fraction of the visible unit count, clamp it at the
 * oldest bar, then redraw. The tab helpers scan jqbDockManager.Documents and compare titles or
 * ToString() results. Every method catches exceptions, logs the message and falls back to a
 * default result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ServiceModel;
using ZendeVo;//用于传递用户名及登陆状态
using SolbeTix;
using ObservableClass;
using NPH;
using System.Windows.Threading;
using TWSLib;//只是在交易程序中使用
using DataAdapter;//用于传输数据给图形
using WindowResizer;
using AvalonDock;
using JqbQiHuoClass;
using ZhouQiDataFactory;
using RenveNix;
using JqbOrder;
using SaveMySeriesInstrument;//保存用户添加的指标
using LoadSiteDoc;//保留自选股用到了。
using DymnamicConvertWpfControlAddNewControl;//动态添加控件用。
using System.Runtime.InteropServices;//调用Api用，自选股有用到。
using Microsoft.Win32;//调用Api用
using Hwg.StockToolIns;
using CtpInterface;
using ImportExportXml;
using StrctForTransNew;
using System.Speech.Synthesis;//添加语音朗读命名空间，需添加 System.Speech组件
using System.Media;//添加播放声音的功能

namespace QuoteWpfClient
    {
    /// <summary>
    /// Interaction logic for window1.xaml
    /// </summary>
        public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
        {
         #region 右侧横向滚动条
        /// <summary>
        /// Updates the time label under the vertical crosshair of the chart keyed by
        /// labelForTuXing, using the dictionaries that share that label as key.
        /// </summary>
        private void JqbLeftRightShiZiXianXiaBiaoMoveMehtod(string labelForTuXing)
        {
            try
            {
                // The crosshair's x position is the kztd of element [0][1] of this chart's line
                // data, and it is also used as the label's left margin below.
                double shiftleft = jqbLinesDataForShiZiXianDict[labelForTuXing][0][1].kztd;
                // GetDrawListVisiableWidth turns the pixel offset into an index into the visible
                // date list; the bounds check below silently skips a negative or past-end index.
                int kshuduWidth = GetDrawListVisiableWidth(labelForTuXing, shiftleft);
                if (kshuduWidth < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count && kshuduWidth >= 0)
                {
                    DateTime shijian = Convert.ToDateTime(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][kshuduWidth].mtime);
                    // The row layout picks the format: "一行" gives the short time, "二行" gives the
                    // long time with seconds, and the string-table constant gives the full
                    // ToString() value. Any other value leaves the old text in place, but the
                    // margin is still updated.
                    if (rowDefStatueDictOfListHelp[labelForTuXing][0] == "一行")
                    {
                        jqbTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Text = shijian.ToShortTimeString();
                    }
                    else
                    {
                        if (rowDefStatueDictOfListHelp[labelForTuXing][0] == "二行")
                        {
                            jqbTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Text = shijian.ToLongTimeString();
                        }
                        if (rowDefStatueDictOfListHelp[labelForTuXing][0] == Holders.StringTable.GetConstant(137730))
                        {
                            jqbTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Text = shijian.ToString();
                        }
                    }
                    // The top margin is the first canvas's height minus 30, so the label sits 30
                    // units above that canvas's bottom edge.
                    jqbTextBlockForShiZiXiaBiaoDict[labelForTuXing][0][0].Margin = new System.Windows.Thickness(shiftleft, canvansList[labelForTuXing][0].Height - 30, 0, 0);
                }
            }
            catch (Exception ex)
            {

                // A missing dictionary key throws KeyNotFoundException and ends here, with only
                // the message logged.
                logger.Error(ex.Message);
            }
        }
        #endregion
        #region CTPJYFenShi
        /// <summary>
        /// Scrolls a chart left through a history dictionary keyed by chart label.
        /// kShowLastWeiZiDictHelp holds a position that only moves down here. For example, with 200
        /// units, a reserve of 10, 500 bars and a ratio of 0.5, the limit is 190 - 500 = -310, and
        /// each call subtracts 100 until that limit is reached.
        /// </summary>
        private void JqbLeftShiftSingleDayMethod(string labelForTuXing, ContentControl tabItem, Dictionary<string, List<JqbHistory>> jqbHistoryDateTmp)
        {
            try
            {
                int kshuduWidth = JqbGetDrawListVisiableWidth(labelForTuXing);
                // Being exactly at the lower limit means the oldest bar is already shown, so only
                // the status bar is updated.
                if (kShowLastWeiZiDictHelp[labelForTuXing] == kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu - jqbHistoryDateTmp[labelForTuXing].Count)
                {
                    statusBarLabelForDongTaiZiXun.Text = "没有数据了:" + DateTime.Now;
                }
                else if (jqbHistoryDateTmp[labelForTuXing].Count > kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu)
                {
                    // The cast truncates the fractional step toward zero.
                    kShowLastWeiZiDictHelp[labelForTuXing] = (int)(kShowLastWeiZiDictHelp[labelForTuXing] - kShowDanYuanNumDictHelp[labelForTuXing] * this.kShiftLeftRightCountAddSubBiLi);
                    // Clamps an overshoot back to the lower limit. In the example, -300 would
                    // become -310 instead of -400.
                    if (jqbHistoryDateTmp[labelForTuXing].Count + kShowLastWeiZiDictHelp[labelForTuXing] < kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu)
                    {
                        kShowLastWeiZiDictHelp[labelForTuXing] = kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu - jqbHistoryDateTmp[labelForTuXing].Count;
                    }
                    // The redraw helper is called first with the label and false, then with the
                    // tab, visible width, label and true; this order is kept in both overloads.
                    JqbLeftShiubottom5LinesYYSBFenShiBottomHuaWeiZhiShenJiMethod(labelForTuXing, false);
                    JqbLeftShiubottom5LinesYYSBFenShiBottomHuaWeiZhiShenJiMethod(tabItem, kshuduWidth, labelForTuXing, true);
                }
                else
                {
                    // Reached when the history is no longer than the visible units minus the
                    // reserve, so there is nothing to scroll.
                    statusBarLabelForDongTaiZiXun.Text = "非常遗憾，没有更多数据！:" + DateTime.Now;
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Same scrolling as the string-keyed overload, but the history list is looked up by the
        /// visible-width index kshuduWidth instead of by the label; a missing index throws and is
        /// logged.
        /// </summary>
        private void JqbLeftShiftSingleDayMethod(string labelForTuXing, ContentControl tabItem, Dictionary<int, List<JqbHistory>> jqbHistoryDateTmp)
        {
            try
            {
                int kshuduWidth = JqbGetDrawListVisiableWidth(labelForTuXing);
                if (kShowLastWeiZiDictHelp[labelForTuXing] == kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu - jqbHistoryDateTmp[kshuduWidth].Count)
                {
                    statusBarLabelForDongTaiZiXun.Text = "没有数据了:" + DateTime.Now;
                }
                else if (jqbHistoryDateTmp[kshuduWidth].Count > kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu)
                {
                    kShowLastWeiZiDictHelp[labelForTuXing] = (int)(kShowLastWeiZiDictHelp[labelForTuXing] - kShowDanYuanNumDictHelp[labelForTuXing] * this.kShiftLeftRightCountAddSubBiLi);
                    if (jqbHistoryDateTmp[kshuduWidth].Count + kShowLastWeiZiDictHelp[labelForTuXing] < kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu)
                    {
                        kShowLastWeiZiDictHelp[labelForTuXing] = kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu - jqbHistoryDateTmp[kshuduWidth].Count;
                    }
                    JqbLeftShiubottom5LinesYYSBFenShiBottomHuaWeiZhiShenJiMethod(labelForTuXing, false);
                    JqbLeftShiubottom5LinesYYSBFenShiBottomHuaWeiZhiShenJiMethod(tabItem, kshuduWidth, labelForTuXing, true);
                }
                else
                {
                    statusBarLabelForDongTaiZiXun.Text = "非常遗憾，没有更多数据！:" + DateTime.Now;
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        #endregion
        #region 获取活动TabItem
        /// <summary>
        /// True only when the control's ToString() equals "分时图". A null tabItem throws inside the
        /// try and yields false.
        /// </summary>
        private static bool JqbGetFenShiBool(ContentControl tabItem)
        {
            try
            {

                string objCompareString = tabItem.ToString();
                bool isfenshi;
                if (objCompareString == "分时图")
                {

                    isfenshi = true;
                }
                else
                {
                    isfenshi = false;
                }
                return isfenshi;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Same test as JqbGetFenShiBool, but against "周期图".
        /// </summary>
        private static bool JqbGetZhouQiBool(ContentControl tabItem)
        {
            try
            {
                string objCompareString = tabItem.ToString();
                bool isZhouQi;
                if (objCompareString == "周期图")
                {

                    isZhouQi = true;
                }
                else
                {
                    isZhouQi = false;
                }
                return isZhouQi;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 获取告示板活动TabItem标签
        /// </summary>
        /// <returns></returns>
        private string JqbGetLabelFromTabItemIsMouseOver()
        {
            // Returns "" when no document is under the mouse. The loop does not break, so if
            // several documents report IsMouseOver, the last one enumerated wins.
            string str = "";
            try
            {
                DocumentContent documentContentActive;
                using (var guiDes2 = jqbDockManager.Documents.GetEnumerator())
                {
                    while (guiDes2.MoveNext())
                    {
                        documentContentActive = guiDes2.Current;
                        if (documentContentActive.IsMouseOver)
                        {
                            str = documentContentActive.Title;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return str;
        }
        /// <summary>
        /// Same scan as the mouse-over lookup, but keyed on IsActiveDocument. It returns that
        /// document's Title, or "" when none is active.
        /// </summary>
        private string JqbGetLabelForTuXingFromTabItemIsActaive()
        {
            string str = "";
            try
            {
                DocumentContent documentContentActive;
                using (var guiDes2 = jqbDockManager.Documents.GetEnumerator())
                {
                    while (guiDes2.MoveNext())
                    {
                        documentContentActive = guiDes2.Current;
                        if (documentContentActive.IsActiveDocument)
                        {
                            str = documentContentActive.Title;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return str;
        }
        private AvalonDock.DocumentContent JqbGetDocFromDocIsActiveDocument()
        {
            // When no document is active, the method returns a new, unattached DocumentContent, so
            // the callers' ToString() comparisons always have an object to work on.
            AvalonDock.DocumentContent dco = new AvalonDock.DocumentContent();
            try
            {
                DocumentContent documentContentActive;
                using (var guiDes2 = jqbDockManager.Documents.GetEnumerator())
                {
                    while (guiDes2.MoveNext())
                    {
                        documentContentActive = guiDes2.Current;
                        if (documentContentActive.IsActiveDocument)
                        {
                            dco = documentContentActive;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return dco;
        }
        /// <summary>
        /// Each of these predicates does a fresh scan through JqbGetDocFromDocIsActiveDocument and
        /// compares the active document's ToString() with a single name.
        /// </summary>
        private bool JqbActiveDocIsTuXing()
        {
            if (JqbGetDocFromDocIsActiveDocument().ToString() == Holders.StringTable.GetConstant(138427))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when the active document is neither the string-table chart name nor
        /// jqbhangqingbiaoName. This includes the fallback object returned when nothing is active.
        /// </summary>
        private bool JqbActiveDocIsTuXingAndHangQingBiaoNot()
        {
            string ss = JqbGetDocFromDocIsActiveDocument().ToString();
            if (ss != Holders.StringTable.GetConstant(138427) && ss != jqbhangqingbiaoName)
            {
                return true;
            }
            return false;
        }
        private bool JqbActiveDocIsHangQingBiao()
        {
            if (JqbGetDocFromDocIsActiveDocument().ToString() == jqbhangqingbiaoName)
            {
                return true;
            }
            return false;
        }
        private bool JqbActiveDocIsFenShi()
        {
            if (JqbGetDocFromDocIsActiveDocument().ToString() == "分时图")
            {
                return true;
            }
            return false;
        }
        private bool JqbActiveDocIsZhouQiTu()
        {
            if (JqbGetDocFromDocIsActiveDocument().ToString() == "周期图")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resolves the label to its tab and then applies the "分时图" test. A label with no matching
        /// document yields the blank ContentControl fallback.
        /// </summary>
        private bool JqbGetFenShiBoolFromLabel(string labelForTuXing)
        {
            try
            {
                ContentControl tabItem = JqbGetTabItemFromLabel(labelForTuXing);
                bool isfushi = JqbGetFenShiBool(tabItem);
                return isfushi;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Compares each document's ToString() with the type name that
        /// GetjqbtuxingTypeNameFromTitle derives from the label. Unlike the title scans, it returns
        /// the first match.
        /// </summary>
        private ContentControl JqbGetTabItemFromLabel(string labelForTuXing)//tu的类名称,传label
        {
            ContentControl tabTitem = new ContentControl();
            try
            {
                DocumentContent documentContentActive;
                using (var guiDes2 = jqbDockManager.Documents.GetEnumerator())
                {
                    while (guiDes2.MoveNext())
                    {
                        documentContentActive = guiDes2.Current;
                        if (documentContentActive.ToString() == GetjqbtuxingTypeNameFromTitle(labelForTuXing))
                        {
                            tabTitem = documentContentActive;
                            // Returning inside the using block still disposes the enumerator.
                            return tabTitem;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
            return tabTitem;
        }
#endregion
    }
}
