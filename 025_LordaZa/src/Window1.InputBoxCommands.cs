/*
 * Turns choices made in the window's autocomplete input box into chart and quote-table actions.
 * When an entry is picked, comboBox_SelectionChanged reads its display name. A name found in the
 * sector, period or indicator/model lists goes through JqbBanKuaiAndTuXingControl, which tests
 * sector, then period, then indicator. A number from 1 to 999998 is taken as an instrument code
 * and opens that instrument's chart. Period labels become a bar length in seconds, sector names
 * become a filter over the known labels, and indicator names are written into a slot of the
 * focused chart's range list, chosen by the shared static jqbFocusIndexOfQuJian.
 */
namespace LordaZa {
    #region 引用部分
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using AvalonDock;
    using SolbeTix;
    using System.ServiceModel;
    using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
    using LordaZa.Service3ForQiHuo;
    using LordaZa.Service3ForZhuanFaSbujectClient;
    using LordaZa.IbLoginSer4;
    using System.Diagnostics.Contracts;
    using System.Runtime.ExceptionServices;
    using System.Windows.Resources;
    using SolbeTixLibrary;
    using static SolbeTix.ObrivexConst;
    
    #endregion
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 函数
        //周期更新
        /// <summary>
        /// 周期更新
        /// </summary>
        /// <param name="keyForComboBox"></param>
        private void JqbZhouQiControl(string keyForComboBox)
        {
            // Exceptions from the drawing calls are shown in a message box rather than passed back
            // to the input-box event handler.
            try
            {
                // A null key, or a label that matches no case below, draws nothing.
                if (keyForComboBox is not null)
                {
                    switch (keyForComboBox)
                    {
                        // "1分钟" and "日线" have their own single-unit draw methods. Every other
                        // label passes a bar length in seconds to a Mul variant, e.g. "5分钟" gives
                        // 5 * 60 = 300.
                        case "1分钟":
                            //设置股票K线周期
                            this.JqbZhouQiTuDrawForMinOne();
                            break;
                        case "5分钟":
                            this.JqbZhouQiTuDrawForMinMul(5 * 60);
                            break;
                        case "10分钟":
                            this.JqbZhouQiTuDrawForMinMul(10 * 60);
                            break;
                        case "15分钟":
                            this.JqbZhouQiTuDrawForMinMul(15 * 60);
                            break;
                        case "20分钟":
                            this.JqbZhouQiTuDrawForMinMul(20 * 60);
                            break;
                        case "25分钟":
                            this.JqbZhouQiTuDrawForMinMul(25 * 60);
                            break;
                        case "30分钟":
                            this.JqbZhouQiTuDrawForMinMul(30 * 60);
                            break;
                        case "60分钟":
                            // "60分钟" and "O60分钟" both pass nSecondsPerHour, so they request the
                            // same period.
                            this.JqbZhouQiTuDrawForMinMul(nSecondsPerHour);
                            break;
                        case "120分钟":
                            // Labels from 120 to 1800 minutes give their minute count in seconds.
                            this.JqbZhouQiTuDrawForMinMul(120 * 60);
                            break;
                        case "180分钟":
                            this.JqbZhouQiTuDrawForMinMul(180 * 60);
                            break;
                        case "300分钟":
                            this.JqbZhouQiTuDrawForMinMul(300 * 60);
                            break;
                        case "600分钟":
                            this.JqbZhouQiTuDrawForMinMul(600 * 60);
                            break;
                        case "900分钟":
                            this.JqbZhouQiTuDrawForMinMul(900 * 60);
                            break;
                        case "1200分钟":
                            this.JqbZhouQiTuDrawForMinMul(1200 * 60);
                            break;
                        case "1500分钟":
                            this.JqbZhouQiTuDrawForMinMul(1500 * 60);
                            break;
                        case "1800分钟":
                            this.JqbZhouQiTuDrawForMinMul(1800 * 60);
                            break;
                        case "O60分钟":
                            this.JqbZhouQiTuDrawForMinMul(nSecondsPerHour);
                            break;
                        // The hour labels multiply nSecondsPerHour by their hour count, e.g. "3小时"
                        // passes nSecondsPerHour * 3.
                        case "2小时":
                            this.JqbZhouQiTuDrawForMinMul(nSecondsPerHour * 2);
                            break;
                        case "3小时":
                            this.JqbZhouQiTuDrawForMinMul(nSecondsPerHour * 3);
                            break;
                        case "4小时":
                            this.JqbZhouQiTuDrawForMinMul(nSecondsPerHour * 4);
                            break;
                        // Labels of a day or longer go to the Day draw methods. "周线" passes
                        // nSecondsPerWeek and "14天" twice that.
                        case "日线":
                            this.JqbZhouQiTuDrawForDayOne();
                            break;
                        case "周线":
                            this.JqbZhouQiTuDrawForDayMul(nSecondsPerWeek);
                            break;
                        case "14天":
                            this.JqbZhouQiTuDrawForDayMul(nSecondsPerWeek * 2);
                            break;
                        // These periods are fixed day counts, not calendar months: 60 * 60 * 24 *
                        // 30 = 2,592,000 seconds for 月线, then 60 days for 双月 and 90 days for 季度.
                        case "月线":
                            this.JqbZhouQiTuDrawForDayMul(60 * 60 * 24 * 30);
                            break;
                        case "双月":
                            this.JqbZhouQiTuDrawForDayMul(60 * 60 * 24 * 60);
                            break;
                        case "季度":
                            this.JqbZhouQiTuDrawForDayMul(60 * 60 * 24 * 90);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        // MoNiorSpiContractsForIB.cs 用在向combobox中增加模型是后的基础数据
        /// <summary>
        /// 一个模型添加后，向combobox中增加数据的基础
        /// </summary>
        /// <param name="dict"> 模型字典</param>
        private void JqbZhiBiaoMoXingAdd(Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> dict)
        {
            // Only the outer keys (model names) are used and the inner dictionaries are ignored.
            // Each name becomes an autocomplete entry whose display name and only search term are
            // the name itself.
            foreach (var oneMoXing in dict)
            {
                string valueName = oneMoXing.Key;
                // An empty model name is skipped, so it never shows up as a blank suggestion.
                if (!string.IsNullOrEmpty(oneMoXing.Key))
                {
                    autoCompleteBox1.AddToDefAutoCompleteDictHelp(autoCompleteBox1.autoCompletionListForZhiBiaoMoXing, new KeyValuePair<string, string[]>(valueName, new string[] { valueName }));
                }
            }
        }


        // 向combobox中增加模型是后的，向图中增加数据
        /// <summary>
        ///  指标模型更新
        /// </summary>
        /// <param name="moXingName"></param>
        private void JqbZhiBiaoMoXingControl(string moXingName)
        {
            try
            {
                string valueNameType = "";
                DocumentContent cc;
                bool isCreateNew = false;
                // This fills in the focused chart's label, its document and the isCreateNew
                // flag. isCreateNew is not read anywhere in this method.
                this.JqbGetDocForTuXingLiuLan(out cc, out valueNameType, out isCreateNew);

                // The model name is mapped to a numeric type: 7 a built-in main-chart indicator, 8 a
                // built-in sub-chart one. Only types 7 and 8 move the focused range, and any other
                // type keeps the current focus index.
                int enumType = jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu.ContainsKey(moXingName) ? 7 : jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu.ContainsKey(moXingName) ? 8 : 0;
                switch (enumType)
                {
                    //【数据区间在区间属性中必须加上这样的描述，否则在测试界面上不开始加图，人工增加区间描述会造成区间和模型间的对应关系出错！！！】
                    //【修改了指标模型，必须在重新增加新区间】，
                    case 7:
                        // A main-chart indicator always goes into slot 1 of the chart's range
                        // list.
                        Window1.jqbFocusIndexOfQuJian = 1;
                        break;
                    case 8:
                        // A sub-chart indicator moves the focus from slot 1 to the last slot, e.g.
                        // a list of 4 entries gives focus 3. Any other focus index is kept, so
                        // later sub-chart choices replace the slot already in focus.
                        if (Window1.jqbFocusIndexOfQuJian == 1)
                            Window1.jqbFocusIndexOfQuJian = Window1.rowDefStatueDictOfListHelp[valueNameType].Count() - 1;
                        break;
                }
                // Keeps the focus at 1 or above, so slot 0 is written only when the list has a
                // single entry and the fallback below picks index Count - 1 = 0.
                if (Window1.jqbFocusIndexOfQuJian < 1)
                {
                    Window1.jqbFocusIndexOfQuJian = 1;
                }
                // A focus index past the end of the list writes to the last slot instead. For
                // example, focus 5 with 3 entries writes index 2.
                if (Window1.jqbFocusIndexOfQuJian < Window1.rowDefStatueDictOfListHelp[valueNameType].Count())
                {
                    Window1.rowDefStatueDictOfListHelp[valueNameType][Window1.jqbFocusIndexOfQuJian] = moXingName;
                }
                else
                {
                    Window1.rowDefStatueDictOfListHelp[valueNameType][Window1.rowDefStatueDictOfListHelp[valueNameType].Count() - 1] = moXingName;
                }
                // The chart is marked as changed (its range list was edited) and redrawn: its
                // ranges reset and its data drawn again (ObrivexReDrawCanvas).
                ObrivexReDrawCanvas(valueNameType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        #endregion


        /// <summary>
        /// Clears the typed text unless the pointer is over the text box, so text the user is
        /// pointing at is kept. The drop-down items are not cleared here.
        /// </summary>
        private void dispatcherTimerForAutoComplete_Tick(object sender, EventArgs e)
        {
            if (!this.autoCompleteBox1.textBox.IsMouseOver)
            {
                this.autoCompleteBox1.textBox.Text = "";
            }
        }

        /// <summary>
        /// Esc 清空输入预测框的文字和下拉列表.
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc empties both the suggestion list and the text, unlike the timer, which clears
            // only the text.
            if (e.Key == Key.Escape)
            {
                this.autoCompleteBox1.comboBox.Items.Clear();
                this.autoCompleteBox1.textBox.Text = "";
            }
        }

        /// <summary>
        /// 每次按键后重新计时, 最后一次按键 10 秒后由 dispatcherTimerForAutoComplete_Tick 清空文字.
        /// </summary>
        private void textBox_Keyup(object sender, KeyEventArgs e)
        {
            // Stopping before starting restarts the interval, so the tick is timed from the last
            // key release and not from the first.
            dispatcherTimerForAutoComplete.Stop();
            dispatcherTimerForAutoComplete.Start();
        }

        /// <summary>
        /// 下拉框选中条目的名字放进 name, 名字是数字(品种代码)时返回该数, 否则返回 0.
        /// </summary>
        private int GetComboBoxHelpIntValue(ref string name)
        {
            // The as cast gives null when nothing is selected or the item is not an
            // AutoCompleteEntry. The name then becomes "" and the result 0. A name like "日线" also
            // yields 0, while a negative number parses as negative.
            AutoCompleteEntry entry = this.autoCompleteBox1.comboBox.SelectedItem as AutoCompleteEntry;
            name = entry == null ? "" : entry.DisplayName;
            int value;
            return int.TryParse(name, out value) ? value : 0;
        }

        private void comboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The selected name comes back through this ref variable, and the parsed code is
                // the return value.
                string comboBoxChuanCanString = "";
                int comboBoxChuanCanEnum = this.GetComboBoxHelpIntValue(ref comboBoxChuanCanString);
                // The name is checked against every command list before the numeric path, so a
                // name that is both a number and a list entry is handled as a command. These
                // checks are the same tests JqbBanKuaiAndTuXingControl repeats.
                if (JqbBanKuaiTypeClass.allTypeList.Contains(comboBoxChuanCanString) || JqbZhouQiTypeClass.allTypeList.Contains(comboBoxChuanCanString) || jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu.ContainsKey(comboBoxChuanCanString) || jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu.ContainsKey(comboBoxChuanCanString) || jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi.ContainsKey(comboBoxChuanCanString) || jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy.ContainsKey(comboBoxChuanCanString) || jqbZhiBiaoMoXingInfoDictForMoXingDiy.ContainsKey(comboBoxChuanCanString))
                {
                    this.JqbBanKuaiAndTuXingControl(comboBoxChuanCanString);
                }
                else
                {
                    #region 全局的相当于常量
                    // This range rejects 0 (no selection or a non-numeric name), negative numbers
                    // and codes of 999999 or more.
                    if (comboBoxChuanCanEnum > 0 && comboBoxChuanCanEnum < 999999)  //如果只有comboBoxChuanCanEnum>0，那么点击查看个股都加入的comboBox中会报错
                    {
                        // The instrument's chart opens only when the code is present in the newest
                        // stock quotes or the newest futures quotes (as the label tree's "查看图像
                        // 版块" does). Otherwise the choice is ignored without any message.
                        if (Window1.jqbReportStuctsAllNewestDictionary.ContainsKey(comboBoxChuanCanEnum) || Window1.jqbQihuoAllNewestDict.ContainsKey(comboBoxChuanCanEnum))
                        {
                            JqbCreateFenShiTuAndBuju(comboBoxChuanCanEnum);
                        }

                    }
                    #endregion
                }
                // The input box is emptied after every choice that does not throw. An exception
                // skips this, so the text and list stay as they were.
                this.autoCompleteBox1.comboBox.Items.Clear();
                this.autoCompleteBox1.textBox.Text = "";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// 板块: the quote table shows the chosen sector (JqbBanKuaiTypeClass): the favourites, or
        /// the quoted labels that LorvaRia's label ranges put in it (main contracts, indices,
        /// CFFEX index futures, SHFE, DCE, CZCE).
        /// </summary>
        private void comboBoxChangedControlAboutBanKuai(string banKuai)
        {
            // An unknown sector keeps this always-false filter, so an empty label list is passed
            // on.
            Func<int, bool> inBanKuai = label => false;
            switch (banKuai)
            {
                case JqbBanKuaiTypeClass.zixuan: inBanKuai = label => myLovePingZhongDict.ContainsKey(label); break;
                case JqbBanKuaiTypeClass.zhuli: inBanKuai = LorvaRia.ObrivexLabelFenLeiHelp.LabelIsZhuLiBool; break;
                case JqbBanKuaiTypeClass.zhishu: inBanKuai = LorvaRia.ObrivexLabelFenLeiHelp.LabelIsZhiShuBool; break;
                case JqbBanKuaiTypeClass.guzhi: inBanKuai = LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsIFBool; break;
                case JqbBanKuaiTypeClass.shfe: inBanKuai = LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsSQBool; break;
                case JqbBanKuaiTypeClass.dce: inBanKuai = LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsDQBool; break;
                case JqbBanKuaiTypeClass.czce: inBanKuai = LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsZQBool; break;
            }
            // The candidate labels are the favourites plus the keys of the newest futures and
            // stock quotes, with duplicates removed, then filtered by the sector test. Favourites
            // are included even when they have no quote entry.
            List<int> labels = myLovePingZhongDict.Keys.Concat(jqbQihuoAllNewestDict.Keys).Concat(jqbReportStuctsAllNewestDictionary.Keys).Distinct().Where(inBanKuai).ToList();
            JqbDataGridUpdate喜爱和自定义版本按钮动作(labels);
        }

        /// <summary>
        /// The checks run in a fixed order (sector, period, indicator) and the first match returns.
        /// A key in none of the lists does nothing.
        /// </summary>
        private void JqbBanKuaiAndTuXingControl(string keyForComboBox)
        {
            #region 板块的操作
            if (JqbBanKuaiTypeClass.allTypeList.Contains(keyForComboBox))
            {
                comboBoxChangedControlAboutBanKuai(keyForComboBox);
                return;
            }
            #endregion

            #region 周期
            if (JqbZhouQiTypeClass.allTypeList.Contains(keyForComboBox))
            {
                JqbZhouQiControl(keyForComboBox);
                return;
            }
            #endregion

            #region 指标
            // All five indicator and model dictionaries go to JqbZhiBiaoMoXingControl, but only
            // the built-in main-chart and sub-chart ones there move the focused slot.
            if (jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu.ContainsKey(keyForComboBox) || jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu.ContainsKey(keyForComboBox) || jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi.ContainsKey(keyForComboBox) || jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy.ContainsKey(keyForComboBox) || jqbZhiBiaoMoXingInfoDictForMoXingDiy.ContainsKey(keyForComboBox))
            {
                JqbZhiBiaoMoXingControl(keyForComboBox);
                return;
            }
            #endregion
        }
    }

}
