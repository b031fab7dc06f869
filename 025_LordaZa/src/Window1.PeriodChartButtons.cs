using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AvalonDock;

namespace LordaZa
{
    public partial class Window1
    {
        private void JqbZhouQiTuDrawForMinOne()
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                Holders.SingletonHolder0955.GetDocAndLabel(this, out docTmp, out labelForTuXing);
                int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
                Holders.SharedHolder1122.SetItem(Holders.SharedHolder0032.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(26610));
                Holders.SingletonHolder0357.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
                Holders.StaticHolder97.SetTitle(docTmp, Holders.SingletonHolder0202.ConcatString(Holders.StringTable.GetConstant(137641), Holders.Willow.Format(labelForTuXing)));
                Holders.SingletonHolder0457.Refresh(this, labelForTuXing);
                Holders.SingletonHolder0057.Update(this, labelForTuXing, false);
                Holders.DefaultHolder104.Draw(this, docTmp, count, labelForTuXing, true);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so a failed redraw leaves the chart as
                // it was and the window keeps running.
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        private void Button_ClickForZhouQiMinute15(object sender, RoutedEventArgs e)
        {
            try
            {
                // The handler serves both the toolbar button and its context-menu items, so the
                // tag is read from whichever type the sender is. If it is neither, the created
                // default stays in place.
                object tag = Holders.InstanceHolder1305.Create();
                Button button = sender as Button;
                if (button != null)
                {
                    tag = Holders.SingletonHolder1045.GetValue(button);
                }
                MenuItem menuItem = sender as MenuItem;
                if (menuItem != null)
                {
                    tag = Holders.SingletonHolder1045.GetValue(menuItem);
                }
                // A tag below 1 falls back to the combo box selection. If that is also below 1, a
                // message is shown and the method returns, leaving periodForMinuteMul unchanged.
                int mul = Holders.DefaultHolder101.ToInt((string)tag);
                if (mul < 1)
                {
                    int selectedMul = (int)Holders.SearchIndexer.Parse(Holders.StaticHolder106.BoxValue(Holders.ComboSelection.GetValue(comboBoxForMinuteMul)));
                    if (selectedMul < 1)
                    {
                        Holders.DefaultHolder005.Show(Holders.StringTable.GetConstant(139051));
                        return;
                    }
                    periodForMinuteMul = selectedMul;
                }
                else
                {
                    periodForMinuteMul = mul;
                }
                Label statusLabel = statusBarLabelForDongTaiZiXun;
                string prefix = Holders.StringTable.GetConstant(139088);
                string mulText = Holders.InstanceHolder1034.ToText(ref periodForMinuteMul);
                string suffix = Holders.StringTable.GetConstant(139104);
                DateTime now = Holders.InstanceHolder0316.Now();
                Holders.SingletonHolder0562.SetContent(statusLabel, Holders.SingletonHolder0697.Concat(prefix, mulText, suffix, Holders.InstanceHolder1213.ToText(ref now)));
                // The field is scaled in place, so after this line it holds seconds rather than
                // the chosen multiple; the status text above was built before scaling and shows
                // the multiple. For example, 15 becomes 15 * 60 = 900 seconds. The next click
                // overwrites the field, so the scaled value is never scaled twice.
                periodForMinuteMul *= 60;
                int seconds = periodForMinuteMul;
                Holders.SingletonHolder029.Apply(this, seconds);
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        /// <summary>
        /// This method has no try/catch, so any exception reaches the caller.
        /// </summary>
        internal void JqbZhouQiTuDrawForMinMul(int periodForMinMulThis)
        {
            DocumentContent docTmp;
            string labelForTuXing;
            Holders.SingletonHolder0955.GetDocAndLabel(this, out docTmp, out labelForTuXing);
            int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
            // A period of exactly 60 writes the same status constant as the single-minute draw
            // (26610). Every other period writes 79534. That shared value is what the style toggle
            // checks before it lets a chart switch.
            if (periodForMinMulThis != 60)
            {
                Holders.SharedHolder1122.SetItem(Holders.SharedHolder0032.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(79534));
            }
            else
            {
                Holders.SharedHolder1122.SetItem(Holders.SharedHolder0032.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(26610));
            }
            // The period is stored only for labels already in the dictionary. This method never
            // adds a key, so an unregistered chart keeps whatever period it had.
            if (Holders.InstanceHolder0322.ContainsKey(obrivexPeriodforMinuteMulDict, labelForTuXing))
            {
                Holders.DictCountSetter.SetItem(obrivexPeriodforMinuteMulDict, labelForTuXing, periodForMinMulThis);
            }
            // The changed flag is set before Refresh, Update and Draw run, so they see this chart
            // as changed during the same pass.
            Holders.SingletonHolder0357.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
            Holders.StaticHolder97.SetTitle(docTmp, Holders.SingletonHolder0202.ConcatString(Holders.StringTable.GetConstant(137641), Holders.Willow.Format(labelForTuXing)));
            Holders.SingletonHolder0457.Refresh(this, labelForTuXing);
            Holders.SingletonHolder0057.Update(this, labelForTuXing, false);
            Holders.DefaultHolder104.Draw(this, docTmp, count, labelForTuXing, true);
        }

        private void Button_ClickForZhouQiDayOne(object sender, RoutedEventArgs e)
        {
            Holders.DefaultHolder053.Run(this);
        }

        internal void JqbZhouQiTuDrawForDayOne()
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                Holders.SingletonHolder0955.GetDocAndLabel(this, out docTmp, out labelForTuXing);
                int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
                Holders.SharedHolder1122.SetItem(Holders.SharedHolder0032.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(2696));
                Holders.SingletonHolder0357.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
                Holders.StaticHolder97.SetTitle(docTmp, Holders.SingletonHolder0202.ConcatString(Holders.StringTable.GetConstant(137641), Holders.Willow.Format(labelForTuXing)));
                Holders.SingletonHolder0457.Refresh(this, labelForTuXing);
                Holders.SingletonHolder0057.Update(this, labelForTuXing, false);
                Holders.DefaultHolder104.Draw(this, docTmp, count, labelForTuXing, true);
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        private void Button_ClickForZhouQiDay7(object sender, RoutedEventArgs e)
        {
            try
            {
                object tag = Holders.InstanceHolder1305.Create();
                Button button = sender as Button;
                if (button != null)
                {
                    tag = Holders.SingletonHolder1045.GetValue(button);
                }
                MenuItem menuItem = sender as MenuItem;
                if (menuItem != null)
                {
                    tag = Holders.SingletonHolder1045.GetValue(menuItem);
                }
                // Unlike the minute handler, there is no fallback here; the parsed tag is used as
                // given.
                int mul = Holders.DefaultHolder101.ToInt((string)tag);
                periodForDayMul = mul;
                Label statusLabel = statusBarLabelForDongTaiZiXun;
                string prefix = Holders.StringTable.GetConstant(139088);
                string mulText = Holders.InstanceHolder1034.ToText(ref periodForDayMul);
                string suffix = Holders.StringTable.GetConstant(139111);
                DateTime now = Holders.InstanceHolder0316.Now();
                Holders.SingletonHolder0562.SetContent(statusLabel, Holders.SingletonHolder0697.Concat(prefix, mulText, suffix, Holders.InstanceHolder1213.ToText(ref now)));
                // As in the minute handler, the field is turned from a day multiple into seconds
                // here. For example, 7 becomes 7 * nSecondsPerOneDay. The status text was
                // formatted before this line, so it still shows the multiple.
                periodForDayMul *= nSecondsPerOneDay;
                int seconds = periodForDayMul;
                Holders.SingletonHolder0067.Apply(this, seconds);
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        /// <summary>
        /// This method has no try/catch, so exceptions propagate to the caller, which logs them.
        /// </summary>
        internal void JqbZhouQiTuDrawForDayMul(int periodForDayMulThis)
        {
            DocumentContent docTmp;
            string labelForTuXing;
            Holders.SingletonHolder0955.GetDocAndLabel(this, out docTmp, out labelForTuXing);
            int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
            Holders.SharedHolder1122.SetItem(Holders.SharedHolder0032.GetValue(rowDefStatueDictOfListHelp, labelForTuXing), 0, Holders.StringTable.GetConstant(80020));
            // As in the minute version, only labels already present get the new day period; no key
            // is added here.
            if (Holders.InstanceHolder0322.ContainsKey(obrivexPeriodForDayMulDict, labelForTuXing))
            {
                Holders.DictCountSetter.SetItem(obrivexPeriodForDayMulDict, labelForTuXing, periodForDayMulThis);
            }
            Holders.SingletonHolder0357.SetItem(rowDefStatusEveryChangeddICTBool, labelForTuXing, true);
            Holders.StaticHolder97.SetTitle(docTmp, Holders.SingletonHolder0202.ConcatString(Holders.StringTable.GetConstant(137641), Holders.Willow.Format(labelForTuXing)));
            Holders.SingletonHolder0457.Refresh(this, labelForTuXing);
            Holders.SingletonHolder0057.Update(this, labelForTuXing, false);
            Holders.DefaultHolder104.Draw(this, docTmp, count, labelForTuXing, true);
        }

        private void Button_ClickForTuXing(object sender, RoutedEventArgs e)
        {
            try
            {
                // A selected index of -1 means no row is selected in the quote table. In that case
                // a message is shown instead of running the layout.
                if (Holders.SharedHolder0522.GetSelectedIndex(jqbdataGrid1ForHangQingBiao) > -1)
                {
                    Holders.LayoutCache.Run(this);
                }
                else
                {
                    Holders.DefaultHolder005.Show(Holders.StringTable.GetConstant(139116));
                }
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        private void Button_ClickForQieHuan(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                // The switch takes an intraday page as well as a period chart, so the active
                // chart is taken without the period-chart check of the period draws.
                JqbGetDocTmpIsActiveForTuXinQieHuan(out docTmp, out labelForTuXing);
                int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
                Holders.InstanceHolder0705.Invoke(docTmp);
                int mode = 0;
                // Both checks run in turn, so when both are true the second one wins and mode is
                // 2. When neither is true, mode stays 0, the switch does nothing, and only the
                // Invoke above has taken effect.
                if (Holders.DefaultHolder081.Check(docTmp))
                {
                    mode = 1;
                }
                if (Holders.InstanceHolder1396.Check(docTmp))
                {
                    mode = 2;
                }
                switch (mode)
                {
                    case 1:
                        Holders.StaticHolder97.SetTitle(docTmp, Holders.SingletonHolder0202.ConcatString(Holders.StringTable.GetConstant(137641), Holders.Willow.Format(labelForTuXing)));
                        Holders.SingletonHolder0457.Refresh(this, labelForTuXing);
                        Holders.SingletonHolder0562.SetContent(statusBarLabelForDongTaiZiXun, Holders.StringTable.GetConstant(139149));
                        Holders.SingletonHolder0057.Update(this, labelForTuXing, false);
                        Holders.DefaultHolder104.Draw(this, docTmp, count, labelForTuXing, true);
                        Label minuteLabel = statusBarLabelForDongTaiZiXun;
                        Holders.SingletonHolder0562.SetContent(minuteLabel, Holders.SchemaVersioner.Combine(Holders.InstanceHolder0572.GetContent(minuteLabel), Holders.StringTable.GetConstant(137664)));
                        break;
                    case 2:
                        Holders.StaticHolder97.SetTitle(docTmp, Holders.SingletonHolder0202.ConcatString(Holders.StringTable.GetConstant(137598), Holders.Willow.Format(labelForTuXing)));
                        Holders.SingletonHolder125.Refresh(this, labelForTuXing);
                        Holders.SingletonHolder0562.SetContent(statusBarLabelForDongTaiZiXun, Holders.StringTable.GetConstant(139164));
                        Holders.SingletonHolder0057.Update(this, labelForTuXing, false);
                        Holders.SingletonHolder1176.Draw(this, docTmp, count, labelForTuXing, true);
                        Label dayLabel = statusBarLabelForDongTaiZiXun;
                        Holders.SingletonHolder0562.SetContent(dayLabel, Holders.SchemaVersioner.Combine(Holders.InstanceHolder0572.GetContent(dayLabel), Holders.StringTable.GetConstant(139179)));
                        break;
                }
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        private void JqbGetDocTmpIsActiveForTuXinQieHuan(out DocumentContent docTmp, out string labelForTuXing)
        {
            // The label is assigned before the lookup so that the out parameter is set on every
            // path. It is then replaced by the active document's label.
            labelForTuXing = "";
            docTmp = Holders.InstanceHolder1052.GetActiveDocument(this);
            labelForTuXing = Holders.SingletonHolder1224.GetLabel(docTmp);
        }

        internal void JqbGetDocTmpIsActiveForZhouQiQieHuan(out DocumentContent docTmp, out string labelForTuXing)
        {
            // The label is cleared first because an out parameter must be assigned on every path.
            // When the check fails, the caller gets the empty label after the message is shown.
            labelForTuXing = "";
            docTmp = Holders.InstanceHolder1052.GetActiveDocument(this);
            if (!Holders.InstanceHolder1396.Check(docTmp))
            {
                Holders.DefaultHolder005.Show(Holders.StringTable.GetConstant(139194));
                return;
            }
            labelForTuXing = Holders.SingletonHolder1224.GetLabel(docTmp);
        }

        private void Button_ClickForQieHuanDayMulOrSing(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp = Holders.InstanceHolder1052.GetActiveDocument(this);
                string labelForTuXing = "";
                // Only documents that pass this check may switch style. Any other document shows a
                // message and returns before any per-label state is touched.
                if (!Holders.InstanceHolder1396.Check(docTmp))
                {
                    Holders.DefaultHolder005.Show(Holders.StringTable.GetConstant(139194));
                    return;
                }
                labelForTuXing = Holders.SingletonHolder1224.GetLabel(docTmp);
                int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
                // Toggling is only allowed when the first status entry for this chart equals
                // constant 26610. That is the same value written by the single-minute draw and by
                // the minute-multiple draw when the period is 60. First() throws on an empty list,
                // and the catch below logs it.
                if (!Holders.InstanceHolder1454.AreEqual(Holders.SharedHolder0032.GetValue(rowDefStatueDictOfListHelp, labelForTuXing).First(), Holders.StringTable.GetConstant(26610)))
                {
                    Holders.DefaultHolder005.Show(Holders.StringTable.GetConstant(139251));
                    return;
                }
                // The canvas flag for this label is inverted, and in both branches the changed
                // marker is set, so the next draw rebuilds the canvas.
                if (Holders.SelfHolder023.GetFlag(Holders.SharedHolder092.GetValue(obrivexClientStatusSaveHelpForCanvas, labelForTuXing)))
                {
                    Holders.SharedHolder0752.SetFlag(Holders.SharedHolder092.GetValue(obrivexClientStatusSaveHelpForCanvas, labelForTuXing), false);
                    Holders.SingletonHolder0357.SetItem(jqbClientStatusSaveHelpForCanvasChangedBool, labelForTuXing, true);
                }
                else
                {
                    Holders.SharedHolder0752.SetFlag(Holders.SharedHolder092.GetValue(obrivexClientStatusSaveHelpForCanvas, labelForTuXing), true);
                    Holders.SingletonHolder0357.SetItem(jqbClientStatusSaveHelpForCanvasChangedBool, labelForTuXing, true);
                }
                // The position entry for this label is reset to 0 after the style flips, so the
                // redraw starts from that position rather than from an old offset.
                Holders.DictCountSetter.SetItem(kShowLastWeiZiDictHelp, labelForTuXing, 0);
                Holders.SingletonHolder0057.Update(this, labelForTuXing, false);
                Holders.DefaultHolder104.Draw(this, docTmp, count, labelForTuXing, true);
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        private void Button_ClickForPgUp(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                bool fenShiBool;
                Holders.SingletonHolder1132.GetDocAndLabel(this, out docTmp, out labelForTuXing, out fenShiBool);
                // A chart with no rows has nothing to page through, so the handler returns before
                // paging.
                if (Holders.InstanceHolder0325.GetCount(this, labelForTuXing) < 1)
                {
                    return;
                }
                Holders.Inlet.PageUp(this, labelForTuXing, docTmp, fenShiBool);
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        internal void JqbGetDocForTuXingLiuLan(out DocumentContent docTmp, out string labelForTuXing, out bool fenShiBool)
        {
            // The label and flag are given defaults first so that every out parameter is assigned
            // before the lookups. All three values describe the active document.
            labelForTuXing = "";
            fenShiBool = false;
            docTmp = Holders.InstanceHolder1052.GetActiveDocument(this);
            labelForTuXing = Holders.SingletonHolder1224.GetLabel(docTmp);
            fenShiBool = Holders.DefaultHolder081.Check(docTmp);
        }

        private void Button_ClickForPgDown(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                bool fenShiBool;
                Holders.SingletonHolder1132.GetDocAndLabel(this, out docTmp, out labelForTuXing, out fenShiBool);
                // The row count is read once and passed to the pager. A count below 1 returns
                // without paging.
                int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
                if (count < 1)
                {
                    return;
                }
                Holders.SingletonHolder0936.PageDown(this, count, labelForTuXing, docTmp, fenShiBool);
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }

        private void Button_ClickForDown(object sender, RoutedEventArgs e)
        {
            try
            {
                DocumentContent docTmp;
                string labelForTuXing;
                bool fenShiBool;
                Holders.SingletonHolder1132.GetDocAndLabel(this, out docTmp, out labelForTuXing, out fenShiBool);
                // As with the other paging handlers, a count below 1 returns early, and the same
                // count is handed to the down handler.
                int count = Holders.InstanceHolder0325.GetCount(this, labelForTuXing);
                if (count < 1)
                {
                    return;
                }
                Holders.DownKeyHandler.Handle(this, count, labelForTuXing, docTmp, fenShiBool);
            }
            catch (Exception ex)
            {
                Holders.SingletonHolder0096.Log(Holders.StaticHolder106.BoxValue(ex));
            }
        }
    }
}
