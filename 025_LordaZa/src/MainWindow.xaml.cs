/*
 * Sets up nine instrument-label trees on the main window, each bound to its own category
 * collection, and gives them one shared right-click menu to chart, add, edit or delete a label.
 * The menu handlers act on labelForSelected and on the selection in treeViewRoot, neither of which
 * they set themselves. Deleting finds the category from the selected node's tag, removes the label
 * from that tree's collection, from myLovePingZhongDict and from every category list in
 * obrivexBanKuaiFeiLeiDictClient, then refreshes the trees. Adding a favourite creates or updates
 * its record in myLovePingZhongDict and makes sure a latest-quote entry exists for the label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SolbeTix;
using ObservableClass;
using ObrivexQiHuoClass;
using System.Windows.Interop;
using SelvoLin;
using MyLovePingZhongClass;
using System.ServiceModel;
using RenveNix;
using CTPInterop;
using LorvaRia;
using GalleRix;
using ClientMethodClass;

using System.Windows.Threading;
using System.Xml.Serialization;


namespace LordaZa
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// 初始化本地版块类
        /// </summary>
        public void JqbTreeViewLabelInint()
        {
            try
            {
                // ItemsSource receives the collection objects themselves, so each tree reads from
                // the same instance that the add and remove code changes later.
                treeviewForCash.ItemsSource = jqbTreeViewObserColForCash;
                treeviewForIndex.ItemsSource = jqbTreeViewObserColForIndex;
                treeviewForFut.ItemsSource = jqbTreeViewObserColForFut;
                treeviewForOpt.ItemsSource = jqbTreeViewObserColForOpt;
                treeviewFor500qiang.ItemsSource = jqbTreeViewObserColFor500Qiang;
                treeviewForGangGu.ItemsSource = jqbTreeViewObserColForGangGu;
                treeviewForChinaInGlobex.ItemsSource = jqbTreeViewObserColForChinaInGlobe;
                treeviewForChinaInGang.ItemsSource = jqbTreeViewObserColForChinaInGang;
                treeviewForDiy.ItemsSource = jqbTreeViewObserColForDiy;


                // A single ContextMenu instance is shared by all nine trees, so a handler cannot
                // tell which tree opened it and relies on the shared selection state instead.
                ContextMenu menuTreeView = new ContextMenu();
                treeviewForCash.ContextMenu = menuTreeView;
                treeviewForIndex.ContextMenu = menuTreeView;
                treeviewForFut.ContextMenu = menuTreeView;
                treeviewForOpt.ContextMenu = menuTreeView;
                treeviewFor500qiang.ContextMenu = menuTreeView;
                treeviewForGangGu.ContextMenu = menuTreeView;
                treeviewForChinaInGlobex.ContextMenu = menuTreeView;
                treeviewForChinaInGang.ContextMenu = menuTreeView;
                treeviewForDiy.ContextMenu = menuTreeView;


                MenuItem menuItemForChart = new MenuItem();
                menuItemForChart.Header = "查看图像版块";
                menuTreeView.Items.Add(menuItemForChart);
                menuItemForChart.Click += new RoutedEventHandler(menuItemForChart_Click);   //响应右击菜单click事件函数

                Separator separetor0 = new Separator();
                menuTreeView.Items.Add(separetor0);

                MenuItem menuItemForNew = new MenuItem();
                menuItemForNew.Header = "增加标签";
                menuTreeView.Items.Add(menuItemForNew);
                menuItemForNew.Click += new RoutedEventHandler(menuItemForAddLabel_Click);   //增加标签右键单击3个menu项的事件响应函数

                MenuItem menuItemForEdit = new MenuItem();
                menuItemForEdit.Header = "修改标签";
                menuTreeView.Items.Add(menuItemForEdit);
                menuItemForEdit.Click += new RoutedEventHandler(menuItemForChangeLabel_Click);

                MenuItem menuItemForDel = new MenuItem();
                menuItemForDel.Header = "删除标签";
                menuItemForDel.Click += new RoutedEventHandler(menuItemForDel_Click); 
                menuTreeView.Items.Add(menuItemForDel);

                // The nine category names are appended in the same order as the trees above, and
                // each call of this method appends them again.
                leiBieList.Add(JqbStr.cash);
                leiBieList.Add(JqbStr.index);
                leiBieList.Add(JqbStr.futures);
                leiBieList.Add(JqbStr.options);
                leiBieList.Add(JqbStr.hongJunQiangQiang);
                leiBieList.Add(JqbStr.gangGuQiangQiang);
                leiBieList.Add(JqbStr.zhongGuoZaiGlobexSeriesName);
                leiBieList.Add(JqbStr.gangGuZhongGuoQiQiu);
                leiBieList.Add(JqbStr.myLovePingZhongSeriesName);
            }
            catch (Exception ex)
            {
                // Any exception is shown in full, and everything already assigned before the
                // failing step stays in place.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 右键单击菜单删除标签的响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemForDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If nothing is selected, or the selection is not a TreeViewItem, no collection or
                // dictionary is touched, but the refresh and the status message below still run.
                TreeViewItem treeViewItem = treeViewRoot.SelectedItem as TreeViewItem;

                if (treeViewItem != null)
                {
                    String tag = (String)treeViewItem.Tag;
                    // The tag must be a string, otherwise the cast throws and the catch reports
                    // it. A tag that matches no case skips the tree removal but still clears the
                    // label from both dictionaries.
                    switch (tag)
                    {
                        case JqbStr.cash:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForCash);
                            break;
                        case JqbStr.index:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForIndex);
                            break;
                        case JqbStr.futures:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForFut);
                            break;
                        case JqbStr.options:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForOpt);
                            break;
                        case JqbStr.hongJunQiangQiang:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColFor500Qiang);
                            break;
                        case JqbStr.zhongGuoZaiGlobexSeriesName:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForChinaInGlobe);
                            break;
                        case JqbStr.gangGuQiangQiang:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForGangGu);
                            break;
                        case JqbStr.gangGuZhongGuoQiQiu:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForChinaInGang);
                            break;
                        case JqbStr.myLovePingZhongSeriesName:
                            JqbRemoveLabelForObserCol(ref jqbTreeViewObserColForDiy);
                            break;
                    }

                    // This step removes the favourite record, whichever category the label was
                    // deleted from.
                    if (myLovePingZhongDict.ContainsKey(labelForSelected))
                    {
                        myLovePingZhongDict.Remove(labelForSelected);
                    }
                    // Only the list stored under each key is changed, not the dictionary itself,
                    // so the enumeration keeps going. ObrivexMyLoveBanKuaiAndDictSer is called
                    // once for each category list that held the label.
                    foreach (var item in obrivexBanKuaiFeiLeiDictClient)
                    {
                        if (item.Value.Contains(labelForSelected))
                        {
                            obrivexBanKuaiFeiLeiDictClient[item.Key].Remove(labelForSelected);
                            ObrivexMyLoveBanKuaiAndDictSer();
                        }
                    }
                }
                // This runs even when nothing was removed, and the status line names
                // labelForSelected in either case.
                TreeViewLabelsRefresh(this);
                statusBarLabelForDongTaiZiXun.Content = JqbStr.upColonSpace + "删除了标签：" + labelForSelected + "" + DateTime.Now.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 从实时数据界面的左侧自选合约界面里删除品种！
        /// </summary>
        /// <param name="jqbTreeViewObserCol"></param>
        private void JqbRemoveLabelForObserCol(ref TreeViewLabelAndNameObservableColl jqbTreeViewObserCol)
        {
            try
            {
                // Because the loop scans to the end, j holds the last matching index, and only
                // that one entry is removed. For example, labels [5, 7, 5] with 5 selected give j
                // = 2 and leave [5, 7]. If there is no match, j stays -1 and nothing is removed.
                int j = -1;
                for (int i = 0; i < jqbTreeViewObserCol.Count; i++)
                {
                    if (jqbTreeViewObserCol[i].Label == labelForSelected)
                    {
                        j = i;
                    }
                }
                if (j >= 0)
                {
                    jqbTreeViewObserCol.RemoveAt(j);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 响应右键菜单“查看图形版块”
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemForChart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // labelForSelected is passed on without any check, so it charts whatever label was
                // last selected.
                JqbCreateFenShiTuAndBuju(labelForSelected);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 创建外盘新的品种曲线
        /// </summary>
        /// <param name="label"></param>
        public void JqbCreateTuXingForWaiPan(int label)
        {
            try
            {
                // The name is looked up before the branch because both status messages and the new
                // report entry use it.
                string pingZhongName = JqbGetNameFromLabelForAllPinZhong(label);
                if (!myLovePingZhongDict.ContainsKey(label))
                {
                    statusBarLabelForDongTaiZiXun.Content = JqbStr.up + JqbStr.zeng + JqbStr.shanMingChengWei + label + JqbStr.zhiBiaoSeriesName + JqbStr.shanPingZhong + pingZhongName + JqbStr.heTuXingBanKuai + DateTime.Now.ToString();
                    // A first call creates the record with hutongTime and hutongMessageTime both
                    // set to the current converted time and the count set to 1.
                    myLovePingZhongDict.Add(label, new MyLovePingZhong());
                    myLovePingZhongDict[label].hutongTime = SolbeTix.ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                    myLovePingZhongDict[label].hutongMessageTime = myLovePingZhongDict[label].hutongTime;
                    myLovePingZhongDict[label].hutongDuoShaoCi = 1;
                    // Assumes the favourites category key already exists in
                    // obrivexBanKuaiFeiLeiDictClient; if it does not, the indexer throws and the catch
                    // below shows the error, after the favourite record has been added.
                    obrivexBanKuaiFeiLeiDictClient[JqbStr.myLovePingZhongSeriesName].Add(label);
                }
                else
                {
                    statusBarLabelForDongTaiZiXun.Content = JqbStr.up + JqbStr.MaybeAsk + JqbStr.shangJiJinRiBenZhiBiao + JqbStr.zhiBiaoSeriesName + label + "，" + JqbStr.shanPingZhong + JqbStr.name + pingZhongName + DateTime.Now.ToString();
                    // A repeat call changes only the last-message time and the count, and
                    // hutongTime keeps the first time. For example, a third call on the same label
                    // raises hutongDuoShaoCi from 2 to 3.
                    myLovePingZhongDict[label].hutongMessageTime = SolbeTix.ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(DateTime.Now);
                    myLovePingZhongDict[label].hutongDuoShaoCi++;
                }

                // Labels other than domestic futures get an entry in the report table with label and
                // name set; domestic futures get a quote entry with only the label set. An existing entry is
                // kept as is, so quotes already received are not reset.
                if (!JqbIsLabelForQiHuo(label))
                {
                    if (!jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                    {
                        jqbReportStuctsAllNewestDictionary.Add(label, new ObrivexReport());
                        jqbReportStuctsAllNewestDictionary[label].mlabel = label;
                        jqbReportStuctsAllNewestDictionary[label].mszName = pingZhongName;
                    }
                }
                else
                {
                    if (!jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        jqbQihuoAllNewestDict.Add(label, new ObrivexQiHuo());
                        jqbQihuoAllNewestDict[label].mlabel = label;
                    }
                }


                // Redraws the trees so the new or updated favourite shows at once.
                TreeViewLabelsRefresh(this);
            }
            catch (Exception ex)
            {
                // If a step fails partway, the changes made before it stay. For example, the
                // favourite record may exist while the category list and the quote entry are still
                // missing.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
