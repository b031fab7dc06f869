/*
 * Handles two parts of the main window: the fee-settings tab (show, save, reset) and the product
 * search box comboBoxForShangPing. Save and reset turn each row of shouXuFeiObservColl into six
 * strings and write the whole list to JqbLocalConfig.dll.config under obrivexAppStartPath.
 * JqbAutoCompleteAddKeysForTest attaches the search box handlers and fills its suggestions from
 * the report dictionary, the futures dictionary and the main-contract label list, which it assigns
 * to obrivexZhuLiLabelList. Enter, lost focus and combo selection each reduce the input to an
 * integer label and call JqbQueRenButton_Click_For_Input. Enter and selection also require the
 * label to be present in one of those three collections. Every handler catches and logs exceptions
 * instead of letting them reach WPF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.ServiceModel;
using RalneDex.Service3ForSubDataBase;
using SolbeTix;
using ZendeVo;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;

namespace RalneDex
{
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
        /// <summary>
        /// Scans the tabs for the first header containing the fee-info text, makes that tab visible
        /// and selects it; if no header matches, nothing changes.
        /// </summary>
        private void buttonForShouXuFeiTabItemVis_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //判断控件是否已经存在
                foreach (TabItem item in tabControl1.Items)
                {
                    if (item.Header.ToString().IndexOf("手续费信息") >= 0)
                    {
                        item.Visibility = Visibility.Visible;
                        // Selects by index because the item was found by header text; break keeps
                        // later tabs with a similar header untouched.
                        tabControl1.SelectedIndex = tabControl1.Items.IndexOf(item);//选择已打开的页
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, such as a null Header, are only logged; the click then has no visible
                // effect.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Each row becomes an array in the order code, Chinese name, jqbDUO_KAI, jqbDUO_PING,
        /// jqbKONG_KAI, jqbKONG_PING, and reset writes the same layout.
        /// </summary>
        private void buttonForShouXuFeiSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //记录下配置的手续费信息
                List<string[]> jqbShouXuFeiInfoListStr = new List<string[]>();
                for (int i = 0; i < shouXuFeiObservColl.Count; i++)
                {
                    ShouXuFeiDataGridClass shouxuFeiStruct = shouXuFeiObservColl[i];
                        jqbShouXuFeiInfoListStr.Add(new string[] { shouxuFeiStruct.DaiMa.ToString(), shouxuFeiStruct.NameForZhongWen.ToString(), shouxuFeiStruct.jqbDUO_KAI.ToString(), shouxuFeiStruct.jqbDUO_PING.ToString(), shouxuFeiStruct.jqbKONG_KAI.ToString(), shouxuFeiStruct.jqbKONG_PING.ToString() });
                }
                // The whole list goes to the helper in a single call; an empty collection still
                // passes an empty list.
                JqbAppConfigHelper.SetAppConfigValueForguanjiancic(obrivexAppStartPath + @"/JqbLocalConfig.dll.config", jqbShouXuFeiInfoListStr);
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Only jqbDUO_KAI and jqbKONG_KAI are restored from their jqbDefault values; jqbDUO_PING
        /// and jqbKONG_PING keep their current values. The result is written to the file at once,
        /// without a separate save.
        /// </summary>
        private void buttonForShouXuFeiReset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //重置手续费
                //记录下配置的手续费信息
                List<string[]> jqbShouXuFeiInfoListStr = new List<string[]>();
                for (int i = 0; i < shouXuFeiObservColl.Count; i++)
                {
                    shouXuFeiObservColl[i].jqbDUO_KAI = shouXuFeiObservColl[i].jqbDefaultDUO_KAI;
                    shouXuFeiObservColl[i].jqbKONG_KAI = shouXuFeiObservColl[i].jqbDefaultKONG_KAI;
                    ShouXuFeiDataGridClass shouxuFeiStruct = shouXuFeiObservColl[i];
                    jqbShouXuFeiInfoListStr.Add(new string[] { shouxuFeiStruct.DaiMa.ToString(), shouxuFeiStruct.NameForZhongWen.ToString(), shouxuFeiStruct.jqbDUO_KAI.ToString(), shouxuFeiStruct.jqbDUO_PING.ToString(), shouxuFeiStruct.jqbKONG_KAI.ToString(), shouxuFeiStruct.jqbKONG_PING.ToString() });
                }
                // Same file and six-column layout as the save button, so saving and resetting
                // write interchangeable data.
                JqbAppConfigHelper.SetAppConfigValueForguanjiancic(obrivexAppStartPath + @"/JqbLocalConfig.dll.config", jqbShouXuFeiInfoListStr);

            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Attaches handlers, then adds suggestion entries keyed by the label string. Report
        /// entries hold four fields: label, name, pinyin initials and pinyin. Futures and
        /// main-contract entries hold five: label, ename, cname, initials and pinyin. Dictionary
        /// keys are admitted only in the range 1 to 999998; main-contract labels are added without
        /// that check.
        /// </summary>
        private void JqbAutoCompleteAddKeysForTest()
        {
            try
            {
                //AutoCompleteTextBox的绑定
                comboBoxForShangPing.textBox.KeyDown += new KeyEventHandler(textBox_KeyDownForTest);
                comboBoxForShangPing.comboBox.SelectionChanged += new SelectionChangedEventHandler(comboBox_SelectionChangedForTest);
                comboBoxForShangPing.textBox.KeyUp += new KeyEventHandler(textBox_KeyupForTest);
                comboBoxForShangPing.textBox.LostFocus += new RoutedEventHandler(textBox_LostFocusForTest);



                //所有成分股  label,  cname，ename，pinyin
                foreach (KeyValuePair<int, ObrivexReport> s in obrivexReportStuctsAllNewestDictionary)
                {
                    //把指数都批量输入到AutoCompleteTextBox中
                    //先建数组，再放进去
                    if (s.Key > 0 && s.Key < 999999)
                    {
                        string pinyin = "";
                        // C# evaluates array initializers left to right, so the last element reads
                        // pinyin after JqbGetFirstPinYinForChinese has set it through its out
                        // parameter.
                        this.comboBoxForShangPing.Add(s.Key.ToString(), new string[] { s.Key.ToString(), s.Value.mszName, s.Value.mszName.JqbGetFirstPinYinForChinese(true,out pinyin), pinyin });
                    }
                }

                foreach (KeyValuePair<int, ObrivexQiHuo> s in obrivexQihuoAllNewestDict)
                {
                    //把期货都批量输入到AutoCompleteTextBox中
                    //先建数组，再放进去


                    if (s.Key > 0 && s.Key < 999999)
                    {
                        //期货，要带nei或者wai，同时跟着
                        string ename = "";
                        // The helper returns an empty string for labels it does not classify as a
                        // variety. JqbUpper's return becomes cname and its out value becomes
                        // ename.
                        string cname = JqbGetNameForQihuoNameNeiWaiPan(s.Key).JqbUpper(out ename);
                        string pinyin = "";
                        this.comboBoxForShangPing.Add(s.Key.ToString(), new string[] { s.Key.ToString(), ename, cname, cname.JqbGetFirstPinYinForChinese(true,out pinyin), pinyin });
                    }
                }

                //最后加上主力合约的
                obrivexZhuLiLabelList = ObrivexGetLabelAndName.ObrivexGetLabelListForZhuLi();
                // Main-contract labels come last and are not filtered by range.
                foreach (int labelZhuli in obrivexZhuLiLabelList)
                {
                    string ename = "";
                    string cname = JqbGetNameForQihuoNameNeiWaiPan(labelZhuli).JqbUpper(out ename);
                    string pinyin = "";
                    this.comboBoxForShangPing.Add(labelZhuli.ToString(), new string[] { labelZhuli.ToString(), ename, cname, cname.JqbGetFirstPinYinForChinese(true,out pinyin), pinyin });
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Lost focus converts the whole text with JqbToInt and submits any value from 1 to 999998,
        /// without the membership check that Enter and selection apply.
        /// </summary>
        private void textBox_LostFocusForTest(object sender, RoutedEventArgs e)
        {
            try
            {
                int i = comboBoxForShangPing.textBox.Text.JqbToInt();
                if (i > 0 && i < 999999)
                {
                    JqbQueRenButton_Click_For_Input(i);
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Wrapper so the selection event and other callers share SelectionChangedForTest.
        /// </summary>
        private void comboBox_SelectionChangedForTest(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                SelectionChangedForTest();
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        //上面的文字框回车
        private void SelectionChangedForTest()
        {
            // Two separate try blocks: a failure while copying text into the textbox is logged and
            // does not stop the label lookup below.
            try
            {
                if (comboBoxForShangPing.comboBox.SelectedItem != null)
                {
                    comboBoxForShangPing.insertText = true;
                    ComboBoxItem temc = (ComboBoxItem)comboBoxForShangPing.comboBox.SelectedItem;
                    // Keeps only the first space-separated token; for example, content "123 ABC"
                    // puts "123" in the textbox.
                    comboBoxForShangPing.textBox.Text = temc.Content.ToString().Split(' ')[0];
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }

            try
            {
                int label = 0;
                // The seed is 0, so with no selection the result is 0 and fails the range check
                // below.
                label = JqbGetLabelFromComBoxSelectedForTest(label);
                if (label > 0 && label < 999999)
                {
                    if (obrivexReportStuctsAllNewestDictionary.ContainsKey(label)
                    || obrivexQihuoAllNewestDict.ContainsKey(label)
                    || obrivexZhuLiLabelList.Contains(label)
                    )
                    {
                        // Submits only labels known to one of the three collections.
                        JqbQueRenButton_Click_For_Input(label);
                    }
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }

        }

        /// <summary>
        /// Returns the futures name only when the helper classifies the label as a variety. Every
        /// other case, including an exception, returns an empty string.
        /// </summary>
        static string JqbGetNameForQihuoNameNeiWaiPan(int label)
        {
            try
            {
                if (ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label))
                {
                    return ObrivexGetLabelAndName.GetQihuoName(label);
                }
                else if (ObrivexLabelFenLeiHelp.ObrivexLabelIsQiHuoNeiPanAndWaiPan(label) && !ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label))
                {
                    return "";
                }
                return "";
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
                return "";
            }
        }

        private void textBox_KeyupForTest(object sender, KeyEventArgs e)
        {
            try
            {
                // Down moves into the list only when it has suggestions.
                if (e.Key == Key.Down && comboBoxForShangPing.comboBox.HasItems)
                {
                    // Detached while SelectedIndex is set to 0, so highlighting the first
                    // suggestion does not submit it at once. The handler is reattached afterwards,
                    // so later selections still submit.
                    comboBoxForShangPing.comboBox.SelectionChanged -= comboBox_SelectionChangedForTest;
                    comboBoxForShangPing.comboBox.SelectedIndex = 0;
                    comboBoxForShangPing.comboBox.Focus();
                    comboBoxForShangPing.comboBox.SelectionChanged += new SelectionChangedEventHandler(comboBox_SelectionChangedForTest);
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }


        /// <summary>
        /// 从autotextboxcomboboxseledted一个中获取label，如果label没有的话
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        private int JqbGetLabelFromComBoxSelectedForTest(int label)
        {
            // Returns the passed label unchanged unless the combo has items and a selected item
            // with non-null, non-empty content. In that case the first token is converted; for
            // example, seed 0 with selection "42 XYZ" returns 42. A selected item that is not a
            // ComboBoxItem throws on the cast, and the seed is returned after logging.
            try
            {
                if (comboBoxForShangPing.comboBox.Items.Count > 0)
                {
                    //绑定后，提取发现comboBox中的东西
                    ComboBoxItem temc = (ComboBoxItem)comboBoxForShangPing.comboBox.SelectedItem;
                    if (temc != null && temc.Content != null)
                    {
                        string title = temc.Content.ToString();
                        if (!string.IsNullOrEmpty(title))
                        {
                            string[] temp = title.Split(new char[] { ' ' });
                            //让label重新赋值为新的了。
                            label = temp[0].JqbToInt();
                        }
                    }
                }
                return label;
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
                return label;
            }

        }
        /// <summary>
        /// 回车的时候调用以上方法//comboBoxForShangPing  文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyDownForTest(object sender, KeyEventArgs e)
        {
            #region 发送查寻 输入框输入，直接确认 comboBoxForShangPing
            // Enter first tries the textbox text. If its first token is a known label, that label
            // is submitted and the method returns. Otherwise the selected suggestion is tried with
            // the same checks. For example, if text "123 foo" is unknown but "456 ..." is selected
            // and known, 456 is submitted.
            if (e.Key == Key.Return)
            {
                try
                {
                    //第一种情况，当输入的的文字 正好是 已经有的东西，就是这东西了。
                    int label = 0;
                    // Inner try so that a failed conversion leaves label at 0 and the combo
                    // fallback still runs.
                    try
                    {
                        //不要搞组合框回车，，搞文本框回车
                        string temp = comboBoxForShangPing.textBox.Text;
                        //未输入情况不处理这么大if
                        if (!string.IsNullOrEmpty(temp))
                        {
                            string[] temp1 = temp.Split(new char[] { ' ' });
                            //让label重新赋值为新的了。
                            label = temp1[0].JqbToInt();
                        }
                    }
                    catch (Exception ex)
                    {
                        ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
                    }


                    if (label > 0 && label < 999999)
                    {
                        if (obrivexReportStuctsAllNewestDictionary.ContainsKey(label)
                        || obrivexQihuoAllNewestDict.ContainsKey(label)
                        || obrivexZhuLiLabelList.Contains(label)
                    )
                        {
                            JqbQueRenButton_Click_For_Input(label);
                            // Returning here stops the fallback from submitting a second time.
                            return;
                        }
                    }
                    //第二种情况，当输入情况不成立
                    label = JqbGetLabelFromComBoxSelectedForTest(label);
                    //这里还是要用label看看，如果下拉里面也没有，那就恶劣了
                    if (label > 0 && label < 999999)
                    {
                        // With no selection the label keeps the textbox value, which already
                        // failed these checks, so nothing is submitted.
                        if (obrivexReportStuctsAllNewestDictionary.ContainsKey(label)
                        || obrivexQihuoAllNewestDict.ContainsKey(label)
                        || obrivexZhuLiLabelList.Contains(label)
                    )
                        {
                            JqbQueRenButton_Click_For_Input(label);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the Enter path is logged; the key press then does nothing
                    // further.
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
                }
                #endregion
            }
        }
    }
}
