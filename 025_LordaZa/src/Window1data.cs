using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ObservableClass;
using SolbeTix;
using ClientMethodClass;
using AvalonDock;
using Microsoft.Win32;

using System.Windows.Threading;

namespace LordaZa
{
    public partial class Window1 : CustomWindow
    {
        #region to 15MiaoGengxin

        public static Dictionary<string, List<ObrivexHistory>> jqbHistorySecond15Dict = new Dictionary<string, List<ObrivexHistory>>();
        public static Dictionary<string, ObrivexFenZhongDateCreateHelpClass>
            jqbHistorySecond15PriceTmpDictHelp = new Dictionary<string, ObrivexFenZhongDateCreateHelpClass>();

        //保存显示到窗体的数据,高度低，以及最新数据

        //跟随更新，每次显示历史数据时，保存数据，追加的时候，直接判断，用storedata


        Dictionary<string, int> jqbPeriodForNSecondDict;

        // the layout row of the 14th quote-panel entry; the model tab's description heads of the input/output check boxes (display text)
        internal const int periodForDay14 = 14;
        internal static readonly string[] strHeadInCheckBoxs = Enumerable.Repeat(string.Empty, 14).ToArray();
        internal static readonly string[] strHeadOutCheckBoxs = Enumerable.Repeat(string.Empty, 7).ToArray();

#if OTHER_VERSION
        private void JqbTuXin15MiaoGengxin(Dictionary<int, ObrivexReport> jqbReportDict)
        {
            try
            {
                foreach (var kv in jqbRectsDateDictOfObservableCollection)
                {
                    string row = kv.Key;
                    int jiaoyisuoOfRow = ClientHelpers.GetNumFromRowOfJqbHistory(this, row);
                    // Rows with no report in this batch are skipped.
                    if (jqbReportDict.ContainsKey(jiaoyisuoOfRow))
                    {
                        ObrivexReport jqbReport = jqbReportDict[jiaoyisuoOfRow];
                        // Only rows whose chart is currently fully drawn are updated here; rows
                        // not fully drawn are left alone until they are drawn again.
                        if (ClientHelpers.IsTuXinRectsNowFullShow(ClientHelpers.GetUIElementRowNameFromCanvasOrSubWindowDict(this, row)))
                        {
                            if (jqbRectsDateDictOfObservableCollection[row].Count > 0)
                            {
                                // Incremental updates run only when the row state's first entry
                                // equals the struct length, the last position is zero and the
                                // report is newer than the current time; otherwise the report is
                                // skipped for this row.
                                if (rowDefStatueDictOfListHelp[row][0] == ClientHelpers.GetRowDefStatueStructLength() && kShowLastWeiZiDictHelp[row] == 0 && jqbReport.mtime > ClientHelpers.GetNowTime())
                                {
                                    // Redraw instead of appending when the bar count has reached
                                    // the number of slots the row can show, or when the latest
                                    // price leaves the stored high/low range, since the existing
                                    // bars were scaled to that range.
                                    if (jqbRectsDateDictOfObservableCollection[row].Count >= kShowDanYuanNumDictHelp[row] ||
                                        jqbReportForClientDictToday[jiaoyisuoOfRow].Last().mfNewPrice >
                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[row].First()[0] ||
                                        jqbReportForClientDictToday[jiaoyisuoOfRow].Last().mfNewPrice <
                                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[row].First()[1])
                                    {
                                        {
                                            ContentControl uieOfH = ClientHelpers.GetUIElementRowNameFromCanvasOrSubWindowDict(this, row);
                                            // The full-show flag is cleared before the redraw, so
                                            // that later reports do not take the incremental path
                                            // on a chart that is being rebuilt.
                                            ClientHelpers.SetTuXinRectsNowFullShow(this, row, false);

                                            {
                                                ClientHelpers.XiuGaiDrawingRectsHightObservableCollectionToTuXin(this, uieOfH, jiaoyisuoOfRow,
                                                    row, false);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The report time is snapped to the start of its period,
                                        // so every report inside one period maps to the same t and
                                        // one bar.
                                        uint t = ClientHelpers.GetNSecondPeriodTime(jqbPeriodForNSecondDict[row], jqbReport.mtime);

                                        if (t > jqbHistorySecond15PriceTmpDictHelp[row].GetCurrentDate())
                                        {
                                            // A new bar is added only when t is exactly one period
                                            // after the current bar; a gap of two or more periods
                                            // (missed reports or a pause) falls to the else branch
                                            // and redraws the whole row instead of leaving empty
                                            // slots.
                                            if (t == jqbHistorySecond15PriceTmpDictHelp[row].GetCurrentDate() + jqbPeriodForNSecondDict[row])
                                            {
                                                {
                                                    #region create new yuansu;
                                                    // The period start is stored before the bar is
                                                    // added, so a later report in the same period takes
                                                    // the update branch below.
                                                    jqbHistorySecond15PriceTmpDictHelp[row].SetCurrentDate((uint)(t));
                                                    // A new bar opens with the open, high, low and close
                                                    // all set to the first price seen in the period.
                                                    jqbHistorySecond15Dict[row].Add(ClientHelpers.GetJqbHistoryNew());
                                                    jqbHistorySecond15Dict[row].Last().mtime = t;

                                                    jqbHistorySecond15Dict[row].Last().mfOpen =
                                                        jqbReport.mfNewPrice;
                                                    jqbHistorySecond15Dict[row].Last().mfHigh =
                                                        jqbReport.mfNewPrice;
                                                    jqbHistorySecond15Dict[row].Last().mfLow =
                                                        jqbReport.mfNewPrice;
                                                    jqbHistorySecond15Dict[row].Last().mfClose =
                                                        jqbReport.mfNewPrice;
                                                    jqbHistorySecond15Dict[row].Last().mfVolume =
                                                        jqbReport.mfVolume;
                                                    jqbHistorySecond15Dict[row].Last().mfAmount =
                                                        jqbReport.mfAmount;
                                                    // The same bar object is added to the shown list, so
                                                    // later high/low/close updates on the last bar also
                                                    // reach it.
                                                    jqbHistoryDateOfShowForRectsDateDict[row].Add(
                                                        jqbHistorySecond15Dict[row].Last());
                                                    {
                                                        {
                                                            #region create a new rect
                                                            {

                                                                // The rect collection and the high/low line
                                                                // collection each get one entry so their counts stay
                                                                // in step with each other and with the bars; the
                                                                // index below assumes this.
                                                                jqbRectsDateDictOfObservableCollection[row]
                                                                .Add(ClientHelpers.GetJqbLinesDataForObservableCollec());//add, 新的矩形

                                                                jqbLinesDateDictOfObservableCollectionForKHightLow[row]
                                                                .Add(ClientHelpers.GetJqbLinesDataForObservableCollec());//add, 新的矩形
                                                                // Index of the rect just added, e.g. 40 rects gives
                                                                // last = 39; the position must be set before the
                                                                // rect is built from it.
                                                                int last = jqbRectsDateDictOfObservableCollection[row].Count - 1;//set value
                                                                ClientHelpers.SetWeiZiFromRow(this, row, last);
                                                                ClientHelpers.SetDateBjMessageFromRow(this, row);

                                                                // The final true asks for a new rect; the update
                                                                // branch passes false to change the last rect
                                                                // instead.
                                                                ClientHelpers.
                                                                CreateJqbRectFromRowJqbNStrucPeriod(this,
                                                                row, ClientHelpers.GetRowDefStatueStructLength(),
                                                                true);
                                                            }

                                                            #endregion
                                                        }


                                                    }
                                                    #endregion
                                                }
                                            }
                                            else
                                            {
                                                // A period earlier than or not next to the stored
                                                // one cannot be appended, so the row is marked not
                                                // fully shown and rebuilt from its data.
                                                ContentControl uieOfH = ClientHelpers.GetUIElementRowNameFromCanvasOrSubWindowDict(this, row);
                                                ClientHelpers.SetTuXinRectsNowFullShow(this, row, false);
                                                ClientHelpers.XiuGaiDrawingRectsHightObservableCollectionToTuXin(this, uieOfH, jiaoyisuoOfRow, row, false);
                                            }
                                        }
                                        else
                                        {
                                            {
                                                {
                                                    #region 只更改区间元素
                                                    {
                                                        // Within the current period only high, low and close
                                                        // move; open keeps the first price of the period.
                                                        jqbHistorySecond15Dict[row].Last().mfHigh =
                                                            ClientHelpers.GetAbsMax(
                                                                jqbHistorySecond15Dict[row].Last().mfHigh,
                                                                jqbReport.mfNewPrice);
                                                        jqbHistorySecond15Dict[row].Last().mfLow =
                                                            ClientHelpers.GetAbsMin(
                                                                jqbHistorySecond15Dict[row].Last().mfLow,
                                                                jqbReport.mfNewPrice);
                                                        // Amount and volume are overwritten, not summed, so
                                                        // the bar takes the report's values as they stand.
                                                        jqbHistorySecond15Dict[row].Last().mfClose =
                                                            jqbReport.mfNewPrice;
                                                        jqbHistorySecond15Dict[row].Last().mfAmount =
                                                            jqbReport.mfAmount;
                                                        jqbHistorySecond15Dict[row].Last().mfVolume =
                                                            jqbReport.mfVolume;

                                                        //最后修改一个jqbRect,这个矩形对最后的矩形进行更改
                                                        int last = jqbRectsDateDictOfObservableCollection[row].Count - 1;//set value
                                                        // The last rect is redrawn in place, so the position
                                                        // points at the final index and no rect is added.
                                                        ClientHelpers.SetWeiZiFromRow(this, row, last);

                                                        ClientHelpers.
                                                        CreateJqbRectFromRowJqbNStrucPeriod(this,
                                                        row, ClientHelpers.GetRowDefStatueStructLength(),
                                                        false);
                                                    }
                                                    #endregion
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else if (jqbRectsDateDictOfObservableCollection[row].Count == 0)
                            {
                                // A row marked fully shown but with no rects has nothing to
                                // update, so it is rebuilt from scratch.
                                ContentControl uieOfH = ClientHelpers.GetUIElementRowNameFromCanvasOrSubWindowDict(this, row);
                                ClientHelpers.SetTuXinRectsNowFullShow(this, row, false);
                                ClientHelpers.XiuGaiDrawingRectsHightObservableCollectionToTuXin(this, uieOfH, jiaoyisuoOfRow, row, false);
                            }
                        }
                    }

                };
            }
            catch (Exception e)
            {
                // Any error while handling one row stops the loop for all remaining rows; the
                // error is logged and shown, and the method returns without rethrowing.
                ClientHelpers.XieRiZhiAndMassageBoxShow(ClientHelpers.GetStringFromException(e));
            }
        }
#endif



        #endregion //to 15miaoGenxin
    }
}
