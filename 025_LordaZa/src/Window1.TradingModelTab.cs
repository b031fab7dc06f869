/*
 * Builds the model management tab as a floating dock window and wires its controls to a
 * ControlHandlers object. On each click it first looks through the dock manager's documents for
 * one titled "jqbWindowForMoXing" and, if found, just activates it. Otherwise it creates a Canvas,
 * hands it to General.AddNewFloatingWindowWithTitle, and then fills it with labels, text boxes,
 * rich text boxes, two radio buttons, two check-box lists, the model list and a column of buttons.
 * Each control is stored in a static field so that other static code can read it. Captions and
 * tool tips come from the static string fields. Any exception is logged by message only.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.IO.Pipes;

using SolbeTix;
using GalleRix;

using System.ServiceModel;



using AvalonDock;



using ObservableClass;




using JqbStrtctForTransNew;






using LorvaRia;




using ClientMethodClass;


using MyLovePingZhongClass;















using SelvoLin;

using ZendeVo;


using RenveNix;









namespace LordaZa
{
    public partial class Window1 : CustomWindow , LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
                                           LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
                                           LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
                                           LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {
        // The controls of the model management tab, created by menuItemForJiaoYiMoXingSet_Click (one window; its static helpers read them too).
        internal static CheckBox checkBoxForDllInBuySell;
        /// <summary>
        /// These fields are null until the tab is built for the first time. Each build assigns new
        /// controls to them, so after a closed tab is reopened they refer to the new controls and
        /// no longer to the old ones.
        /// </summary>
        internal static CheckBox checkBoxForDllInDangQianPinZhongAmount;
        internal static CheckBox checkBoxForDllInDangQianPinZhongClose;
        internal static CheckBox checkBoxForDllInDangQianPinZhongHigh;
        internal static CheckBox checkBoxForDllInDangQianPinZhongHistoryList;
        internal static CheckBox checkBoxForDllInDangQianPinZhongLabel;
        internal static CheckBox checkBoxForDllInDangQianPinZhongLow;
        internal static CheckBox checkBoxForDllInDangQianPinZhongOpen;
        internal static CheckBox checkBoxForDllInDangQianPinZhongTime;
        internal static CheckBox checkBoxForDllInDangQianPinZhongVol;
        internal static CheckBox checkBoxForDllInDrawLastDanYuanBool;
        internal static CheckBox checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict;
        internal static CheckBox checkBoxForDllInJqbHistoryMinuteOneTodayDict;
        internal static CheckBox checkBoxForDllInJqbReportBeforeTodayDict;
        internal static CheckBox checkBoxForDllInJqbReportTodayDict;
        internal static CheckBox checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict;
        internal static CheckBox checkBoxForDllInPanKou;
        internal static CheckBox checkBoxForDllInXiangGuanXingLabelBool;
        /// <summary>
        /// The field name and the caption field it is given (jqbCtpOrderRelate) are set
        /// independently. When changing what this box means, go by the handlers it is wired to in
        /// menuItemForJiaoYiMoXingSet_Click, not by its name.
        /// </summary>
        internal static CheckBox checkBoxForDllInZhangHaoForCtp;
        internal static CheckBox checkBoxForDllInZhouQi;
        internal static CheckBox checkBoxForDllOut1;
        internal static CheckBox checkBoxForDllOutDrawChuiZhiXian;
        internal static CheckBox checkBoxForDllOutDrawJuXing;
        internal static CheckBox checkBoxForDllOutDrawPoint;
        internal static CheckBox checkBoxForDllOutDrawShuiPingXian;
        internal static CheckBox checkBoxForDllOutDrawTextBlock;
        internal static CheckBox checkBoxForDllOutDrawWindowsTitle;
        internal static CheckBox checkBoxForDllOutOrderSend;
        internal static CheckBox checkBoxForNewBarBool;
        /// <summary>
        /// The two check-box lists get their CheckBox objects through Items.Add, in the order they
        /// are created. The model list is filled through ItemsSource instead, so its rows come from
        /// the bound collection and cannot be added through Items.
        /// </summary>
        internal static ListView listViewForInCheckBoxs;
        internal static ListView listViewForJiaoYiMoXingSet2;
        internal static ListView listViewForOutCheckBoxs;
        /// <summary>
        /// Both radio buttons sit in the same inner Canvas and neither sets a GroupName. WPF
        /// therefore groups them by parent, so checking one unchecks the other.
        /// </summary>
        internal static RadioButton radioButtonForMatlabEng;
        internal static RadioButton radioButtonForNetDll;
        /// <summary>
        /// richTextBoxForMoXing is the large 700x170 text area under the path box.
        /// richTextBoxForXiangGuanXingLabel is the one-line box under the input list, whose
        /// MouseLeave calls InvokeRelatedDllMethod.
        /// </summary>
        internal static RichTextBox richTextBoxForMoXing;
        internal static RichTextBox richTextBoxForXiangGuanXingLabel;
        /// <summary>
        /// The class, namespace and method name boxes start with the text of brineDorClassName,
        /// brineDorNamespaceName and brineDorMethodName as they are when the tab is built. The path
        /// box likewise starts with brineDorPahtAndFullName.
        /// </summary>
        internal static TextBox textBoxForClassName;
        internal static TextBox textBoxForDllNameSpaceName;
        internal static TextBox textBoxForDllPathAndFullName;
        internal static TextBox textBoxForMethodName;
        internal static TextBox textBoxForMoXingNameAdd;

        // The captions and tool tips of the tab's input/output check boxes (display text).
        internal static string jqbDrawDanYuanShawdWithCheckBox = string.Empty;
        /// <summary>
        /// Every string here starts as string.Empty. Each one is copied into a Content or ToolTip
        /// only when the tab is built, so a value assigned later does not change controls that
        /// already exist. It only shows up after the tab is built again.
        /// </summary>
        internal static string jqbInDangQianPinZhong = string.Empty;
        internal static string jqbInClose = string.Empty;
        internal static string jqbInOpen = string.Empty;
        internal static string jqbInHigh = string.Empty;
        internal static string jqbInLow = string.Empty;
        internal static string jqbInVol = string.Empty;
        internal static string jqbInAmount = string.Empty;
        internal static string jqbInInputDataTimeString = string.Empty;
        internal static string jqbInHistoryList = string.Empty;
        internal static string jqbDrawInHistoryMinuteOneTodayDictContent = string.Empty;
        internal static string jqbDrawInHistoryMinuteOneBeforeTodayDictContent = string.Empty;
        internal static string jqbZdyzhouqi = string.Empty;
        internal static string jqbZiDingYiLeiXingBaoBiao = string.Empty;
        internal static string jqbZdyleixingbaoBiaoYiChuangTi = string.Empty;
        internal static string jqbinPeriod = string.Empty;
        internal static string jqbInAccountNumber = string.Empty;
        internal static string jqbDiskRelate = string.Empty;
        internal static string jqbCtpOrderRelate = string.Empty;
        internal static string jqbinNewBar = string.Empty;
        internal static string jqbOut1Bts = string.Empty;
        internal static string jqbOutDrawChuiZhiXianContent = string.Empty;
        internal static string jqbOutDrawShuiPingXianContent = string.Empty;
        internal static string jqbOutDrawJuXingContent = string.Empty;
        internal static string jqbOutDrawPointContent = string.Empty;
        internal static string jqbOutDrawTextBlockContent = string.Empty;
        internal static string jqbOutDrawWindowsTitleContent = string.Empty;
        internal static string jqbOutputSystemOrderListContent = string.Empty;
        /// <summary>
        /// jqbRichTextBoxPublicZsString becomes the tool tip of the related-text check box.
        /// </summary>
        internal static string jqbRichTextBoxPublicZsString = string.Empty;
        /// <summary>
        /// bingZhuangWrapForMoXingXiangGuanXing1 is also copied into
        /// handlers.jqbRichTextBoxForXiangGuanXingDefaultString, and that copy is what the
        /// related-text check box shows as its caption.
        /// </summary>
        internal static string bingZhuangWrapForMoXingXiangGuanXing1 = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_DrawDanYuanShawd = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_DrawInHistoryMinuteOneBeforeTodayDict = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_DrawInHistoryMinuteOneTodayDict = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_DrawInHistoryZiDingDataTodayDict = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_NewBarBool = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_Out1 = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_OutDrawChuiZhiXian = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_OutDrawJuXing = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_OutDrawPoint = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_OutDrawShuiPingXian = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_OutDrawTextBlock = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_OutDrawWindowsTitle = string.Empty;
        internal static string bingZhuangWrapForTrueOrFlase_OutputSystemOrderList = string.Empty;

        /// <summary>
        /// Menu handler that opens the model management tab, or brings it forward if it is already
        /// open. The whole body runs inside one try block, so a failure at any step stops the build
        /// at that point.
        /// </summary>
        private void menuItemForJiaoYiMoXingSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // windowName is the key the loop below compares against each document's Title.
                // label holds the display text "模型管理". A second click finds the existing tab only
                // when the document's Title equals windowName.
                string windowName="jqbWindowForMoXing";
                string label="模型管理";
                Canvas panel=new Canvas();
                // The handler object is created before the lookup. If an existing tab is found,
                // this instance is simply dropped, and the earlier tab keeps the ControlHandlers
                // it was built with. Owner lets the handlers reach this window.
                ControlHandlers handlers=new ControlHandlers();
                handlers.Owner=this;
                // Only jqbDockManager.Documents is searched. Content hosted elsewhere in the dock
                // manager is not seen by this check, and a new tab would then be built.
                foreach (DocumentContent d in jqbDockManager.Documents)
                {
                    var titleTemp=d.Title;
                    if (titleTemp==windowName)
                    {
                        // Returning here, before any static field is reassigned, keeps the static
                        // fields pointing at the controls of the tab that is already open.
                        d.Activate();
                        return;
                    }
                }

                // The panel is handed to the floating window first and filled afterwards. Every
                // child added below appears in that window. Positions on this Canvas are set
                // through Margin rather than Canvas.Left/Top: Thickness(880,30,0,0) puts the
                // label's top-left corner 880 px right of and 30 px below the panel's corner.
                General.AddNewFloatingWindowWithTitle(this,windowName,label,panel);

                Label jqbLabelForDll=new Label();
                panel.Children.Add(jqbLabelForDll);
                jqbLabelForDll.Content="模型路径:";
                jqbLabelForDll.Width=150;
                jqbLabelForDll.Height=23;
                jqbLabelForDll.Margin=new Thickness(880,30,0,0);

                // The path box is 700 wide at x=100, so it spans x=100..800, just left of the load
                // button at x=820.
                textBoxForDllPathAndFullName=new TextBox();
                panel.Children.Add(textBoxForDllPathAndFullName);
                textBoxForDllPathAndFullName.Text=brineDorPahtAndFullName;
                textBoxForDllPathAndFullName.Width=700;
                textBoxForDllPathAndFullName.Margin=new Thickness(100,30,0,0);

                Label jqbLabelForDllNameSpaceName=new Label();
                // The three name labels are handed to the handlers so the handlers can change them
                // later. The text boxes themselves are reached through the static fields.
                handlers.labelForDllNameSpaceName=jqbLabelForDllNameSpaceName;
                panel.Children.Add(jqbLabelForDllNameSpaceName);
                jqbLabelForDllNameSpaceName.Content="模型名称:";
                jqbLabelForDllNameSpaceName.Width=150;
                jqbLabelForDllNameSpaceName.Height=23;
                jqbLabelForDllNameSpaceName.Margin=new Thickness(820,60,0,0);


                textBoxForDllNameSpaceName=new TextBox();
                panel.Children.Add(textBoxForDllNameSpaceName);
                textBoxForDllNameSpaceName.Text=brineDorNamespaceName;
                textBoxForDllNameSpaceName.Width=120;
                textBoxForDllNameSpaceName.Height=23;
                textBoxForDllNameSpaceName.Margin=new Thickness(820,90,0,0);
                // The handler is bound to MouseLeave, not to text changes. It runs whenever the
                // pointer leaves the box, whether or not the text was edited. A typed change is
                // therefore only processed once the mouse has passed over and out of the box.
                textBoxForDllNameSpaceName.MouseLeave+=handlers.OnDllNamespaceClick;


                Label jqbLabelForClassName=new Label();
                handlers.labelForClassName=jqbLabelForClassName;
                panel.Children.Add(jqbLabelForClassName);
                jqbLabelForClassName.Content="文件名称:";
                jqbLabelForClassName.Width=80;
                jqbLabelForClassName.Height=23;
                jqbLabelForClassName.Margin=new Thickness(820,120,0,0);


                // Same pattern as the namespace box: the start value comes from brineDorClassName,
                // and OnDllClassClick runs on MouseLeave.
                textBoxForClassName=new TextBox();
                panel.Children.Add(textBoxForClassName);
                textBoxForClassName.Text=brineDorClassName;
                textBoxForClassName.Width=120;
                textBoxForClassName.Height=23;
                textBoxForClassName.Margin=new Thickness(820,150,0,0);
                textBoxForClassName.MouseLeave+=handlers.OnDllClassClick;

                Label jqbLabelForMethodName=new Label();
                handlers.labelForMethodName=jqbLabelForMethodName;
                panel.Children.Add(jqbLabelForMethodName);
                jqbLabelForMethodName.Content="方法名称:";
                jqbLabelForMethodName.Width=80;
                jqbLabelForMethodName.Height=23;
                jqbLabelForMethodName.Margin=new Thickness(820,180,0,0);


                // Same pattern again, for the method name; OnDllMethodClick runs on MouseLeave.
                textBoxForMethodName=new TextBox();
                panel.Children.Add(textBoxForMethodName);
                textBoxForMethodName.Text=brineDorMethodName;
                textBoxForMethodName.Width=120;
                textBoxForMethodName.Height=23;
                textBoxForMethodName.Margin=new Thickness(820,210,0,0);
                textBoxForMethodName.MouseLeave+=handlers.OnDllMethodClick;



                // Scroll bars on both axes are set to Auto, so long model text scrolls inside the
                // 700x170 area instead of growing the box.
                richTextBoxForMoXing=new RichTextBox();
                panel.Children.Add(richTextBoxForMoXing);
                richTextBoxForMoXing.Width=700;
                richTextBoxForMoXing.Height=170;
                richTextBoxForMoXing.Margin=new Thickness(100,60,0,0);
                richTextBoxForMoXing.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                richTextBoxForMoXing.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;


                // This button calls RefreshMoXingRichText, a method of the window itself, not of
                // the handlers object.
                Button jqbButtonForDllRefresh=new Button();
                panel.Children.Add(jqbButtonForDllRefresh);
                jqbButtonForDllRefresh.Content="刷新";
                jqbButtonForDllRefresh.Margin=new Thickness(20,120,0,0);
                jqbButtonForDllRefresh.Width=60;
                jqbButtonForDllRefresh.Height=23;
                jqbButtonForDllRefresh.Click+=RefreshMoXingRichText;

                // The inner Canvas sits at (380,250). Its children are positioned relative to it,
                // so the radio button with Margin(0,60,0,0) ends up at about (380,310) on the
                // panel, and the one with (0,250,0,0) at about (380,500).
                Canvas jqbStackPanelForZuheLeiXingset=new Canvas();
                panel.Children.Add(jqbStackPanelForZuheLeiXingset);
                jqbStackPanelForZuheLeiXingset.Width=120;
                jqbStackPanelForZuheLeiXingset.Height=300;
                jqbStackPanelForZuheLeiXingset.Margin=new Thickness(380,250,0,0);

                Label jqbLabelForZuHeLeiXing=new Label();
                jqbStackPanelForZuheLeiXingset.Children.Add(jqbLabelForZuHeLeiXing);
                jqbLabelForZuHeLeiXing.Content="组合类型选择";

                radioButtonForNetDll=new RadioButton();
                jqbStackPanelForZuheLeiXingset.Children.Add(radioButtonForNetDll);
                radioButtonForNetDll.Content="Net类库";
                radioButtonForNetDll.Margin=new Thickness(0,60,0,0);
                // IsChecked is set before the Checked and Unchecked handlers are attached.
                // Building the tab therefore does not run ShowDllNameInputs. From then on,
                // checking the other radio button unchecks this one and runs HideDllNameInputs.
                radioButtonForNetDll.IsChecked=true;
                radioButtonForNetDll.Checked+=handlers.ShowDllNameInputs;
                radioButtonForNetDll.Unchecked+=handlers.HideDllNameInputs;

                // The Matlab button gets no event handlers of its own. Choosing it acts only
                // through the Unchecked event it causes on the Net button.
                radioButtonForMatlabEng=new RadioButton();
                jqbStackPanelForZuheLeiXingset.Children.Add(radioButtonForMatlabEng);
                radioButtonForMatlabEng.Content="Matlab引擎 2018a";
                radioButtonForMatlabEng.Margin=new Thickness(0,250,0,0);



                // The load button at (820,30) runs handlers.BrowseDllPath, separately from the
                // refresh button.
                Button jqbButtonForDllLoad=new Button();
                panel.Children.Add(jqbButtonForDllLoad);
                jqbButtonForDllLoad.Content="加载";
                jqbButtonForDllLoad.Width=60;
                jqbButtonForDllLoad.Height=23;
                jqbButtonForDllLoad.Margin=new Thickness(820,30,0,0);
                jqbButtonForDllLoad.Click+=handlers.BrowseDllPath;


                Label jqbLabelForOutBool=new Label();
                panel.Children.Add(jqbLabelForOutBool);
                jqbLabelForOutBool.Content="系统参数";
                jqbLabelForOutBool.Width=100;
                jqbLabelForOutBool.Height=23;
                jqbLabelForOutBool.Margin=new Thickness(500,250,0,0);



                // The input list is 200x250 at (500,280), so it ends at y=530. The related-text
                // box below is placed at y=540, just under it.
                listViewForInCheckBoxs=new ListView();
                panel.Children.Add(listViewForInCheckBoxs);
                listViewForInCheckBoxs.Height=250;
                listViewForInCheckBoxs.Width=200;
                listViewForInCheckBoxs.Margin=new Thickness(500,280,0,0);


                // Each input check box follows the same order of steps: create it, set IsChecked,
                // set Content from a caption field, add it to the list, and only then attach
                // Checked and Unchecked. Because the handlers are attached last, the initial true
                // or false never raises an event. The handlers therefore run only on later user
                // changes, and each box's default must match whatever state the handlers assume at
                // start.
                checkBoxForDllInDrawLastDanYuanBool=new CheckBox();
                checkBoxForDllInDrawLastDanYuanBool.IsChecked=false;
                checkBoxForDllInDrawLastDanYuanBool.Content=jqbDrawDanYuanShawdWithCheckBox;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDrawLastDanYuanBool);

                checkBoxForDllInDrawLastDanYuanBool.ToolTip=bingZhuangWrapForTrueOrFlase_DrawDanYuanShawd;

                checkBoxForDllInDrawLastDanYuanBool.Checked+=handlers.OnDrawLastDanYuanBoolClick;
                checkBoxForDllInDrawLastDanYuanBool.Unchecked+=handlers.OnDrawLastDanYuanBoolClickSecondary;


                // From here to the time box, the boxes start checked. The history-list box starts
                // unchecked.
                checkBoxForDllInDangQianPinZhongLabel=new CheckBox();
                checkBoxForDllInDangQianPinZhongLabel.IsChecked=true;
                checkBoxForDllInDangQianPinZhongLabel.Content=jqbInDangQianPinZhong;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongLabel);

                checkBoxForDllInDangQianPinZhongLabel.Checked+=handlers.OnDangQianPinZhongLabelClick;
                checkBoxForDllInDangQianPinZhongLabel.Unchecked+=handlers.OnDangQianPinZhongLabelClickSecondary;

                checkBoxForDllInDangQianPinZhongClose=new CheckBox();
                checkBoxForDllInDangQianPinZhongClose.IsChecked=true;
                checkBoxForDllInDangQianPinZhongClose.Content=jqbInClose;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongClose);

                checkBoxForDllInDangQianPinZhongClose.Checked+=handlers.OnDangQianPinZhongCloseClick;
                checkBoxForDllInDangQianPinZhongClose.Unchecked+=handlers.OnDangQianPinZhongCloseClickSecondary;


                checkBoxForDllInDangQianPinZhongOpen=new CheckBox();
                checkBoxForDllInDangQianPinZhongOpen.IsChecked=true;
                checkBoxForDllInDangQianPinZhongOpen.Content=jqbInOpen;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongOpen);

                checkBoxForDllInDangQianPinZhongOpen.Checked+=handlers.OnDangQianPinZhongOpenClick;
                checkBoxForDllInDangQianPinZhongOpen.Unchecked+=handlers.OnDangQianPinZhongOpenClickSecondary;



                checkBoxForDllInDangQianPinZhongHigh=new CheckBox();
                checkBoxForDllInDangQianPinZhongHigh.IsChecked=true;
                checkBoxForDllInDangQianPinZhongHigh.Content=jqbInHigh;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongHigh);

                checkBoxForDllInDangQianPinZhongHigh.Checked+=handlers.OnDangQianPinZhongHighClick;
                checkBoxForDllInDangQianPinZhongHigh.Unchecked+=handlers.OnDangQianPinZhongHighClickSecondary;


                checkBoxForDllInDangQianPinZhongLow=new CheckBox();
                checkBoxForDllInDangQianPinZhongLow.IsChecked=true;
                checkBoxForDllInDangQianPinZhongLow.Content=jqbInLow;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongLow);

                checkBoxForDllInDangQianPinZhongLow.Checked+=handlers.OnDangQianPinZhongLowClick;
                checkBoxForDllInDangQianPinZhongLow.Unchecked+=handlers.OnDangQianPinZhongLowClickSecondary;


                checkBoxForDllInDangQianPinZhongVol=new CheckBox();
                checkBoxForDllInDangQianPinZhongVol.IsChecked=true;
                checkBoxForDllInDangQianPinZhongVol.Content=jqbInVol;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongVol);

                checkBoxForDllInDangQianPinZhongVol.Checked+=handlers.OnDangQianPinZhongVolClick;
                checkBoxForDllInDangQianPinZhongVol.Unchecked+=handlers.OnDangQianPinZhongVolClickSecondary;


                checkBoxForDllInDangQianPinZhongAmount=new CheckBox();
                checkBoxForDllInDangQianPinZhongAmount.IsChecked=true;
                checkBoxForDllInDangQianPinZhongAmount.Content=jqbInAmount;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongAmount);

                checkBoxForDllInDangQianPinZhongAmount.Checked+=handlers.OnDangQianPinZhongAmountClick;
                checkBoxForDllInDangQianPinZhongAmount.Unchecked+=handlers.OnDangQianPinZhongAmountClickSecondary;


                checkBoxForDllInDangQianPinZhongTime=new CheckBox();
                checkBoxForDllInDangQianPinZhongTime.IsChecked=true;
                checkBoxForDllInDangQianPinZhongTime.Content=jqbInInputDataTimeString;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongTime);

                checkBoxForDllInDangQianPinZhongTime.Checked+=handlers.OnDangQianPinZhongTimeClick;
                checkBoxForDllInDangQianPinZhongTime.Unchecked+=handlers.OnDangQianPinZhongTimeClickSecondary;


                // Starts unchecked, unlike the price and volume boxes above it.
                checkBoxForDllInDangQianPinZhongHistoryList=new CheckBox();
                checkBoxForDllInDangQianPinZhongHistoryList.IsChecked=false;
                checkBoxForDllInDangQianPinZhongHistoryList.Content=jqbInHistoryList;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInDangQianPinZhongHistoryList);

                checkBoxForDllInDangQianPinZhongHistoryList.Checked+=handlers.OnDangQianPinZhongHistoryListClick;
                checkBoxForDllInDangQianPinZhongHistoryList.Unchecked+=handlers.OnDangQianPinZhongHistoryListClickSecondary;

                // The default string is stored on the handlers before the check box uses it as its
                // caption, so the handlers hold the same text that is shown.
                handlers.jqbRichTextBoxForXiangGuanXingDefaultString=bingZhuangWrapForMoXingXiangGuanXing1;

                checkBoxForDllInXiangGuanXingLabelBool=new CheckBox();
                checkBoxForDllInXiangGuanXingLabelBool.Content=handlers.jqbRichTextBoxForXiangGuanXingDefaultString;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInXiangGuanXingLabelBool);
                // IsChecked is set after Items.Add but still before the handlers are attached, so
                // setting it to false raises nothing.
                checkBoxForDllInXiangGuanXingLabelBool.IsChecked=false;
                checkBoxForDllInXiangGuanXingLabelBool.ToolTip=jqbRichTextBoxPublicZsString;

                checkBoxForDllInXiangGuanXingLabelBool.Checked+=handlers.OnXiangGuanXingLabelBoolChecked;
                checkBoxForDllInXiangGuanXingLabelBool.Unchecked+=handlers.OnXiangGuanXingLabelBoolUnchecked;


                // The two minute-history boxes start checked. The custom-period box and both
                // report boxes that follow start unchecked.
                checkBoxForDllInJqbHistoryMinuteOneTodayDict=new CheckBox();
                checkBoxForDllInJqbHistoryMinuteOneTodayDict.IsChecked=true;
                checkBoxForDllInJqbHistoryMinuteOneTodayDict.Content=jqbDrawInHistoryMinuteOneTodayDictContent;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInJqbHistoryMinuteOneTodayDict);
                checkBoxForDllInJqbHistoryMinuteOneTodayDict.ToolTip=bingZhuangWrapForTrueOrFlase_DrawInHistoryMinuteOneTodayDict;

                checkBoxForDllInJqbHistoryMinuteOneTodayDict.Checked+=handlers.OnJqbHistoryMinuteOneTodayDictClick;
                checkBoxForDllInJqbHistoryMinuteOneTodayDict.Unchecked+=handlers.OnJqbHistoryMinuteOneTodayDictClickSecondary;


                checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict=new CheckBox();
                checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.IsChecked=true;
                checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.Content=jqbDrawInHistoryMinuteOneBeforeTodayDictContent;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict);
                checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.ToolTip=bingZhuangWrapForTrueOrFlase_DrawInHistoryMinuteOneBeforeTodayDict;

                checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.Checked+=handlers.OnJqbHistoryMinuteOneBeforeTodayDictClick;
                checkBoxForDllInJqbHistoryMinuteOneBeforeTodayDict.Unchecked+=handlers.OnJqbHistoryMinuteOneBeforeTodayDictClickSecondary;

                checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict=new CheckBox();
                checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict.IsChecked=false;
                checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict.Content=jqbZdyzhouqi;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict);
                checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict.ToolTip=bingZhuangWrapForTrueOrFlase_DrawInHistoryZiDingDataTodayDict;

                checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict.Checked+=handlers.OnJqbZiDingYiZhouQiDataTodayDictClick;
                checkBoxForDllInJqbZiDingYiZhouQiDataTodayDict.Unchecked+=handlers.OnJqbZiDingYiZhouQiDataTodayDictClickSecondary;

                // The two report boxes use literal tool tips rather than tool-tip fields, so their
                // hints do not change when the string fields do.
                checkBoxForDllInJqbReportTodayDict=new CheckBox();
                checkBoxForDllInJqbReportTodayDict.IsChecked=false;
                checkBoxForDllInJqbReportTodayDict.Content=jqbZiDingYiLeiXingBaoBiao;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInJqbReportTodayDict);
                checkBoxForDllInJqbReportTodayDict.ToolTip="当前周期各个指定报表信息,报表报盘数目可能小于报表定义数目";

                checkBoxForDllInJqbReportTodayDict.Checked+=handlers.OnJqbReportTodayDictClick;
                checkBoxForDllInJqbReportTodayDict.Unchecked+=handlers.OnJqbReportTodayDictClickSecondary;


                checkBoxForDllInJqbReportBeforeTodayDict=new CheckBox();
                checkBoxForDllInJqbReportBeforeTodayDict.IsChecked=false;
                checkBoxForDllInJqbReportBeforeTodayDict.Content=jqbZdyleixingbaoBiaoYiChuangTi;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInJqbReportBeforeTodayDict);
                checkBoxForDllInJqbReportBeforeTodayDict.ToolTip="第一次调用的当前周期就弹出之前的各个指定报表信息，但不用再订阅预先配置的品种了,报表报盘数目可能小于报表定义数目";

                checkBoxForDllInJqbReportBeforeTodayDict.Checked+=handlers.OnJqbReportBeforeTodayDictClick;
                checkBoxForDllInJqbReportBeforeTodayDict.Unchecked+=handlers.OnJqbReportBeforeTodayDictClickSecondary;


                // The period, account, order-book and CTP boxes start checked.
                checkBoxForDllInZhouQi=new CheckBox();
                checkBoxForDllInZhouQi.IsChecked=true;
                checkBoxForDllInZhouQi.Content=jqbinPeriod;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInZhouQi);

                checkBoxForDllInZhouQi.Checked+=handlers.OnZhouQiClick;
                checkBoxForDllInZhouQi.Unchecked+=handlers.OnZhouQiClickSecondary;

                checkBoxForDllInBuySell=new CheckBox();
                checkBoxForDllInBuySell.IsChecked=true;
                checkBoxForDllInBuySell.Content=jqbInAccountNumber;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInBuySell);

                checkBoxForDllInBuySell.Checked+=handlers.OnBuySellClick;
                checkBoxForDllInBuySell.Unchecked+=handlers.OnBuySellClickSecondary;

                checkBoxForDllInPanKou=new CheckBox();
                checkBoxForDllInPanKou.IsChecked=true;
                checkBoxForDllInPanKou.Content=jqbDiskRelate;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInPanKou);

                checkBoxForDllInPanKou.Checked+=handlers.OnPanKouClick;
                // The Unchecked event here goes to handlers.OnDllInPanKouChecked, while Checked
                // goes to OnPanKouClick.
                checkBoxForDllInPanKou.Unchecked+=handlers.OnDllInPanKouChecked;

                checkBoxForDllInZhangHaoForCtp=new CheckBox();
                checkBoxForDllInZhangHaoForCtp.IsChecked=true;
                checkBoxForDllInZhangHaoForCtp.Content=jqbCtpOrderRelate;
                listViewForInCheckBoxs.Items.Add(checkBoxForDllInZhangHaoForCtp);

                checkBoxForDllInZhangHaoForCtp.Checked+=handlers.OnDllInZhangHaoForCtpChecked;
                checkBoxForDllInZhangHaoForCtp.Unchecked+=handlers.OnDllInZhangHaoForCtpUnchecked;


                // This is the last box in the input list, so it is the bottom row of the 250-high
                // list.
                checkBoxForNewBarBool=new CheckBox();
                checkBoxForNewBarBool.IsChecked=true;
                checkBoxForNewBarBool.Content=jqbinNewBar;
                listViewForInCheckBoxs.Items.Add(checkBoxForNewBarBool);
                checkBoxForNewBarBool.ToolTip=bingZhuangWrapForTrueOrFlase_NewBarBool;

                checkBoxForNewBarBool.Checked+=handlers.OnNewBarBoolChecked;
                checkBoxForNewBarBool.Unchecked+=handlers.OnNewBarBoolUnchecked;

                

                // A one-line (20 high) editable box under the input list. Auto scroll bars let
                // longer text scroll within it.
                richTextBoxForXiangGuanXingLabel=new RichTextBox();
                panel.Children.Add(richTextBoxForXiangGuanXingLabel);
                richTextBoxForXiangGuanXingLabel.Width=200;
                richTextBoxForXiangGuanXingLabel.Height=20;
                richTextBoxForXiangGuanXingLabel.Margin=new Thickness(500,540,0,0);
                richTextBoxForXiangGuanXingLabel.ToolTip="模型相关性文本输出";
                richTextBoxForXiangGuanXingLabel.IsReadOnly=false;
                richTextBoxForXiangGuanXingLabel.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
                richTextBoxForXiangGuanXingLabel.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;

                // MouseLeave, not a text change, calls InvokeRelatedDllMethod on the window. The
                // method runs each time the pointer leaves the box, even if nothing was edited.
                richTextBoxForXiangGuanXingLabel.MouseLeave+=InvokeRelatedDllMethod;
                

                Label jqbLabelForOutPublic=new Label();
                panel.Children.Add(jqbLabelForOutPublic);
                jqbLabelForOutPublic.Content="系统参数";
                jqbLabelForOutPublic.Width=100;
                jqbLabelForOutPublic.Height=23;
                jqbLabelForOutPublic.Margin=new Thickness(750,250,0,0);

                // The output list mirrors the input list at x=750 instead of 500, with the same
                // 200x250 size, under its own "系统参数" label at (750,250).
                listViewForOutCheckBoxs=new ListView();
                panel.Children.Add(listViewForOutCheckBoxs);
                listViewForOutCheckBoxs.Height=250;
                listViewForOutCheckBoxs.Width=200;
                listViewForOutCheckBoxs.Margin=new Thickness(750,280,0,0);


                // Output boxes follow the same order as the input ones, so their defaults raise no
                // events. The first box and the order-send box start checked; all the drawing
                // boxes start unchecked.
                checkBoxForDllOut1=new CheckBox();
                checkBoxForDllOut1.IsChecked=true;
                checkBoxForDllOut1.Content=jqbOut1Bts;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOut1);
                checkBoxForDllOut1.ToolTip=bingZhuangWrapForTrueOrFlase_Out1;

                checkBoxForDllOut1.Checked+=handlers.OnDllOut1Checked;
                checkBoxForDllOut1.Unchecked+=handlers.OnDllOut1Unchecked;

                checkBoxForDllOutDrawChuiZhiXian=new CheckBox();
                checkBoxForDllOutDrawChuiZhiXian.IsChecked=false;
                checkBoxForDllOutDrawChuiZhiXian.Content=jqbOutDrawChuiZhiXianContent;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOutDrawChuiZhiXian);
                checkBoxForDllOutDrawChuiZhiXian.ToolTip=bingZhuangWrapForTrueOrFlase_OutDrawChuiZhiXian;

                checkBoxForDllOutDrawChuiZhiXian.Checked+=handlers.OnDrawChuiZhiXianChecked;
                checkBoxForDllOutDrawChuiZhiXian.Unchecked+=handlers.OnDrawChuiZhiXianUnchecked;


                checkBoxForDllOutDrawShuiPingXian=new CheckBox();
                checkBoxForDllOutDrawShuiPingXian.IsChecked=false;
                checkBoxForDllOutDrawShuiPingXian.Content=jqbOutDrawShuiPingXianContent;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOutDrawShuiPingXian);
                checkBoxForDllOutDrawShuiPingXian.ToolTip=bingZhuangWrapForTrueOrFlase_OutDrawShuiPingXian;

                checkBoxForDllOutDrawShuiPingXian.Checked+=handlers.OnDrawShuiPingXianChecked;
                checkBoxForDllOutDrawShuiPingXian.Unchecked+=handlers.OnDrawShuiPingXianUnchecked;


                checkBoxForDllOutDrawJuXing=new CheckBox();
                checkBoxForDllOutDrawJuXing.IsChecked=false;
                checkBoxForDllOutDrawJuXing.Content=jqbOutDrawJuXingContent;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOutDrawJuXing);
                checkBoxForDllOutDrawJuXing.ToolTip=bingZhuangWrapForTrueOrFlase_OutDrawJuXing;

                checkBoxForDllOutDrawJuXing.Checked+=handlers.OnDrawJuXingChecked;
                checkBoxForDllOutDrawJuXing.Unchecked+=handlers.OnDrawJuXingUnchecked;


                checkBoxForDllOutDrawPoint=new CheckBox();
                checkBoxForDllOutDrawPoint.IsChecked=false;
                checkBoxForDllOutDrawPoint.Content=jqbOutDrawPointContent;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOutDrawPoint);
                checkBoxForDllOutDrawPoint.ToolTip=bingZhuangWrapForTrueOrFlase_OutDrawPoint;

                checkBoxForDllOutDrawPoint.Checked+=handlers.OnDrawPointChecked;
                checkBoxForDllOutDrawPoint.Unchecked+=handlers.OnDrawPointUnchecked;


                checkBoxForDllOutDrawTextBlock=new CheckBox();
                checkBoxForDllOutDrawTextBlock.IsChecked=false;
                checkBoxForDllOutDrawTextBlock.Content=jqbOutDrawTextBlockContent;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOutDrawTextBlock);
                checkBoxForDllOutDrawTextBlock.ToolTip=bingZhuangWrapForTrueOrFlase_OutDrawTextBlock;

                checkBoxForDllOutDrawTextBlock.Checked+=handlers.OnDrawTextBlockChecked;
                checkBoxForDllOutDrawTextBlock.Unchecked+=handlers.OnDrawTextBlockUnchecked;


                checkBoxForDllOutDrawWindowsTitle=new CheckBox();
                checkBoxForDllOutDrawWindowsTitle.IsChecked=false;
                checkBoxForDllOutDrawWindowsTitle.Content=jqbOutDrawWindowsTitleContent;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOutDrawWindowsTitle);
                checkBoxForDllOutDrawWindowsTitle.ToolTip=bingZhuangWrapForTrueOrFlase_OutDrawWindowsTitle;

                checkBoxForDllOutDrawWindowsTitle.Checked+=handlers.OnDrawWindowsTitleChecked;
                checkBoxForDllOutDrawWindowsTitle.Unchecked+=handlers.OnDrawWindowsTitleUnchecked;


                // The last output box, and the only one after the first that starts checked.
                checkBoxForDllOutOrderSend=new CheckBox();
                checkBoxForDllOutOrderSend.IsChecked=true;
                checkBoxForDllOutOrderSend.Content=jqbOutputSystemOrderListContent;
                listViewForOutCheckBoxs.Items.Add(checkBoxForDllOutOrderSend);
                checkBoxForDllOutOrderSend.ToolTip=bingZhuangWrapForTrueOrFlase_OutputSystemOrderList;

                checkBoxForDllOutOrderSend.Checked+=handlers.OnOrderSendChecked;
                checkBoxForDllOutOrderSend.Unchecked+=handlers.OnOrderSendUnchecked;


                // The name entry box sits at (100,250), just above the model list at (100,280). It
                // lines up with the add button at (20,250).
                textBoxForMoXingNameAdd=new TextBox();
                panel.Children.Add(textBoxForMoXingNameAdd);
                textBoxForMoXingNameAdd.Width=250;
                textBoxForMoXingNameAdd.Height=23;
                textBoxForMoXingNameAdd.Margin=new Thickness(100,250,0,0);

                // The handlers get this list so they can read its selection. SelectionChanged
                // calls OnJiaoYiMoXingSelectionChanged whenever the selected model row changes.
                listViewForJiaoYiMoXingSet2=new ListView();
                handlers.listViewForJiaoYiMoXingSet2=listViewForJiaoYiMoXingSet2;
                panel.Children.Add(listViewForJiaoYiMoXingSet2);
                listViewForJiaoYiMoXingSet2.Width=250;
                listViewForJiaoYiMoXingSet2.Height=250;
                listViewForJiaoYiMoXingSet2.Margin=new Thickness(100,280,0,0);
                listViewForJiaoYiMoXingSet2.SelectionChanged+=handlers.OnJiaoYiMoXingSelectionChanged;


                // ItemsSource is the window's jqbJiaoYiMoXingNameObservableCollcetion. Rows are
                // added to and removed from that collection, not from this list. If it is an
                // observable collection, as its name and type family suggest, changes show up in
                // the list without rebuilding the tab.
                listViewForJiaoYiMoXingSet2.ItemsSource=jqbJiaoYiMoXingNameObservableCollcetion;

                // A GridView with a single column makes the list show one field per row, read from
                // each item through the binding below.
                GridView gridViewForJiaoYiMoXingSet2Name=new GridView();
                listViewForJiaoYiMoXingSet2.View=gridViewForJiaoYiMoXingSet2Name;
                GridViewColumn gridViewForJiaoYiMoXingSet2NameGridViewColumn=new GridViewColumn();
                gridViewForJiaoYiMoXingSet2Name.Columns.Add(gridViewForJiaoYiMoXingSet2NameGridViewColumn);
                gridViewForJiaoYiMoXingSet2NameGridViewColumn.Header="模型";
                // The column is 260 wide inside a 250-wide list, so it extends about 10 px past
                // the visible area.
                gridViewForJiaoYiMoXingSet2NameGridViewColumn.Width=260;
                // Each row shows the JqbJiaoYiMoXingName property of the item. A rename of that
                // property on the item type must be matched here, because the binding path is a
                // plain string.
                gridViewForJiaoYiMoXingSet2NameGridViewColumn.DisplayMemberBinding=new Binding("JqbJiaoYiMoXingName");


                // The action buttons share the same left edge (x=20) at y=250, 300, 350, 450 and
                // 500, leaving an empty slot at 400. Each caption is set separately from the
                // handler it is wired to, so what a button does is decided only by the handler
                // named on its Click line.
                Button jqbButtonForMoXingNameAdd=new Button();
                panel.Children.Add(jqbButtonForMoXingNameAdd);
                jqbButtonForMoXingNameAdd.Content="添加";
                jqbButtonForMoXingNameAdd.Margin=new Thickness(20,250,0,0);
                jqbButtonForMoXingNameAdd.Width=60;
                jqbButtonForMoXingNameAdd.Height=23;
                jqbButtonForMoXingNameAdd.Click+=handlers.OnSubmitClicked;

                // The caption is "修改"; the click runs handlers.OnLoadDllClick.
                Button jqbButtonForMoXingNameUpdate=new Button();
                panel.Children.Add(jqbButtonForMoXingNameUpdate);
                jqbButtonForMoXingNameUpdate.Content="修改";
                jqbButtonForMoXingNameUpdate.Margin=new Thickness(20,300,0,0);
                jqbButtonForMoXingNameUpdate.Width=60;
                jqbButtonForMoXingNameUpdate.Height=23;
                jqbButtonForMoXingNameUpdate.Click+=handlers.OnLoadDllClick;


                // The caption is "删除"; the click runs handlers.LoadSelectedModel.
                Button jqbButtonForMoXingNameDelete=new Button();
                panel.Children.Add(jqbButtonForMoXingNameDelete);
                jqbButtonForMoXingNameDelete.Content="删除";
                jqbButtonForMoXingNameDelete.Margin=new Thickness(20,350,0,0);
                jqbButtonForMoXingNameDelete.Width=60;
                jqbButtonForMoXingNameDelete.Height=23;
                jqbButtonForMoXingNameDelete.Click+=handlers.LoadSelectedModel;

                // The caption is "参数小树图"; the click runs handlers.MoveSelectedUp.
                Button jqbButtonForMoXingNameBuildXiaoShuTu=new Button();
                panel.Children.Add(jqbButtonForMoXingNameBuildXiaoShuTu);
                jqbButtonForMoXingNameBuildXiaoShuTu.Content="参数小树图";
                jqbButtonForMoXingNameBuildXiaoShuTu.Margin=new Thickness(20,450,0,0);
                jqbButtonForMoXingNameBuildXiaoShuTu.Width=60;
                jqbButtonForMoXingNameBuildXiaoShuTu.Height=23;
                jqbButtonForMoXingNameBuildXiaoShuTu.Click+=handlers.MoveSelectedUp;


                // The caption is "复制"; the click runs handlers.MoveSelectedDown.
                Button jqbButtonForMoXingNameDuplicate=new Button();
                panel.Children.Add(jqbButtonForMoXingNameDuplicate);
                jqbButtonForMoXingNameDuplicate.Content="复制";
                jqbButtonForMoXingNameDuplicate.Margin=new Thickness(20,500,0,0);
                jqbButtonForMoXingNameDuplicate.Width=60;
                jqbButtonForMoXingNameDuplicate.Height=23;
                jqbButtonForMoXingNameDuplicate.Click+=handlers.MoveSelectedDown;
            }
            catch (Exception ex)
            {
                // Only ex.Message reaches the log, without the exception type or stack trace. If
                // the failure happens after AddNewFloatingWindowWithTitle, the window stays with
                // only the controls built so far. Static fields assigned before the failure point
                // at those controls, and the rest keep their earlier values.
                StringHelp.AddLog(string.Format("{0}",ex.Message));
            }
        }
    }
}
