/*
 * Handles the auto-complete box's keyboard flow for picking either a group of instruments or one
 * instrument. Enter hands off to JqbBanKuaiPinZhongAutoComboBoxEvent, then empties the drop-down
 * and the typed text. JqbAutoCompleteKeyBoardEvent reads the first drop-down entry through
 * JqbGetLabelFromComBoxFirst. If its first token names a known group, JqbBanKuaiControl refilters
 * the list. If it is a numeric label found in the newest-quote dictionaries, that row is selected.
 * JqbBanKuaiControl reads and then clears the shared jqbLabelListForShowTmp.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;
using System.Collections.Generic;
using ZendeVo;
using SolbeTix;
using JqbQiHuoClass;
using JqbOrder;
using SelvoLin;
using ClientMethodClass;
using LorvaRia;
using DataAdapter;
using GalleRix;
using AvalonDock;
using Interop.TWSLib;
using DdeInfo;
using StringAndHexBytesConvert;
using ObservableClass;
using RenveNix;
using System.Windows.Controls;
using System.Windows.Forms;//for timer
using Microsoft.Win32;
using ClientStatusSaveHelp;
using JqbMoXingYouHuaTplLib;//模型优化参考模板用的DLL
using WindowResizer;
using Jqb_IbClient.ib_lib;
using LorvaRia.com.jqb.ibData;
using MyLovePingZhong;//调用 自编制评 中DLL
using System.Windows.Controls.Ribbon;//for ribbon
using System.Windows.Documents;
using Jqb_IbClient.ib_lib.com.jqb.ibData;

namespace QuoteWpfClient
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region /* FOR SHiZhi AutoCompleteTextBox */
        /// <summary>
        /// 此function是按照选择的条件进行过滤，重设置列表视图内容
        /// </summary>
        void JqbBanKuaiControl(string keyForComboBox)
        {
            try
            {
                // The copy is the fallback source when the key matches no case or the looked-up
                // dictionary lacks its entry.
                List<int> labelListForShowTmp = new List<int>(jqbLabelListForShowTmp);
                switch (keyForComboBox)
                {
                    case "板块名称":
                        // Only this case reads jqbBanKuaiFeiLeiDictClient. The others read
                        // jqbBanKuaiForQihuoDict under a key that differs from the case label,
                        // e.g. "期货品种" looks up "期货国内品种".
                        if (jqbBanKuaiFeiLeiDictClient.ContainsKey("板块名称"))
                            labelListForShowTmp = jqbBanKuaiFeiLeiDictClient["板块名称"];
                        break;
                    case "期货品种":
                        if (jqbBanKuaiForQihuoDict.ContainsKey("期货国内品种"))
                            labelListForShowTmp = jqbBanKuaiForQihuoDict["期货国内品种"];
                        break;
                    case "商品期货":
                        if (jqbBanKuaiForQihuoDict.ContainsKey("期货国外商品品种"))
                            labelListForShowTmp = jqbBanKuaiForQihuoDict["期货国外商品品种"];
                        break;
                    case "金融期货":
                        if (jqbBanKuaiForQihuoDict.ContainsKey("金融国内期货品种"))
                            labelListForShowTmp = jqbBanKuaiForQihuoDict["金融国内期货品种"];
                        break;
                    case "外盘期货":
                        if (jqbBanKuaiForQihuoDict.ContainsKey("金融外盘期货品种"))
                            labelListForShowTmp = jqbBanKuaiForQihuoDict["金融外盘期货品种"];
                        break;
                    case "国内期货":
                        if (jqbBanKuaiForQihuoDict.ContainsKey("国内期货品种"))
                            labelListForShowTmp = jqbBanKuaiForQihuoDict["国内期货品种"];
                        break;
                    case "外盘结合期货":
                        if (jqbBanKuaiForQihuoDict.ContainsKey("其他期货品种"))
                            labelListForShowTmp = jqbBanKuaiForQihuoDict["其他期货品种"];
                        break;
                    // Group names accepted by JqbAutoCompleteKeyBoardEvent but absent here, such
                    // as period types or indicator names, land in this branch and keep the copied
                    // fallback list.
                    default:
                        break;
                }
                // labelListForShowTmp starts as a copy, so clearing the shared list leaves it intact
                // when no case replaced it.
                jqbLabelListForShowTmp.Clear();
                // The filtered source is rebuilt from whichever label list survived the switch.
                autoCompleteBox1.FilteredSource = Getflitersourcebyfirstinputword(labelListForShowTmp);
            }
            catch (Exception ex) { JqbMessageWindow.Show(ex.ToString()); }
        }
        /// <summary>
        /// Only Enter acts; every other key passes through untouched.
        /// </summary>
        private void textBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                JqbBanKuaiPinZhongAutoComboBoxEvent();
                // Clearing comes after the hand-off, so the items and text are still present while
                // JqbBanKuaiPinZhongAutoComboBoxEvent runs.
                autoCompleteBox1.comboBox.Items.Clear();
                autoCompleteBox1.textBox.Text = "";
            }
        }
        private void JqbAutoCompleteKeyBoardEvent()
        {
            try
            {
                //选择咱们指定的项目组 
                //先计算下拉列表框中第一个选项项目的标号
                //首先指定到第一个项目块中
                string groupName = "";
                // groupName is filled by ref with the first token of the first entry, even when
                // that token is not a number.
                int label = JqbGetLabelFromComBoxFirst(ref groupName);
                // Group names are tested before labels, so a token matching a group refilters the
                // list and never selects an instrument.
                if (Window1.JqbBanKuaiTypeClass.allTypeList.Contains(groupName) || Window1.JqbZhouQiTypeClass.allTypeList.Contains(groupName) ||
                jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu.ContainsKey(groupName) || jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu.ContainsKey(groupName) ||
                jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi.ContainsKey(groupName) || jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy.ContainsKey(groupName) ||
                jqbZhiBiaoMoXingInfoDictForMoXingDiy.ContainsKey(groupName))
                {
                    JqbBanKuaiControl(groupName);
                }
                else if (label > 0 && label < 999999)
                {
                    // Labels from 1 to 999998 qualify, and 0 from an empty or non-numeric entry
                    // skips this branch. For example, "1234 XYZ" yields label 1234, which is
                    // selected only if either dictionary holds key 1234.
                    if (Window1.jqbReportStuctsAllNewestDictionary.ContainsKey(label) ||
                        Window1.jqbQihuoAllNewestDict.ContainsKey(label))
                        ListViewSelectedItem(label);
                }
            }
            catch (Exception ex) { JqbMessageWindow.Show(ex.ToString()); }
        }
        /// <summary>
        /// 得到在第一个选择的groupname字符串和标号
        /// </summary>
        /// <param name="keyForComboBox">得到comboBox的字符串选择</param>
        /// <returns>关于商品的索引号</returns>
        int JqbGetLabelFromComBoxFirst(ref string keyForComboBox)
        {
            // Stays 0 when the drop-down is empty, the first entry's text is empty, or an
            // exception is caught. In those cases the caller's keyForComboBox is left unchanged.
            int label = 0;
            try
            {
                if (autoCompleteBox1.comboBox.Items.Count > 0)
                {
                    // The cast requires the entries to be ComboBoxItem. Any other item type throws
                    // InvalidCastException, which is caught below, and 0 is returned.
                    ComboBoxItem item = (ComboBoxItem)(autoCompleteBox1.comboBox.Items[0]);
                    string strSelectItem = Convert.ToString(item.Content);
                    if (!string.IsNullOrEmpty(strSelectItem))
                    {
                        // Splitting on a single space makes the first token either a group name or
                        // a numeric label. For example, "板块名称 x" gives key "板块名称" and label 0.
                        string[] ss = strSelectItem.Split(' ');
                        keyForComboBox = ss[0];
                        // A non-numeric first token leaves the label 0 after keyForComboBox is
                        // already set, so a group name still reaches the caller.
                        if (!int.TryParse(ss[0], out label)) label = 0;
                    }
                }
            }
            catch (Exception ex) { JqbMessageWindow.Show(ex.ToString()); }
            return label;
        }
        /// <summary>
        /// 从autoCompleteBox1得到当前选择的品种
        /// </summary>
        /// <param name="keyForComboBox">从comboBox得到字符串</param>
        /// <returns>得到索引号</returns>
        int JqbGetLabelFromComBoxSelected(ref string keyForComboBox)
        {
            // Same parsing as JqbGetLabelFromComBoxFirst, but it reads the user's current
            // selection instead of the first entry.
            int label = 0;
            try
            {
                if (autoCompleteBox1.comboBox.Items.Count > 0)
                {
                    // SelectedItem is null when nothing is selected. That skips the parse and
                    // returns 0 with the key unchanged.
                    ComboBoxItem item = (ComboBoxItem)(autoCompleteBox1.comboBox.SelectedItem);
                    if (item != null && item.Content != null)
                    {
                        string strSelectItem = Convert.ToString(item.Content);
                        if (!string.IsNullOrEmpty(strSelectItem))
                        {
                            string[] ss = strSelectItem.Split(' ');
                            keyForComboBox = ss[0];
                            if (!int.TryParse(ss[0], out label)) label = 0;
                        }
                    }
                }
            }
            catch (Exception ex) { JqbMessageWindow.Show(ex.ToString()); }
            return label;
        }
        private void textBox_Keyup(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Only the Down arrow acts, and only when the drop-down has entries.
                if (e.Key == Key.Down)
                {
                    if (autoCompleteBox1.comboBox.HasItems)
                    {
                        // The handler is detached so that setting SelectedIndex to the first entry
                        // does not fire comboBox_SelectionChanged. It is reattached right after,
                        // so later user selections still reach it.
                        autoCompleteBox1.comboBox.SelectionChanged -= new SelectionChangedEventHandler(comboBox_SelectionChanged);
                        autoCompleteBox1.comboBox.SelectedIndex = 0;
                        autoCompleteBox1.comboBox.ToString();
                        autoCompleteBox1.comboBox.SelectionChanged += new SelectionChangedEventHandler(comboBox_SelectionChanged);
                    }
                }
            }
            catch (Exception ex) { JqbMessageWindow.Show(ex.ToString()); }
        }
        #endregion
    }
}
