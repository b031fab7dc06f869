/*
 * Adds and changes labels in nine category trees of the main window. Opening the add dialog fills
 * its lists and redraws the trees. If a category node is selected, the dialog also preselects that
 * category, locks the category combo box and proposes the lowest unused label number in that
 * category's range. The range comes from a switch on the category name, and the number from a scan
 * of that category's collection. Confirming a change writes the dialog's fields back and redraws
 * the trees. Exceptions are shown in a message box and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Interop;

using System.Web;
using System.Windows;

using System.ServiceModel;


using System.Windows.Threading;
using ZendeVo;

using System.Windows.Controls;




















using System.ServiceModel.Channels;
using System.ServiceModel.Description;




using SelvoLin;









using ClientMethodClass;









using System.Windows.Controls.Primitives;






using SolbeTix;
using ObservableClass;

using System.Runtime.Serialization.Formatters.Binary;

using System.Xml.Serialization;

using System.Runtime.Serialization.Json;
using RenveNix;


using System.Net.Sockets;



using System.Diagnostics.Contracts;
using System.Windows.Documents;


using CTPInterop;
using System.Windows.Forms.VisualStyles;

using MyLovePingZhongClass;
using System.Security.Cryptography;
using System.Windows.Markup;
using Microsoft.Win32;


namespace LordaZa
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : CustomWindow,

     PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
     Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
     Service3ForQiHuo.IMySubscriptionService3Callback,
     IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region label menuitem 增减改
        /// <summary>
        /// Redraws the nine label trees from their collections (after a label is added or changed).
        /// </summary>
        private static void TreeViewLabelsRefresh(Window1 window)
        {
            // The nine trees are visited in a fixed order, and a null entry is skipped by the
            // check below.
            ItemsControl[] trees = { window.treeviewForCash, window.treeviewForIndex, window.treeviewForFut, window.treeviewForOpt,
                window.treeviewFor500qiang, window.treeviewForGangGu, window.treeviewForChinaInGlobex, window.treeviewForChinaInGang, window.treeviewForDiy };
            foreach (ItemsControl tree in trees)
            {
                if (tree != null)
                {
                    // Refresh makes the tree rebuild its view from its items, so entries whose
                    // contents changed are drawn again.
                    tree.Items.Refresh();
                }
            }
        }

        void jqbLabelAddNewAndChangDiaglo_YesEventChange(object sender, RoutedEventArgs e)
        {
            try
            {

                // The dialog's fields go into the label's entry of its category's tree, and the
                // trees are redrawn so they show the change.
                JqbAddAndChangeToObserCol(false);
                TreeViewLabelsRefresh(this);

                // The status bar shows the time of the change as hours, minutes and seconds, for
                // example 14:05:09.
                statusBarLabelForDongTaiZiXun.Content = @"标签修改成功：" + DateTime.Now.ToString("HH:mm:ss");
            }
            catch (Exception ex)
            {

                // If updating or refreshing throws, the full exception text is shown and the
                // status bar keeps its earlier content.
                MessageBox.Show(ex.ToString());
            }


        }

        private void menuItemForAddLabel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 新建dialog
                obrivexLabelAddNewAndChangDiaglo = new TreeViewLabel.LabelAddNewAndChange("添加标签" + DateTime.Now.ToString());
                // Its lists (security type, exchange, currency, category) before anything is selected.
                ObrivexLabelAddDialogComboxInit();

                //先刷新标签
                TreeViewLabelsRefresh(this);


                // 获取当前selectNode
                TreeViewItem currentSelectItem = treeViewRoot.SelectedItem as TreeViewItem;
                // With nothing selected, or a node that is not a category, the dialog opens with
                // no category or number filled in, and the combo box stays editable.
                if (currentSelectItem != null && leiBieList.Contains(currentSelectItem.Header as string))
                {
                    string selectName = currentSelectItem.Header as string;
                    // Selecting by this index requires the combo box to list the categories in the
                    // same order as leiBieList.
                    int indexOfSelectName = leiBieList.IndexOf(selectName);

                    obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.SelectedIndex = indexOfSelectName;

                    //制作不重号的标签号码        
                    int labelMin = 840000;
                    int labelmax = 840999;
                    int labelToMake = labelMin;

                    // For example, if "指数" is selected and its collection holds 841000 and 841001,
                    // the range is set to 841000–841999 and 841002 is proposed.
                    JqbGetLabelToCreate(selectName, ref labelMin, ref labelmax, ref labelToMake);


                    obrivexLabelAddNewAndChangDiaglo.textBoxForLabel.Text = labelToMake.ToString();

                    // Locking the combo box keeps the category in step with the number just
                    // computed from that category's range.
                    obrivexLabelAddNewAndChangDiaglo.comboBoxLeiBie.IsEnabled = false;
                }


                // 事件注册
                obrivexLabelAddNewAndChangDiaglo.YesEvent += yesNoMessageBox_YesEventAdd;
                // Both handlers are attached before ShowDialog, which blocks until the dialog
                // closes.
                obrivexLabelAddNewAndChangDiaglo.NoEvent += yesNoMessageBox_NoEventAdd;
                obrivexLabelAddNewAndChangDiaglo.ShowDialog();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Each known category name maps to a fixed number range and its own collection. An unknown
        /// name leaves all three ref values as the caller passed them.
        /// </summary>
        void JqbGetLabelToCreate(string leiBieName, ref int labelMin, ref int labelMax, ref int labelToMake)
        {
            try
            {

                switch (leiBieName)
                {
                    case "现金":
                        labelMin = 840000;
                        labelMax = 840999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForCash);

                        break;
                    case "指数":
                        labelMin = 841000;
                        labelMax = 841999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForIndex);



                        break;
                    case "期货":
                        labelMin = 842000;
                        labelMax = 842999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForFut);



                        break;
                    case "期权":
                        labelMin = 843000;
                        labelMax = 843999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForOpt);



                        break;

                    // This range spans 2000 numbers, and the 港股 range spans 9000 numbers. The
                    // other ranges span 1000 numbers each.
                    case "500强":
                        labelMin = 850000;
                        labelMax = 851999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColFor500Qiang);

                        break;
                    case "华人全球500强":
                        labelMin = 852000;
                        labelMax = 852999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForChinaInGlobe);

                        break;
                    case "港股":
                        labelMin = 860000;
                        labelMax = 868999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForGangGu);


                        break;
                    case "华人港股":
                        labelMin = 869000;
                        labelMax = 869999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForChinaInGang);

                        break;
                    case "DIY分类":
                        labelMin = 870000;
                        labelMax = 871999;
                        labelToMake = JqbGetLabelToCreate(labelMin, labelMax, jqbTreeViewObserColForDiy);

                        break;

                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Returns the lowest number in the range that no entry in the collection uses.
        /// </summary>
        int JqbGetLabelToCreate(int labelMin, int labelMax, TreeViewLabelAndNameObservableColl treeviewObser)
        {
            try
            {
                //存label num 的list
                List<int> labelNumList = new List<int>();

                //获得labelNum
                foreach (TreeViewLabelAndNameClass item in treeviewObser)
                {
                    labelNumList.Add(item.Label);
                }



                //判断labelToMake if already be add 
                for (int i = labelMin; i < labelMax; i++)
                {
                    // Contains is a linear search, so the total work grows with the range size
                    // times the number of labels.
                    if (!labelNumList.Contains(i))
                        return i;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
            // Reached when every number from labelMin up to labelMax minus one is taken, or after
            // an exception, and the caller then receives labelMin.
            return labelMin;
        }
        #endregion

    }
}
