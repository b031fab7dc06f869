/*
 * Handles the main window's chart clicks: it sets the period of the active chart document (one
 * minute, a minute multiple, one day or a day multiple), switches a document between its two chart
 * kinds, toggles a one-day flag and pages through the data. Each period change follows one order:
 * get the active document and its label, look up a count for that label, write a period marker
 * into item 0 of the label's row status list, mark the label as changed, retitle the document,
 * refresh margins and the canvas context menu, then redraw. State is shared through per-label
 * dictionaries on the window, and the marker the period draws write is what the one-day toggle
 * later checks. Every click handler except the one-day one logs its exceptions through a
 * try/catch; the two multiple-period draws have none.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AvalonDock;

namespace LordaZa
{
    public partial class Window1
    {
        /// <summary>
        /// Redraws the active chart as the one-minute chart by writing constant 26610 as the period
        /// marker. JqbZhouQiTuDrawForMinMul writes the same marker for a 60-second period, and
        /// Button_ClickForQieHuanDayMulOrSing requires it before it toggles the one-day flag.
        /// </summary>
        private void JqbZhouQiTuDrawForMinOne()
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                Holders.JqbGetDocTmpIsActiveForZhouQiQieHuan.GetDocAndLabel(this, out docTmp, out labelForTuXing);
                int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
                // Item 0 of this label's row status list is the period marker;
                // Button_ClickForQieHuanDayMulOrSing compares the list's first item with constant
                // 26610.
                Holders.SetRowStatueListItem.SetItem(Holders.RowDefStatueDictItem.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(26610));
                // Each period change in this file sets the label's entry in
                // rowDefStatusEveryChangeddICTBool to true before the redraw.
                Holders.SetChartChangedFlag.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
                Holders.SetDocumentTitleOrHeader.SetTitle(docTmp, Holders.ConcatChartTitle.ConcatString(Holders.StringTable.GetConstant(137641), Holders.LabelText.Format(labelForTuXing)));
                Holders.JqbTuXinMarginSetForToZhouQi.Refresh(this, labelForTuXing);
                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
                // The redraw comes last, after the status marker, title, margins and context menu
                // have been updated.
                Holders.InitZhouQiTu.Draw(this, docTmp, count, labelForTuXing, true);
            }
            catch (Exception ex)
            {
                // The exception is logged as text and not rethrown, so the click ends without
                // further effect.
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Takes the minute multiple from the sender's Tag, whether a Button or a MenuItem raised
        /// the click. A tag below 1 falls back to the value selected in comboBoxForMinuteMul, and a
        /// combo value below 1 shows a message and stops.
        /// </summary>
        private void Button_ClickForZhouQiMinute15(object sender, RoutedEventArgs e)
        {
            try
            {
                object tag = Holders.NewDefaultTag.Create();
                Button button = sender as Button;
                if (button != null)
                {
                    tag = Holders.FrameworkElementTag.GetValue(button);
                }
                MenuItem menuItem = sender as MenuItem;
                if (menuItem != null)
                {
                    tag = Holders.FrameworkElementTag.GetValue(menuItem);
                }
                // A Tag that is not a string makes this cast throw InvalidCastException, which the
                // catch below logs.
                int mul = Holders.StringToInt32.ToInt((string)tag);
                if (mul < 1)
                {
                    int selectedMul = (int)Holders.ConvertToNumber.Parse(Holders.ConvertToString.BoxValue(Holders.ComboSelection.GetValue(comboBoxForMinuteMul)));
                    if (selectedMul < 1)
                    {
                        Holders.MessageBoxShow.Show(Holders.StringTable.GetConstant(139051));
                        return;
                    }
                    // periodForMinuteMul holds minutes at this point and is turned into seconds
                    // further down.
                    periodForMinuteMul = selectedMul;
                }
                else
                {
                    periodForMinuteMul = mul;
                }
                Label statusLabel = statusBarLabelForDongTaiZiXun;
                string prefix = Holders.StringTable.GetConstant(139088);
                // The status text is built from the minute count, so this must run before the
                // multiplication by 60. Example: tag "15" gives 15 here, the status shows 15, and
                // 900 seconds are passed on.
                string mulText = Holders.IntToText.ToText(ref periodForMinuteMul);
                string suffix = Holders.StringTable.GetConstant(139104);
                DateTime now = Holders.DateTimeNow.Now();
                Holders.SetContentControlContent.SetContent(statusLabel, Holders.ConcatFourStrings.Concat(prefix, mulText, suffix, Holders.DateTimeToText.ToText(ref now)));
                // From here on periodForMinuteMul holds seconds, not minutes.
                periodForMinuteMul *= 60;
                int seconds = periodForMinuteMul;
                Holders.JqbZhouQiTuDrawForMinMul.Apply(this, seconds);
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Redraws the active chart for a minute-multiple period given in seconds. It has no
        /// try/catch of its own, so an exception reaches the caller.
        /// </summary>
        internal void JqbZhouQiTuDrawForMinMul(int periodForMinMulThis)
        {
            DocumentContent docTmp;
            string labelForTuXing;
            Holders.JqbGetDocTmpIsActiveForZhouQiQieHuan.GetDocAndLabel(this, out docTmp, out labelForTuXing);
            int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
            // Example: 900 seconds writes marker 79534, while 60 seconds writes 26610 like the
            // one-minute draw, which keeps the one-day toggle available.
            if (periodForMinMulThis != 60)
            {
                Holders.SetRowStatueListItem.SetItem(Holders.RowDefStatueDictItem.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(79534));
            }
            else
            {
                Holders.SetRowStatueListItem.SetItem(Holders.RowDefStatueDictItem.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(26610));
            }
            // The seconds are stored only for a label that already has a key in
            // obrivexPeriodforMinuteMulDict; no key is added here.
            if (Holders.PeriodOrVolumeContainsKey.ContainsKey(obrivexPeriodforMinuteMulDict, labelForTuXing))
            {
                Holders.SetChartLabelItem.SetItem(obrivexPeriodforMinuteMulDict, labelForTuXing, periodForMinMulThis);
            }
            Holders.SetChartChangedFlag.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
            Holders.SetDocumentTitleOrHeader.SetTitle(docTmp, Holders.ConcatChartTitle.ConcatString(Holders.StringTable.GetConstant(137641), Holders.LabelText.Format(labelForTuXing)));
            Holders.JqbTuXinMarginSetForToZhouQi.Refresh(this, labelForTuXing);
            Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
            Holders.InitZhouQiTu.Draw(this, docTmp, count, labelForTuXing, true);
        }

        /// <summary>
        /// The work goes through Holders.JqbZhouQiTuDrawForDayOne with this window, and this
        /// handler has no try/catch of its own.
        /// </summary>
        private void Button_ClickForZhouQiDayOne(object sender, RoutedEventArgs e)
        {
            Holders.JqbZhouQiTuDrawForDayOne.Run(this);
        }

        /// <summary>
        /// Redraws the active chart as the one-day chart with marker 2696, following the same steps
        /// as the one-minute draw inside its own try/catch.
        /// </summary>
        internal void JqbZhouQiTuDrawForDayOne()
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                Holders.JqbGetDocTmpIsActiveForZhouQiQieHuan.GetDocAndLabel(this, out docTmp, out labelForTuXing);
                int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
                Holders.SetRowStatueListItem.SetItem(Holders.RowDefStatueDictItem.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(2696));
                Holders.SetChartChangedFlag.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
                Holders.SetDocumentTitleOrHeader.SetTitle(docTmp, Holders.ConcatChartTitle.ConcatString(Holders.StringTable.GetConstant(137641), Holders.LabelText.Format(labelForTuXing)));
                Holders.JqbTuXinMarginSetForToZhouQi.Refresh(this, labelForTuXing);
                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
                Holders.InitZhouQiTu.Draw(this, docTmp, count, labelForTuXing, true);
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Reads the day multiple from the sender's Tag the way the minute handler does, but with
        /// no combo fallback and no lower bound: the parsed value is used as it is.
        /// </summary>
        private void Button_ClickForZhouQiDay7(object sender, RoutedEventArgs e)
        {
            try
            {
                object tag = Holders.NewDefaultTag.Create();
                Button button = sender as Button;
                if (button != null)
                {
                    tag = Holders.FrameworkElementTag.GetValue(button);
                }
                MenuItem menuItem = sender as MenuItem;
                if (menuItem != null)
                {
                    tag = Holders.FrameworkElementTag.GetValue(menuItem);
                }
                int mul = Holders.StringToInt32.ToInt((string)tag);
                periodForDayMul = mul;
                Label statusLabel = statusBarLabelForDongTaiZiXun;
                string prefix = Holders.StringTable.GetConstant(139088);
                // The status text shows the day count, so this runs before the value becomes
                // seconds. Example: tag "7" shows 7 and passes on 7 × nSecondsPerOneDay seconds.
                string mulText = Holders.IntToText.ToText(ref periodForDayMul);
                string suffix = Holders.StringTable.GetConstant(139111);
                DateTime now = Holders.DateTimeNow.Now();
                Holders.SetContentControlContent.SetContent(statusLabel, Holders.ConcatFourStrings.Concat(prefix, mulText, suffix, Holders.DateTimeToText.ToText(ref now)));
                // After this line periodForDayMul holds seconds.
                periodForDayMul *= nSecondsPerOneDay;
                int seconds = periodForDayMul;
                Holders.JqbZhouQiTuDrawForDayMul.Apply(this, seconds);
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Redraws the active chart for a multi-day period given in seconds, writing marker 80020
        /// whatever the value. Unlike the minute version, no day count maps back to the one-day
        /// marker 2696. It has no try/catch, so exceptions reach the caller.
        /// </summary>
        internal void JqbZhouQiTuDrawForDayMul(int periodForDayMulThis)
        {
            DocumentContent docTmp;
            string labelForTuXing;
            Holders.JqbGetDocTmpIsActiveForZhouQiQieHuan.GetDocAndLabel(this, out docTmp, out labelForTuXing);
            int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
            Holders.SetRowStatueListItem.SetItem(Holders.RowDefStatueDictItem.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(80020));
            // The seconds are stored only for a label that already has a key in
            // obrivexPeriodForDayMulDict.
            if (Holders.PeriodOrVolumeContainsKey.ContainsKey(obrivexPeriodForDayMulDict, labelForTuXing))
            {
                Holders.SetChartLabelItem.SetItem(obrivexPeriodForDayMulDict, labelForTuXing, periodForDayMulThis);
            }
            Holders.SetChartChangedFlag.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
            Holders.SetDocumentTitleOrHeader.SetTitle(docTmp, Holders.ConcatChartTitle.ConcatString(Holders.StringTable.GetConstant(137641), Holders.LabelText.Format(labelForTuXing)));
            Holders.JqbTuXinMarginSetForToZhouQi.Refresh(this, labelForTuXing);
            Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
            Holders.InitZhouQiTu.Draw(this, docTmp, count, labelForTuXing, true);
        }

        /// <summary>
        /// Opens a chart tab only when jqbdataGrid1ForHangQingBiao has a selected row; a
        /// SelectedIndex of -1 means none, and a message is shown instead.
        /// </summary>
        private void Button_ClickForTuXing(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Holders.SelectorSelectedIndex.GetSelectedIndex(jqbdataGrid1ForHangQingBiao) > -1)
                {
                    Holders.JqbCreateTabItemLuoJiAndMethod.Run(this);
                }
                else
                {
                    Holders.MessageBoxShow.Show(Holders.StringTable.GetConstant(139116));
                }
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Switches the active document between its two chart kinds. mode stays 0 when the document
        /// passes neither check, and then nothing beyond the lookups happens; a document passing
        /// both checks ends in mode 2, because the K check runs second.
        /// </summary>
        private void Button_ClickForQieHuan(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                // The switch takes an intraday page as well as a period chart, so the active
                // chart is taken without the period-chart check of the period draws.
                JqbGetDocTmpIsActiveForTuXinQieHuan(out docTmp, out labelForTuXing);
                int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
                Holders.ContentOrTitle.Invoke(docTmp);
                int mode = 0;
                if (Holders.ObrivexIsFenShiDocument.Check(docTmp))
                {
                    mode = 1;
                }
                if (Holders.ObrivexIsKDocument.Check(docTmp))
                {
                    mode = 2;
                }
                switch (mode)
                {
                    // Mode 1, a document passing the FenShi check: it is retitled with the same
                    // constant 137641 as the period draws, its margins are set for ToZhouQi and it
                    // is redrawn with InitZhouQiTu.
                    case 1:
                        Holders.SetDocumentTitleOrHeader.SetTitle(docTmp, Holders.ConcatChartTitle.ConcatString(Holders.StringTable.GetConstant(137641), Holders.LabelText.Format(labelForTuXing)));
                        Holders.JqbTuXinMarginSetForToZhouQi.Refresh(this, labelForTuXing);
                        Holders.SetContentControlContent.SetContent(statusBarLabelForDongTaiZiXun, Holders.StringTable.GetConstant(139149));
                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
                        Holders.InitZhouQiTu.Draw(this, docTmp, count, labelForTuXing, true);
                        // The status label is set before the draw and read back after it, so the
                        // appended text follows whatever the label holds once the draw has run.
                        Label minuteLabel = statusBarLabelForDongTaiZiXun;
                        Holders.SetContentControlContent.SetContent(minuteLabel, Holders.ConcatStatusBarText.Combine(Holders.ContentControlContent.GetContent(minuteLabel), Holders.StringTable.GetConstant(137664)));
                        break;
                    // Mode 2, a K document: it is retitled with constant 137598, its margins are
                    // set for ToFenShi and it is redrawn with InitFenShiFuTu, with its own pair of
                    // status texts.
                    case 2:
                        Holders.SetDocumentTitleOrHeader.SetTitle(docTmp, Holders.ConcatChartTitle.ConcatString(Holders.StringTable.GetConstant(137598), Holders.LabelText.Format(labelForTuXing)));
                        Holders.JqbTuXinMarginSetForToFenShi.Refresh(this, labelForTuXing);
                        Holders.SetContentControlContent.SetContent(statusBarLabelForDongTaiZiXun, Holders.StringTable.GetConstant(139164));
                        Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
                        Holders.InitFenShiFuTu.Draw(this, docTmp, count, labelForTuXing, true);
                        Label dayLabel = statusBarLabelForDongTaiZiXun;
                        Holders.SetContentControlContent.SetContent(dayLabel, Holders.ConcatStatusBarText.Combine(Holders.ContentControlContent.GetContent(dayLabel), Holders.StringTable.GetConstant(139179)));
                        break;
                }
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Unlike JqbGetDocTmpIsActiveForZhouQiQieHuan, this never shows a message or returns
        /// early, so labelForTuXing is always the result of the title lookup.
        /// </summary>
        private void JqbGetDocTmpIsActiveForTuXinQieHuan(out DocumentContent docTmp, out string labelForTuXing)
        {
            labelForTuXing = "";
            docTmp = Holders.DockManagerActiveDocument.GetActiveDocument(this);
            labelForTuXing = Holders.DocumentContentTitle.GetLabel(docTmp);
        }

        /// <summary>
        /// Returns the active document and its label for the period draws. When the document fails
        /// the ObrivexIsKDocument check, a message is shown and the method returns with docTmp set
        /// and labelForTuXing still empty; it does not throw, so the caller sees only the empty
        /// label.
        /// </summary>
        internal void JqbGetDocTmpIsActiveForZhouQiQieHuan(out DocumentContent docTmp, out string labelForTuXing)
        {
            labelForTuXing = "";
            docTmp = Holders.DockManagerActiveDocument.GetActiveDocument(this);
            if (!Holders.ObrivexIsKDocument.Check(docTmp))
            {
                Holders.MessageBoxShow.Show(Holders.StringTable.GetConstant(139194));
                return;
            }
            labelForTuXing = Holders.DocumentContentTitle.GetLabel(docTmp);
        }

        /// <summary>
        /// Toggles the OnlyOneDayFlag kept for this label in obrivexClientStatusSaveHelpForCanvas,
        /// then redraws. It runs only for a K document whose row status list starts with marker
        /// 26610, which the one-minute draw writes and the minute-multiple draw writes for 60
        /// seconds; otherwise a message is shown.
        /// </summary>
        private void Button_ClickForQieHuanDayMulOrSing(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp = Holders.DockManagerActiveDocument.GetActiveDocument(this);
                string labelForTuXing = "";
                if (!Holders.ObrivexIsKDocument.Check(docTmp))
                {
                    Holders.MessageBoxShow.Show(Holders.StringTable.GetConstant(139194));
                    return;
                }
                labelForTuXing = Holders.DocumentContentTitle.GetLabel(docTmp);
                int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
                // First() throws on an empty status list, and the catch below logs that exception.
                if (!Holders.TextEquals.AreEqual(Holders.RowDefStatueDictItem.GetValue(rowDefStatueDictOfListHelp, labelForTuXing).First(), Holders.StringTable.GetConstant(26610)))
                {
                    Holders.MessageBoxShow.Show(Holders.StringTable.GetConstant(139251));
                    return;
                }
                // Both branches flip the flag and set the label's entry in
                // jqbClientStatusSaveHelpForCanvasChangedBool to true.
                if (Holders.OnlyOneDayFlag.GetFlag(Holders.CanvasClientStatusDictItem.GetValue(obrivexClientStatusSaveHelpForCanvas, labelForTuXing)))
                {
                    Holders.SetOnlyOneDayFlag.SetFlag(Holders.CanvasClientStatusDictItem.GetValue(obrivexClientStatusSaveHelpForCanvas, labelForTuXing), false);
                    Holders.SetChartChangedFlag.SetItem(jqbClientStatusSaveHelpForCanvasChangedBool, labelForTuXing, true);
                }
                else
                {
                    Holders.SetOnlyOneDayFlag.SetFlag(Holders.CanvasClientStatusDictItem.GetValue(obrivexClientStatusSaveHelpForCanvas, labelForTuXing), true);
                    Holders.SetChartChangedFlag.SetItem(jqbClientStatusSaveHelpForCanvasChangedBool, labelForTuXing, true);
                }
                // The label's kShowLastWeiZiDictHelp entry is reset to 0 before the redraw,
                // whichever way the flag went.
                Holders.SetChartLabelItem.SetItem(kShowLastWeiZiDictHelp, labelForTuXing, 0);
                Holders.CreateContextMenuForTuXinOnCanvas.Update(this, labelForTuXing, false);
                Holders.InitZhouQiTu.Draw(this, docTmp, count, labelForTuXing, true);
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Pages back through the active chart, doing nothing when GetCount gives less than 1 for
        /// the label.
        /// </summary>
        private void Button_ClickForPgUp(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                bool fenShiBool;
                Holders.JqbGetDocForTuXingLiuLan.GetDocAndLabel(this, out docTmp, out labelForTuXing, out fenShiBool);
                if (Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing) < 1)
                {
                    return;
                }
                Holders.JqbbackDaoDir.PageUp(this, labelForTuXing, docTmp, fenShiBool);
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Gets the active document, its label and whether it passes the FenShi check, with no kind
        /// check or message; the paging handlers pass fenShiBool on unchanged.
        /// </summary>
        internal void JqbGetDocForTuXingLiuLan(out DocumentContent docTmp, out string labelForTuXing, out bool fenShiBool)
        {
            labelForTuXing = "";
            fenShiBool = false;
            docTmp = Holders.DockManagerActiveDocument.GetActiveDocument(this);
            labelForTuXing = Holders.DocumentContentTitle.GetLabel(docTmp);
            fenShiBool = Holders.ObrivexIsFenShiDocument.Check(docTmp);
        }

        /// <summary>
        /// Uses the same count guard as page up, but keeps the count and passes it to PageDown.
        /// </summary>
        private void Button_ClickForPgDown(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                bool fenShiBool;
                Holders.JqbGetDocForTuXingLiuLan.GetDocAndLabel(this, out docTmp, out labelForTuXing, out fenShiBool);
                int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
                if (count < 1)
                {
                    return;
                }
                Holders.JqbForwardDaoDir.PageDown(this, count, labelForTuXing, docTmp, fenShiBool);
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }

        /// <summary>
        /// Uses the same count guard and passes count, label, document and fenShiBool to
        /// DownKeyHandler.
        /// </summary>
        private void Button_ClickForDown(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                bool fenShiBool;
                Holders.JqbGetDocForTuXingLiuLan.GetDocAndLabel(this, out docTmp, out labelForTuXing, out fenShiBool);
                int count = Holders.JqbGetLabelFromLabelTuXing.GetCount(this, labelForTuXing);
                if (count < 1)
                {
                    return;
                }
                Holders.DownKeyHandler.Handle(this, count, labelForTuXing, docTmp, fenShiBool);
            }
            catch (Exception ex)
            {
                Holders.SaveErrorLog.Log(Holders.ConvertToString.BoxValue(ex));
            }
        }
    }
}
