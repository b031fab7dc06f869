using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Interop;

using System.Web;
using System.Windows;

using System.ServiceModel;

using Tdf.DataAdapter;

using System.Windows.Threading;
using ZendeVo;

using System.Windows.Controls;



using ServiceReference5;


using Jqb.Communication;



using WindowResizer;


using JqbQiHuoClassForScription3;


using ServiceReferencePublisher2FrmConsoleZhuanFaBytesHost;


using ServiceReference3forZhuanFaSubject;


using ServiceReference6ForQihuo3;

using ServiceReferenceIbLoginForZhuFu4;
using ClientIbClientMethod.Xml_Station;
using ClientIbClientMethod.IB_Station;
using ClientIbClientMethod.Xml_Station.AddNewAccount;
using ClientIbClientMethod.IB_Station.AddNewAccount;

using ClientIbClientMethod.TimeSpanTrans;

using JqbQiHuoClass;
using ClientIbClientMethod.QH_Station;

using MyService.QH_Station;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

using ClientIbClientMethod.QiHuo_Station;



using SolbeTix.SaveFile2;
using static SolbeTix.SaveFile2.SaveFile1;
using SelvoLin;

using StringAndHexBytesConvert;

using ClientIbClientMethod.ChongFu;
using ClientIbClientMethod.GuoLv;

using Test.MyService;
using ClientIbClientMethod.StockBianHu;


using ClientIbClientMethod.MyMessageBox;


using ApplicationWomi;


using ClientMethodClass;


using ClientIbClientMethod.StockOrder;

using ClientIbClientMethod.PortFolio;


using ClientIbClientMethod.Func_XiaoWeiPan;


using ClientIbClientMethod.Global_need;

using ZendeVo.WpfLov;
using GalleRix.API_Order_To_Trade;

using ClientIbClientMethod.Csv_Station;
using System.Windows.Controls.Primitives;


using Itboys.CodeBehinds;


using SolbeTix.JqbAccountCompany;

using Itboys.Controls;

using SolbeTix;
using ObservableClass;

using System.Runtime.Serialization.Formatters.Binary;

using System.Xml.Serialization;

using JqbMessageToEmailClass;
using ClientStatusSaveHelp;
using JqbAutoRankingsClass;
using System.Runtime.Serialization.Json;
using RenveNix;

using SolbeTix.JiaoYi.WeiTuo;
using SolbeTix.JiaoYi.ChengJiao;

using ClientMethodClass.JqbTreeDataView;
using System.Net.Sockets;

using Test40.JqbMethod;


using ZendeVo.JqbTreeListDataView;
using ClientMethodClass.ApiYongHuShouQuan;
using TreeViewLabel;
using TreeViewLabel.Json;
using System.Diagnostics.Contracts;
using ClientMethodClass.StockDiaoWei;
using System.Windows.Documents;

using CsvHelper;

using ClientMethodClass.StockShouRuShuJu;
using ClientMethodClass.DataGridMethod;
using ClientMethodClass.MyUserControl4;
using ClientMethodClass.StockZhiBiao;
using CTPInterop;
using ClientMethodClass.QHClient;
using ClientMethodClass.CTP.CXCDSingleQ;
using ClientMethodClass.ForCashForDataGrid;
using ClientMethodClass.AutoRefreshTreeView;
using ClientMethodClass.BuyAndSellButton;
using ClientMethodClass.ForCash;
using ClientMethodClass.MyStopLoss;
using ClientMethodClass.DataGridFilter;
using System.Windows.Forms.VisualStyles;
using System.Web.Caching;

