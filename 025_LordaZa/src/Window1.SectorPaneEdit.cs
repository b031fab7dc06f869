/*
 * Edits an ordered set of named groups of integer codes held in the owning Window1's
 * obrivexBanKuaiFeiLeiDictClient. listView1 shows the group names in the dictionary's key order,
 * and listView2 shows the codes of the selected group. Selecting a group fills listView2 and
 * copies its name into textBoxForBanKuai, which the add and delete handlers then read. Add, delete
 * and the two move handlers change the dictionary and listView1 together, then call
 * Owner.ObrivexMyLoveBanKuaiAndDictSer. Each handler catches any exception and passes its text to
 * CJqbErrorLog instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using SolbeTix;
using ZendeVo;
using ObservableClass;
using ObrivexQiHuoClass;
using SelvoLin;
using ClientMethodClass;

namespace LordaZa
{
    public partial class Window1
    {
        internal sealed partial class DockLayoutHost
        {
            /// <summary>
            /// Shows the group names. The move handlers keep its row order equal to the
            /// dictionary's key order by rebuilding both from one new dictionary.
            /// </summary>
            public ListView listView1;
            /// <summary>
            /// Rebuilt on each selection, with one row for each code in the selected group.
            /// </summary>
            public ListView listView2;
            /// <summary>
            /// Holds the group name that the add and delete handlers act on. Selecting a row in
            /// listView1 overwrites it.
            /// </summary>
            public TextBox textBoxForBanKuai;
            /// <summary>
            /// Supplies the dictionary and the save call that every change here goes through.
            /// </summary>
            public Window1 Owner;

            #region 列表选择框改变类的事件

            /// <summary>
            /// 监听板块列表 切换选择后事件.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public void OnListView1SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
                // If the selected name is in listView1 but is not a key of the dictionary, the
                // indexer below throws before any row is added, so the exception is only logged
                // and listView2 stays empty.
                try
                {
                    // 首先清空listView2.
                    listView2.Items.Clear();

                    #region 添加列表
                    //记录板块名称

                    string forTongBuStr = (string)listView1.SelectedItem;

                    // SelectedItem is null when nothing is selected, for example after the list is
                    // cleared. The cast then gives null, and only the clear above takes effect.
                    if (!String.IsNullOrEmpty(forTongBuStr))
                    {
                        // The row numbers shown start at 1.
                        int i = 1;

                        foreach (int item in Owner.obrivexBanKuaiFeiLeiDictClient[forTongBuStr])
                        {
                            // 如果字典里没有找到本地隐藏的板块代码id，那么就需要将板块代码id 和 呼唤多少次的hutongDuoShaoCi初始化.
                            if (!myLovePingZhongDict.ContainsKey(item))
                            {
                                // A code met for the first time gets both times set to now and a
                                // count of 1, so the row built below always finds an entry to
                                // read.
                                myLovePingZhongDict[item] = new MyLovePingZhongClass.MyLovePingZhong();
                                myLovePingZhongDict[item].hutongTime = SolbeTix.ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                                myLovePingZhongDict[item].hutongMessageTime = SolbeTix.ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                                myLovePingZhongDict[item].hutongDuoShaoCi = 1;
                            }

                            // Each row is one string with its fields joined by "#>#>#>". The
                            // separator before the count comes from string constant 138226. The
                            // stored times are uint times, shown through ConvertTimeToDateTime.
                            this.listView2.Items.Add(string.Concat(new string[] { i.ToString(), "#>#>#>", item.ToString(), "#>#>#>", Window1.JqbGetNameFromLabelForAllPinZhong(item), "#>#>#>", SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[item].hutongTime).ToString(), "#>#>#>", SolbeTix.ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[item].hutongMessageTime).ToString(), Holders.StringTable.GetConstant(138226), myLovePingZhongDict[item].hutongDuoShaoCi.ToString() }));

                            i++;
                        }

                        // Copying the name here is what lets the add and delete buttons act on the
                        // group just selected.
                        textBoxForBanKuai.Text = forTongBuStr;
                    }
                    #endregion
                }
                catch (System.Exception ec)
                {
                    CJqbErrorLog.SaveErrorLog(ec.ToString());
                }
            }
            #endregion

            #region TextBox板块改变类的事件
            /// <summary>
            /// 添加板块.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public void OnAddClick(object sender, RoutedEventArgs e)
            {
                // Duplicate names are rejected before the empty check, so an empty text box
                // reaches the empty-name message only when the empty string is not already a key.
                try
                {
                    // 将板块文本框里的名称添加到板块列表里
                    if (Owner.obrivexBanKuaiFeiLeiDictClient.ContainsKey(textBoxForBanKuai.Text) == false)
                    {
                        if (!String.IsNullOrEmpty(textBoxForBanKuai.Text))
                        {
                            MessageBox.Show(Holders.StringTable.GetConstant(149998) + textBoxForBanKuai.Text);
                            // A new group starts with an empty code list and is appended as the
                            // last row of listView1.
                            Owner.obrivexBanKuaiFeiLeiDictClient.Add(textBoxForBanKuai.Text, new List<int>());
                            listView1.Items.Add(textBoxForBanKuai.Text);
                            // Called only after both the dictionary and the list have changed, as
                            // in delete and the two moves.
                            Owner.ObrivexMyLoveBanKuaiAndDictSer();
                        }
                        else
                        {
                            MessageBox.Show(Holders.StringTable.GetConstant(150011));
                        }
                    }
                    else
                    {
                        MessageBox.Show(Holders.StringTable.GetConstant(150026) + textBoxForBanKuai.Text);
                    }
                }
                catch (System.Exception ec)
                {
                    CJqbErrorLog.SaveErrorLog(ec.ToString());
                }
            }

            /// <summary>
            /// 删除板块.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public void OnDeleteClick(object sender, RoutedEventArgs e)
            {
                try
                {
                    // The name given by constant 1904 can never be deleted. The same constant
                    // begins the message shown when someone tries.
                    if (textBoxForBanKuai.Text != Holders.StringTable.GetConstant(1904))
                    {
                        if (Owner.obrivexBanKuaiFeiLeiDictClient.ContainsKey(textBoxForBanKuai.Text))
                        {
                            string banKuaiName = textBoxForBanKuai.Text;
                            if (!String.IsNullOrEmpty(banKuaiName))
                            {
                                string messageStr = string.Concat(Holders.StringTable.GetConstant(150043), banKuaiName, Holders.StringTable.GetConstant(150058));
                                string captionStr = Holders.StringTable.GetConstant(150085);

                                // Nothing changes unless the user picks OK.
                                MessageBoxResult result = MessageBox.Show(messageStr, captionStr, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);
                                if (result == MessageBoxResult.OK)
                                {
                                    // The selection moves before the removal: from index 3 it goes
                                    // to 2, and from index 0 or 1 it goes to 0. The removed name
                                    // is taken from the text box, so it need not be the selected
                                    // row if the user edited the box.
                                    if (listView1.SelectedIndex > 1)
                                    {
                                        listView1.SelectedIndex = listView1.SelectedIndex - 1;
                                    }
                                    else
                                    {
                                        listView1.SelectedIndex = 0;
                                    }

                                    Owner.obrivexBanKuaiFeiLeiDictClient.Remove(banKuaiName);
                                    listView1.Items.Remove(banKuaiName);
                                    Owner.ObrivexMyLoveBanKuaiAndDictSer();
                                }
                            }
                            else
                            {
                                MessageBox.Show(Holders.StringTable.GetConstant(150114));
                            }
                        }
                        else
                        {
                            MessageBox.Show(Holders.StringTable.GetConstant(150127) + textBoxForBanKuai.Text);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Holders.StringTable.GetConstant(1904) + Holders.StringTable.GetConstant(150142));
                    }
                }
                catch (System.Exception ec)
                {
                    CJqbErrorLog.SaveErrorLog(ec.ToString());
                }
            }

            /// <summary>
            /// 上移板块名称.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public void OnMoveUpClick(object sender, RoutedEventArgs e)
            {
                try
                {
                    int num = 0;
                    // Rows at index 0 and 1 cannot move up, so the first row stays fixed. With no
                    // selection, SelectedIndex is -1 and the message is shown.
                    if (listView1.SelectedIndex > 1)
                    {
                        num = listView1.SelectedIndex - 1;
                        string selectedName = (string)listView1.SelectedItem;
                        Dictionary<string, List<int>> newDict = new Dictionary<string, List<int>>();
                        // k counts positions while walking the dictionary, which assumes the
                        // dictionary enumerates its keys in listView1's row order.
                        int k = 0;

                        foreach (KeyValuePair<string, List<int>> pair in Owner.obrivexBanKuaiFeiLeiDictClient)
                        {
                            // For keys A,B,C,D with C selected at index 2, the target num is 1. At
                            // k 0, A is added. At k 1, C is inserted and then B. At k 2, C is
                            // skipped. At k 3, D is added. The result is A,C,B,D.
                            if (k == num)
                            {
                                newDict.Add(selectedName, Owner.obrivexBanKuaiFeiLeiDictClient[selectedName]);
                            }
                            if (pair.Key != selectedName)
                            {
                                newDict.Add(pair.Key, pair.Value);
                            }
                            k++;
                        }

                        // Both collections are emptied and refilled from newDict, so the
                        // dictionary's key order and the list rows match again.
                        Owner.obrivexBanKuaiFeiLeiDictClient.Clear();
                        listView1.Items.Clear();

                        foreach (KeyValuePair<string, List<int>> pair in newDict)
                        {
                            Owner.obrivexBanKuaiFeiLeiDictClient.Add(pair.Key, pair.Value);
                            listView1.Items.Add(pair.Key);
                        }

                        Owner.ObrivexMyLoveBanKuaiAndDictSer();
                        // Clearing the items dropped the selection, so it is set again to follow
                        // the moved name to its new row.
                        listView1.SelectedIndex = num;
                    }
                    else
                    {
                        MessageBox.Show(Holders.StringTable.GetConstant(1904) + Holders.StringTable.GetConstant(150159));
                    }
                }
                catch (System.Exception ec)
                {
                    CJqbErrorLog.SaveErrorLog(ec.ToString());
                }
            }

            /// <summary>
            /// 下移板块名称.
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public void OnMoveDownClick(object sender, RoutedEventArgs e)
            {
                try
                {
                    int num = 0;
                    // The row at index 0 cannot move down either, which matches the move-up rule
                    // that keeps the first row fixed.
                    if (listView1.SelectedIndex > 0)
                    {
                        // The last row has nowhere to go, so it only gets a message.
                        if (listView1.SelectedIndex == listView1.Items.Count - 1)
                        {
                            MessageBox.Show(Holders.StringTable.GetConstant(149442));
                        }
                        else
                        {
                            num = listView1.SelectedIndex + 1;
                            string selectedName = (string)listView1.SelectedItem;
                            Dictionary<string, List<int>> newDict = new Dictionary<string, List<int>>();
                            int k = 0;

                            foreach (KeyValuePair<string, List<int>> pair in Owner.obrivexBanKuaiFeiLeiDictClient)
                            {
                                // Unlike move up, the selected name is inserted after the pair at
                                // the target index. For A,B,C,D with B selected at index 1, num is
                                // 2. A is added, B is skipped, then C is added with B after it,
                                // then D. The result is A,C,B,D.
                                if (pair.Key != selectedName)
                                {
                                    newDict.Add(pair.Key, pair.Value);
                                }
                                if (k == num)
                                {
                                    newDict.Add(selectedName, Owner.obrivexBanKuaiFeiLeiDictClient[selectedName]);
                                }
                                k++;
                            }

                            Owner.obrivexBanKuaiFeiLeiDictClient.Clear();
                            listView1.Items.Clear();

                            foreach (KeyValuePair<string, List<int>> pair in newDict)
                            {
                                Owner.obrivexBanKuaiFeiLeiDictClient.Add(pair.Key, pair.Value);
                                listView1.Items.Add(pair.Key);
                            }

                            Owner.ObrivexMyLoveBanKuaiAndDictSer();
                            listView1.SelectedIndex = num;
                        }
                    }
                    else
                    {
                        MessageBox.Show(Holders.StringTable.GetConstant(1904) + Holders.StringTable.GetConstant(150159));
                    }
                }
                catch (System.Exception ec)
                {
                    CJqbErrorLog.SaveErrorLog(ec.ToString());
                }
            }

            #endregion
        }
    }
}
