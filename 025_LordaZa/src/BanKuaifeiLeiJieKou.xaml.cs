/*
 * Event handlers that edit the ordered lists of integer ids stored per category in
 * Owner.obrivexBanKuaiFeiLeiDictClient. listView1 holds the category names, and "全部" serves as the
 * all-items category. listView2 shows one row per id of the current category, in list order, so a
 * row index in listView2 is also a position in that list. Each handler changes the list, rebuilds
 * the listView2 rows from it and then calls Owner.ObrivexMyLoveBanKuaiAndDictSer. Any exception is
 * passed as text to CJqbErrorLog.SaveErrorLog and is not rethrown, so a failed step can leave the
 * list or the rows partly rebuilt.
 */
using SelvoLin;
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace LordaZa
{
    public partial class Window1 : CustomWindow
    {
        internal sealed partial class DockLayoutHost
        {
            /// <summary>
            /// Asks for confirmation, then empties the selected category's list. When that category
            /// is "全部", it also empties myLovePingZhongDict and every category list.
            /// </summary>
            public void ConfirmReset(object sender, RoutedEventArgs e)
            {
                try
                {
                    if (listView1.SelectedItem != null)
                    {

                        // The selected item is cast and used as a dictionary key directly, so it
                        // must be a string key of obrivexBanKuaiFeiLeiDictClient, or the lookup
                        // below throws and the error is logged.
                        string sss = "是否确定删除" + (string)listView1.SelectedItem + "类别";

                        MessageBoxResult kjbvogirybhbvnk = MessageBox.Show(sss, "系统提示", MessageBoxButton.OKCancel, MessageBoxImage.Exclamation);

                        switch (kjbvogirybhbvnk)
                        {
                            // Only OK acts. Cancel or closing the box leaves every list unchanged.
                            case MessageBoxResult.OK:

                                // The list is cleared in place rather than replaced, so the same
                                // list instance stays in the dictionary.
                                Owner.obrivexBanKuaiFeiLeiDictClient[(string)listView1.SelectedItem].Clear();
                                listView2.Items.Clear();


                                if ((string)listView1.SelectedItem == "全部")
                                {
                                    myLovePingZhongDict.Clear();
                                    // Only the list contents are cleared, not the dictionary's
                                    // keys, so enumerating the dictionary while doing this is
                                    // allowed.
                                    foreach (var xx in Owner.obrivexBanKuaiFeiLeiDictClient)
                                    {
                                        Owner.obrivexBanKuaiFeiLeiDictClient[xx.Key].Clear();
                                    }
                                    // This runs only after every list and myLovePingZhongDict have
                                    // been emptied.
                                    Owner.ObrivexCheckLabelInHisDataDictRemoveNotLoveLabel();
                                }


                                Owner.ObrivexMyLoveBanKuaiAndDictSer();

                                break;

                        }

                    }
                    else
                    {
                        ObrivexMessageBox.Show("请选择要删除的类别！");
                    }


                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());

                }

            }


            /// <summary>
            /// Swaps the selected id with the one above it, then rebuilds the list and the rows.
            /// </summary>
            public void MoveItemUp(object sender, RoutedEventArgs e)
            {
                try
                {
                    int ii = 0;

                    // Index 0 (the top row) and "nothing selected" (-1) both fall through to the
                    // message.
                    if (listView2.SelectedIndex > 0)
                    {

                        ii = listView2.SelectedIndex - 1;

                        List<int> llsssiiiiiiii = new List<int>();

                        int j = 0;

                        string klosdll = "";

                        // Index 0 or no selection in listView1 both map to "全部". RemoveItem and
                        // MoveItemDown use the same rule.
                        if (listView1.SelectedIndex > 0)
                        {
                            klosdll = (string)listView1.SelectedItem;
                        }
                        else
                        {
                            klosdll = "全部";
                        }


                        // ii + 1 is the selected row, so ijlosd is the id being moved.
                        int ijlosd = Owner.obrivexBanKuaiFeiLeiDictClient[klosdll][ii + 1];

                        // Example: list [10,20,30] with row 2 selected gives ii=1 and ijlosd=30.
                        // At j=0, 10 is added. At j=1, 30 is added and then 20. At j=2, 30 is
                        // skipped. The result is [10,30,20]. This relies on each id appearing once
                        // in the list.
                        foreach (int xxxxxxx in Owner.obrivexBanKuaiFeiLeiDictClient[klosdll])
                        {


                            if (j == ii)
                            {
                                llsssiiiiiiii.Add(ijlosd);
                            }


                            if (xxxxxxx != ijlosd)
                            {
                                llsssiiiiiiii.Add(xxxxxxx);

                            }

                            j++;
                        }



                        // The original list instance is refilled from the rebuilt copy instead of
                        // being swapped for it.
                        Owner.obrivexBanKuaiFeiLeiDictClient[klosdll].Clear();
                        listView2.Items.Clear();

                        j = 1;
                        foreach (int xxxxxxx in llsssiiiiiiii)
                        {
                            Owner.obrivexBanKuaiFeiLeiDictClient[klosdll].Add(xxxxxxx);
                            // Each row shows its 1-based position, the id, the name, when it was
                            // called up and its last message (stored times), and how many times it
                            // was called up (the sector list of Window1.SectorPaneEdit, Window1.SectorPaneReloadAndCanvasMenu). The id must
                            // exist in myLovePingZhongDict, or the lookup throws and is logged
                            // below.
                            listView2.Items.Add(j + "  " + xxxxxxx + "  " + Window1.JqbGetNameFromLabelForAllPinZhong(xxxxxxx) + "  " + ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[xxxxxxx].hutongTime) + "  " + ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[xxxxxxx].hutongMessageTime) + "   " + myLovePingZhongDict[xxxxxxx].hutongDuoShaoCi);
                            j++;

                        }

                        Owner.ObrivexMyLoveBanKuaiAndDictSer();

                        // The selection moves with the item to its new row, so repeated clicks
                        // keep moving it up.
                        listView2.SelectedIndex = ii;

                    }
                    else
                    {
                        ObrivexMessageBox.Show("你要选择要升级的品种！");
                    }
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());

                }

            }


            /// <summary>
            /// Swaps the selected id with the one below it, mirroring MoveItemUp.
            /// </summary>
            public void MoveItemDown(object sender, RoutedEventArgs e)
            {
                try
                {
                    int ii = 0;

                    if (listView2.SelectedIndex > -1)
                    {

                        // The last row cannot move down, so only a message is shown.
                        if (listView2.SelectedIndex == listView2.Items.Count - 1)
                        {
                            ObrivexMessageBox.Show("已经处于最底层了，无法往下调！");
                        }
                        else
                        {
                            ii = listView2.SelectedIndex + 1;

                            List<int> llsssiiiiiiii = new List<int>();

                            int j = 0;

                            string klosdll = "";

                            if (listView1.SelectedIndex > 0)
                            {
                                klosdll = (string)listView1.SelectedItem;
                            }
                            else
                            {
                                klosdll = "全部";
                            }

                            // ii - 1 is the selected row, so ijlosd is the id being moved.
                            int ijlosd = Owner.obrivexBanKuaiFeiLeiDictClient[klosdll][ii - 1];


                            // Example: list [10,20,30] with row 0 selected gives ii=1 and
                            // ijlosd=10. At j=0, 10 is skipped. At j=1, 20 is added and then 10.
                            // At j=2, 30 is added. The result is [20,10,30].
                            foreach (int xxxxxxx in Owner.obrivexBanKuaiFeiLeiDictClient[klosdll])
                            {



                                if (xxxxxxx != ijlosd)
                                {
                                    llsssiiiiiiii.Add(xxxxxxx);
                                }


                                if (j == ii)
                                {
                                    llsssiiiiiiii.Add(ijlosd);

                                }



                                j++;
                            }

                            Owner.obrivexBanKuaiFeiLeiDictClient[klosdll].Clear();
                            listView2.Items.Clear();

                            j = 1;
                            foreach (int xxxxxxx in llsssiiiiiiii)
                            {
                                Owner.obrivexBanKuaiFeiLeiDictClient[klosdll].Add(xxxxxxx);
                                listView2.Items.Add(j + "  " + xxxxxxx + "  " + Window1.JqbGetNameFromLabelForAllPinZhong(xxxxxxx) + "  " + ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[xxxxxxx].hutongTime) + "  " + ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[xxxxxxx].hutongMessageTime) + "   " + myLovePingZhongDict[xxxxxxx].hutongDuoShaoCi);
                                j++;

                            }

                            Owner.ObrivexMyLoveBanKuaiAndDictSer();

                            // The selection follows the moved item down one row.
                            listView2.SelectedIndex = ii;

                        }

                    }
                    else
                    {
                        ObrivexMessageBox.Show("你要选择要下调的品种！");
                    }
                }
                catch (Exception ex)
                {
                    CJqbErrorLog.SaveErrorLog(ex.ToString());

                }

            }


            /// <summary>
            /// Removes the selected id, either from the current category only or, under "全部",
            /// through the owner's removal method. It then rebuilds the rows and keeps a nearby row
            /// selected.
            /// </summary>
            public void RemoveItem(object sender, RoutedEventArgs e)
            {
                try
                {
                    if (listView2.SelectedIndex < 0)
                    {

                        ObrivexMessageBox.Show("你要选择要移除品种！");
                    }
                    else
                    {

                        string klosdll = "";

                        if (listView1.SelectedIndex > 0)
                        {
                            klosdll = (string)listView1.SelectedItem;
                        }
                        else
                        {
                            klosdll = "全部";
                        }

                        int ii = listView2.SelectedIndex;

                        // The row index is used directly as the list position, which is valid
                        // because the rows are built in list order.
                        int ijlosd = Owner.obrivexBanKuaiFeiLeiDictClient[klosdll][ii];

                        // A named category only loses the id from its own list. Under "全部",
                        // removal is left to Owner.ObrivexMyLoveDictAndBanKuaiDictRemoveLabel.
                        if (klosdll != "全部")
                        {
                            Owner.obrivexBanKuaiFeiLeiDictClient[klosdll].Remove(ijlosd);
                        }
                        else
                        {
                            Owner.ObrivexMyLoveDictAndBanKuaiDictRemoveLabel(ijlosd);
                        }

                        // This is called after either kind of removal, before the rows are
                        // rebuilt.
                        Owner.ObrivexCheckLabelInHisDataDictRemoveNotLoveLabel();

                        listView2.Items.Clear();

                        int j = 1;
                        // The rows are rebuilt from the list after removal, so they are renumbered
                        // starting at 1.
                        foreach (int xxx in Owner.obrivexBanKuaiFeiLeiDictClient[klosdll])
                        {
                            listView2.Items.Add(j + "  " + xxx + "  " + Window1.JqbGetNameFromLabelForAllPinZhong(xxx) + "  " + ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[xxx].hutongTime) + "  " + ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(myLovePingZhongDict[xxx].hutongMessageTime) + "   " + myLovePingZhongDict[xxx].hutongDuoShaoCi);
                            j++;
                        }
                        Owner.ObrivexMyLoveBanKuaiAndDictSer();

                        // Example: with 3 rows, removing row 2 leaves Count 2, so row 1 is
                        // selected. Removing the only row gives ii 0 and Count 0, so SelectedIndex
                        // becomes -1 and nothing is selected.
                        if (ii == Owner.obrivexBanKuaiFeiLeiDictClient[klosdll].Count)
                        {
                            listView2.SelectedIndex = ii - 1;
                        }
                        else
                        {
                            listView2.SelectedIndex = ii;
                        }

                    }
                }
                catch (Exception ex)
                {
                    // As in the other handlers, the exception is only logged, and no message is
                    // shown to the user.
                    CJqbErrorLog.SaveErrorLog(ex.ToString());

                }

            }
        }
    }
}