using PingZhongMyLoveClass;
using MyLovePingZhongClass;
using ClientMethodClass.UsbKeyLogin;
using System.Security.Cryptography;
using ClientMethodClass.IBClient.ChangePingZhong;
using THOST.API;
using ClientMethodClass.QiHuoCalendar;
using JqbClientClass.JqbDataGridCaoZuo;
using ClientMethodClass.CZCEInterest;
using static ZendeVo.WpfLov.DgLvCodeBehind;
using ClientMethodClass.QiHuoClient_TongXunTu;
using System.Windows.Markup;
using JqbQiHuoFutureAndOptionData;
using ClientMethodClass.ZhangHu;
using TreeListViewControl;
using Tdf.Control;
using ClientMethodClass.Login;
using static ClientMethodClass.DynamicLoginForVoer2.DynamicLoginForVoer2;
using QuantBox.XApi.Wrapper;
using QuantBox.XApi;
using ClientMethodClass.TransApis;
using ClientMethodClass.HuoQuanDaiMa.MyCms;
using ClientMethodClass.JqbDataGridEditTools;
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
        void jqbLabelAddNewAndChangDiaglo_YesEventChange(object sender, RoutedEventArgs e)
        {
            try
            {

                bool bb = false;

                // Reloads the labels so the tree shows the saved change. False is the flag this
                // handler always passes.
                LabelRefleshAfterChange(this, bb);

                // The time is shown so that repeated successful edits can be told apart in the
                // status bar.
                statusBarLabelForDongTaiZiXun.Content = @"标签修改成功：" + DateTime.Now.ToString("HH:mm:ss");
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }


        }

        private void menuItemForAddLabel_Click(object sender, RoutedEventArgs e)
        {
            // A new dialog is built on every click, so handlers from earlier clicks stay on the
            // old instance.
            try
            {
                // 新建dialog
                jqbLabelAddNewAndChangDiaglo = new TreeViewLabel.LabelAddNewAndChange("添加标签" + DateTime.Now.ToString());

                //先刷新标签
                TreeViewLabelMethodClass.LabelRefleshBoth(this);


                // 获取当前selectNode
                TreeViewItem currentSelectItem = treeViewRoot.SelectedItem as TreeViewItem;
                // With nothing selected, the dialog opens with no category or number filled in,
                // and the combo box stays editable.
                if (currentSelectItem != null)
                {
                    string selectName = currentSelectItem.Header as string;
                    // IndexOf gives -1 for a name that is not in leiBieList, and setting
                    // SelectedIndex to -1 leaves the combo box with no selection.
                    int indexOfSelectName = leiBieList.IndexOf(selectName);

                    jqbLabelAddNewAndChangDiaglo.comboBoxLeiBie.SelectedIndex = indexOfSelectName;

                    //制作不重号的标签号码        
                    int labelMin = 840000;
                    int labelmax = 840999;
                    int labelToMake = labelMin;

                    // The range and collection come from the selected category name, not from the
                    // combo box index.
                    JqbGetLabelToCreate(selectName, ref labelMin, ref labelmax, ref labelToMake);


                    jqbLabelAddNewAndChangDiaglo.textBoxForLabel.Text = labelToMake.ToString();

                    // The category is locked so the prefilled number cannot end up under a
                    // category whose range it does not belong to.
                    jqbLabelAddNewAndChangDiaglo.comboBoxLeiBie.IsEnabled = false;
                }


                // 事件注册
                jqbLabelAddNewAndChangDiaglo.YesEvent += yesNoMessageBox_YesEventAdd;
                jqbLabelAddNewAndChangDiaglo.NoEvent += yesNoMessageBox_NoEventAdd;
                jqbLabelAddNewAndChangDiaglo.ShowDialog();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Maps a category name to its fixed label range and collection. The ranges do not overlap;
        /// for example 500强 spans 850000 to 851999 (two thousand numbers) and 港股 spans 860000 to
        /// 868999. An unknown name matches no case, so all three ref values keep whatever the
        /// caller passed in.
        /// </summary>
        void JqbGetLabelToCreate(string leiBieName, ref int labelMin, ref int labelMax, ref int labelToMake)
        {
            try
            {

                // The names must match leiBieList entries exactly. A header that is not a string
                // reaches here as null and matches no case.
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

                // The error is only shown, not rethrown, so the caller still opens the dialog with
                // its preset number.
                MessageBox.Show(ex.ToString());
            }

        }

        /// <summary>
        /// Scans one category's collection for the lowest free label number. The ref overload below
        /// decides which range and collection to pass.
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
                    // Only disPlayModelLabelNum is compared, so two items with the same number
                    // count once.
                    labelNumList.Add(item.disPlayModelLabelNum);
                }



                //判断labelToMake if already be add 
                for (int i = labelMin; i < labelMax; i++)
                {
                    if (!labelNumList.Contains(i))
                        return i;
                }

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
            }
            // Reached when every candidate is already present, or when reading the collection
            // throws. Either way the caller gets labelMin.
            return labelMin;
        }
        #endregion

    }
}
