/*
 * Holds the state, service clients and named controls of a WPF main window, along with the
 * constructor that sets the window up at startup. The constructor loads the XAML and reads a text
 * log from disk. When the log has grown past 200 entries, it drops the oldest ones, then records
 * start markers and writes the log back. The command-line arguments then choose one of two paths:
 * a directory setup path when there are no arguments, and a second path when FenXiangSetLoad.diYu
 * equals "jqb". Ten seconds later, on a thread-pool thread, a WCF ServiceHost for
 * Service10ForCloseMySelf is opened. The CallbackBehavior attribute makes duplex callbacks reach
 * this window on WCF threads, several at a time, rather than on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Collections.ObjectModel;

using System.Threading;
using System.Threading.Tasks;



using System.ServiceModel;

using System.IO;

using System.IO.MemoryMappedFiles;



using SolbeTix;

using ObservableClass;
using ObrivexOrder;

using ObrivexQiHuoClass;
using LorvaRia;

using RenveNix;

using ZenraRel;

using ClientMethodClass;

using Microsoft.Win32;



using ZendeVo;




using System.Xml.Serialization;


using System.Windows.Threading;

using System.Collections.Concurrent;

using RalneDex.ServiceReference1ForLocal;
using RalneDex.ServiceReference2ForOtherPc;
using RalneDex.ServiceForClientTaskReq;



using RalneDex.ServiceForCloundTiGongClient;
using RalneDex.Service3ForSubDataBase;



using System.Windows.Shell;


namespace RalneDex {
    [CallbackBehavior(UseSynchronizationContext = false, AutomaticSessionShutdown = false, ConcurrencyMode = ConcurrencyMode.Multiple)]

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, Service3ForSubDataBase.IMySubscriptionService3Callback {


        /// <summary>
        /// Public consts are copied into each assembly that reads them at compile time, so changing
        /// any of these five values also requires rebuilding those callers.
        /// </summary>
        public const int frontId = 888;

        public const int sessionId = 888;

        public const int brokerId = 2030;

        public const int investorId = 351917;

        public const int userId = 351917;


        /// <summary>
        /// Fixed at compile time like the values above; being private, it can only be read inside
        /// MainWindow.
        /// </summary>
        const string jqbVerForClient = "2.8.0.0";


        int axisAddMin = 10;


        /// <summary>
        /// Bound WPF controls follow an ObservableCollection's change notifications, so a bound
        /// collection has to be modified on the UI thread unless collection synchronization is
        /// enabled. This matters here because service callbacks arrive on WCF threads.
        /// </summary>
        ObservableCollection<OrderMinXiDataGridClass> jqbOrderMinXiDataGridObsCollection = new ObservableCollection<OrderMinXiDataGridClass>();


        /// <summary>
        /// Field initializers cannot read instance members, so obrivexAppStartPath must be a static
        /// or const member. The path is fixed when the window object is created. Path.Combine
        /// throws on a null argument, and that would happen before the constructor body and its try
        /// block run.
        /// </summary>
        string pathForCloundSetCsv = System.IO.Path.Combine(obrivexAppStartPath, "CloundSet.csv");


        /// <summary>
        /// Public, so code outside the window can reach it; the same UI-thread rule for bound
        /// observable collections applies.
        /// </summary>
        public ObservableCollection<ShouXuFeiDataGridClass> shouXuFeiObservColl = new ObservableCollection<ShouXuFeiDataGridClass>();


        YouHuaDataBaseNeedForTransPipe youHuaDataBaseNeedForTransPipe = new YouHuaDataBaseNeedForTransPipe();


        /// <summary>
        /// No initializer creates this client, so it stays null until some code assigns it; callers
        /// must not assume it exists.
        /// </summary>
        Service2ForClientTaskReqClient clientForCloundTaskReq;


        /// <summary>
        /// Both flags start as true; the constructor body itself never assigns them, though the
        /// methods it calls might.
        /// </summary>
        bool jqbCloundQiYongBool = true;

        bool jqbCloundSiYouQiYongBool = true;


        ObservableCollection<ZhiBiaoMoXingShuXingDataGridClassForTest> jqbZhiBiaoMoXingDataGridObervalCollection
            = new ObservableCollection<ZhiBiaoMoXingShuXingDataGridClassForTest>();


        int indexOfBalanceChart = 1;


        List<float> balancePriceList = new List<float>();


        /// <summary>
        /// Passing TicksPerMillisecond (10,000 ticks of 100 ns each) to the TimeSpan constructor
        /// gives exactly one millisecond.
        /// </summary>
        private TimeSpan timeSpan = new TimeSpan(TimeSpan.TicksPerMillisecond);


        string directoryNewFull = "";


        string nameToShow = "";


        string zhouQiString = "";

        /// <summary>
        /// Both values are read from DateTime.Now while the field initializers run, so the start
        /// and end are the same local-time instant until code assigns a range.
        /// </summary>
        DateTime dateTimeStar = DateTime.Now;

        DateTime dateTimeEnd = DateTime.Now;


        string fuPanMoXing = "";


        float volForData = 1000;

        float volForTick = 10000;


        float zhiLiangData = 88;


        /// <summary>
        /// The parameterless constructor of a generated WCF client reads its endpoint from the
        /// application configuration. Because this runs in a field initializer, before
        /// InitializeComponent and outside the constructor's try/catch, a missing or ambiguous
        /// endpoint would propagate to whoever creates the window. It would not reach the message
        /// box below.
        /// </summary>
        RalneDex.ServiceReference1ForLocal.Service1ForLocalClient client1ForLocal = new RalneDex.ServiceReference1ForLocal.Service1ForLocalClient();


        /// <summary>
        /// Another path under obrivexAppStartPath, built under the same field-initializer rules as
        /// pathForCloundSetCsv.
        /// </summary>
        string jqbFileForCloundQiYongBoolTxt = System.IO.Path.Combine(obrivexAppStartPath, "jqbBoolTdhj.jq");


        public string moXingDirectory = "";


        ObservableCollection<ReportUnionDataGridClass> jqbReportUnionObservColl = new ObservableCollection<ReportUnionDataGridClass>();


        /// <summary>
        /// Indexing a missing key throws KeyNotFoundException, and Add with an existing key throws
        /// ArgumentException, so lookups and inserts need TryGetValue or ContainsKey when a key may
        /// be absent or repeated.
        /// </summary>
        Dictionary<string, ReportLoadInfoClass> jqbReportLoadInfoDict = new Dictionary<string, ReportLoadInfoClass>();


        List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList = new List<ZhiBiaoMoXingShuXingDataGridClassForTest>();


        public ObservableCollection<ObrivexCloundSetDataGrid> jqbCloundSetDataGridCollection = new ObservableCollection<ObrivexCloundSetDataGrid>();


        /// <summary>
        /// The collection initializer adds nothing, so the list starts empty.
        /// </summary>
        public List<string> macStartedList = new List<string> {

        };


        /// <summary>
        /// A string like this can be passed to a WCF client constructor to pick a named endpoint
        /// from configuration. It then has to match that endpoint's name exactly, or construction
        /// throws.
        /// </summary>
        public string endpointCofigName = "NetTcpBinding_IService1ForClientTaskReq";


        /// <summary>
        /// Public and mutable, so other code can replace these credential strings before they are
        /// used.
        /// </summary>
        public string userNameguest = "guest";

        public string userPasswordguest = "guest";


        /// <summary>
        /// Starts empty and can hold several clients, one per entry.
        /// </summary>
        public List<Service2ForOtherPcClient> clientForNeiWangList = new List<Service2ForOtherPcClient>();


        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher thread that created it, so its handlers
        /// can touch controls directly. This one is null until created and fires only after it is
        /// started.
        /// </summary>
        private DispatcherTimer timerForCheckCanShuAllCopy;


        /// <summary>
        /// ConcurrentDictionary allows updates from several threads without an outside lock, which
        /// fits the ConcurrencyMode.Multiple callbacks declared on this class. Each string key maps
        /// to one DateTime.
        /// </summary>
        ConcurrentDictionary<string, DateTime> loginTimeDict = new ConcurrentDictionary<string, DateTime>();
        ConcurrentDictionary<string, DateTime> taskTimeDict = new ConcurrentDictionary<string, DateTime>();


        /// <summary>
        /// The 16 is only an initial capacity and the list grows past it. List&lt;T&gt; has no
        /// locking of its own, so adds from several threads need outside synchronization.
        /// </summary>
        List<Task> tasks = new List<Task>(16);


        /// <summary>
        /// Delegate fields are null until a handler is assigned, and invoking one while it is null
        /// throws NullReferenceException.
        /// </summary>
        YesEventHandler yesEventDelegate;

        NoEventHandler noEventDelegate;


        ObrivexTaskWorkingBiaoShi jqbTaskWorkingBiaoShi = new ObrivexTaskWorkingBiaoShi();


        /// <summary>
        /// 当前显示的表格的下标
        /// </summary>
        int indexOfTabcontrolChart;


        /// <summary>
        /// Starts false, as an unassigned bool field does.
        /// </summary>
        bool exitForYingYongBoo;


        /// <summary>
        /// MainWindow implements IMySubscriptionService3Callback, so this window can act as the
        /// callback instance for this duplex client. Given the class attribute, those callbacks run
        /// on WCF threads, and any control access inside them must go through the Dispatcher.
        /// </summary>
        private MySubscriptionService3Client clientForSubDataBase;
        /// <summary>
        /// Like the other clients here without an initializer, this one is null until assigned.
        /// </summary>
        private Service1ForCloundPcManageClient clientForCloundTiGong;


        /// <summary>
        /// In WPF, fields for named XAML elements are set when InitializeComponent connects the
        /// loaded markup. Every control field from here on is therefore null until that call
        /// returns, which is why it has to run before any code touches them.
        /// </summary>
        internal System.Windows.Controls.TabControl tabControl1;
        internal System.Windows.Controls.TabItem tabitemForSet;
        internal System.Windows.Controls.Label label2;
        internal System.Windows.Controls.Label label3;
        internal System.Windows.Controls.Label label4;
        internal System.Windows.Controls.Label label5;
        internal System.Windows.Controls.ComboBox comboBoxForEa;
        internal System.Windows.Controls.ComboBox comboBoxForFuPanMoXing;
        internal System.Windows.Controls.ComboBox comboBoxForZhouQi;
        internal System.Windows.Controls.Label label7;
        internal System.Windows.Controls.DatePicker datePickerForStart;
        internal System.Windows.Controls.DatePicker datePickerForEnd;
        internal System.Windows.Controls.Label label8;
        internal System.Windows.Controls.ComboBox comboBoxForZiJin;
        internal System.Windows.Controls.Label label9;
        internal System.Windows.Controls.ComboBox comboBoxForDirect;
        internal AutoCompleteTextBox comboBoxForShangPing;
        internal System.Windows.Controls.Label labelForShangPing;
        internal System.Windows.Controls.Label label15;
        internal System.Windows.Controls.ComboBox comboBoxForShouXuFei;
        internal System.Windows.Controls.Button buttonForShouXuFeiTabItemVis;
        internal System.Windows.Controls.Label label17;
        internal System.Windows.Controls.ComboBox comboBoxForMoShi;
        internal System.Windows.Controls.Label labelForCountOfDataNeed;
        internal System.Windows.Controls.ComboBox comboBoxForCountOfDataNeed;
        internal System.Windows.Controls.Label labelForYouHua;
        internal System.Windows.Controls.ComboBox comboBoxForYouHua;
        internal System.Windows.Controls.Label labelForMuBiao;
        internal System.Windows.Controls.ComboBox comboBoxForMuBiao;
        internal System.Windows.Controls.TabItem tabItemForCanShu;
        internal System.Windows.Controls.DataGrid dataGridForInputCanShu;
        internal System.Windows.Controls.Button button4;
        internal System.Windows.Controls.Button button5;
        internal System.Windows.Controls.Button button3;
        internal System.Windows.Controls.Button buttonForSaveYouHua;
        internal System.Windows.Controls.Button buttonForYouHuaLoad;
        internal System.Windows.Controls.Label labelForSum;
        internal System.Windows.Controls.Label label1;
        internal System.Windows.Controls.Button buttonForCanShuSetView;
        internal System.Windows.Controls.TabItem tabitemForChengJiaoMinXi;
        internal System.Windows.Controls.DataGrid dataGridForChengJiaoMinXi;
        internal System.Windows.Controls.TabItem tabItemForChart;
        internal System.Windows.Controls.TabControl tabControlForChart;
        internal System.Windows.Controls.TabItem tabitemForBalance1;
        /// <summary>
        /// Most chart groups that follow have the same shape: a hosting Grid, then a Chart, two
        /// Axis fields and one DataSeries. The two Diy charts add a Title field, and a few charts
        /// have no Grid of their own.
        /// </summary>
        internal System.Windows.Controls.Grid gridForChartBalance1;
        internal Visifire.Charts.Chart chartForBalance1;
        internal Visifire.Charts.Axis axisForBanlance1;
        internal Visifire.Charts.Axis axesyForBanlance1;
        internal Visifire.Charts.DataSeries dataSerForBalance1;
        internal System.Windows.Controls.TabItem tabitemForBalance2;
        internal System.Windows.Controls.Grid gridForChartBalance2;
        internal Visifire.Charts.Chart chartForBalance2;
        internal Visifire.Charts.Axis axisForBanlance2;
        internal Visifire.Charts.Axis axesyForBanlance2;
        internal Visifire.Charts.DataSeries dataSerForBalance2;
        internal System.Windows.Controls.TabItem tabitemForBalance3;
        internal System.Windows.Controls.Grid gridForChartBalanceColumn;
        internal Visifire.Charts.Chart chartForBalanceColumn;
        internal Visifire.Charts.Axis axisForBanlanceColumn;
        internal Visifire.Charts.Axis axesyForBanlanceColumn;
        internal Visifire.Charts.DataSeries dataSerForBalanceColumn;
        internal System.Windows.Controls.Grid gridForChartPoint;
        internal Visifire.Charts.Chart chartForPoint;
        internal Visifire.Charts.Axis axisForPoint;
        internal Visifire.Charts.Axis axesyForPoint;
        internal Visifire.Charts.DataSeries dataSerForPoint;
        internal System.Windows.Controls.Grid gridForChartPointFenBu;
        internal Visifire.Charts.Chart chartForPointFenBu;
        internal Visifire.Charts.Axis axisForPointFenBu;
        internal Visifire.Charts.Axis axesyForPointFenBu;
        internal Visifire.Charts.DataSeries dataSerForPointFenBu;
        internal Visifire.Charts.Chart chartForPointFenBu2;
        internal Visifire.Charts.Axis axisForPointFenBu2;
        internal Visifire.Charts.Axis axesyForPointFenBu2;
        internal Visifire.Charts.DataSeries dataSerForPointFenBu2;
        internal System.Windows.Controls.Grid gridForChartYingKui;
        internal Visifire.Charts.Chart chartForYingKui;
        internal Visifire.Charts.Axis axisForYingKui;
        internal Visifire.Charts.Axis axesyForYingKui;
        internal Visifire.Charts.DataSeries dataSerForYingKui;
        internal System.Windows.Controls.Grid gridForChartYingKuiFenBu;
        internal Visifire.Charts.Chart chartForYingKuiFenBu;
        internal Visifire.Charts.Axis axisForYingKuiFenBu;
        internal Visifire.Charts.Axis axesyForYingKuiFenBu;
        internal Visifire.Charts.DataSeries dataSerForYingKuiFenBu;
        internal Visifire.Charts.Chart chartForYingKuiFenBu2;
        internal Visifire.Charts.Axis axisForYingKuiFenBu2;
        internal Visifire.Charts.Axis axesyForYingKuiFenBu2;
        internal Visifire.Charts.DataSeries dataSerForYingKuiFenBu2;
        internal System.Windows.Controls.Grid gridForChartMonthColumn;
        internal Visifire.Charts.Chart chartForMonthColumn;
        internal Visifire.Charts.Axis axisForMonthColumn;
        internal Visifire.Charts.Axis axesyForMonthColumn;
        internal Visifire.Charts.DataSeries dataSerForMonthColumn;
        internal System.Windows.Controls.Grid gridForChartJiaoYiLiang;
        internal Visifire.Charts.Chart chartForJiaoYiLiang;
        internal Visifire.Charts.Axis axisForJiaoYiLiang;
        internal Visifire.Charts.Axis axesyForJiaoYiLiang;
        internal Visifire.Charts.DataSeries dataSerForJiaoYiLiang;
        internal System.Windows.Controls.Grid gridForChartYingKuiDiy;
        internal Visifire.Charts.Chart chartForYingKuiDiy;
        internal Visifire.Charts.Title yingKuiDiyTitle;
        internal Visifire.Charts.Axis axisForYingKuiDiy;
        internal Visifire.Charts.Axis axesyForYingKuiDiy;
        internal Visifire.Charts.DataSeries dataSerForYingKuiDiy;
        internal System.Windows.Controls.Grid gridForChartJiaoYiLiangDiy;
        internal Visifire.Charts.Chart chartForJiaoYiLiangDiy;
        internal Visifire.Charts.Title jiaoYiLiangDiyTitle;
        internal Visifire.Charts.Axis axisForJiaoYiLiangDiy;
        internal Visifire.Charts.Axis axesyForJiaoYiLiangDiy;
        internal Visifire.Charts.DataSeries dataSerForJiaoYiLiangDiy;
        internal System.Windows.Controls.Grid gridForChartQuanYi;
        internal Visifire.Charts.Chart chartForQuanYi;
        internal Visifire.Charts.Axis axisForQuanYi;
        internal Visifire.Charts.Axis axesyForQuanYi;
        internal Visifire.Charts.DataSeries dataSerForQuanYi;
        internal System.Windows.Controls.Grid gridForChartPinZhong;
        internal Visifire.Charts.Chart chartForPinZhong;
        internal Visifire.Charts.Axis axisForPinZhong;
        internal Visifire.Charts.Axis axesyForPinZhong;
        internal Visifire.Charts.DataSeries dataSerForPinZhong;
        internal System.Windows.Controls.ComboBox comboBoxForTheme;
        internal System.Windows.Controls.ComboBox comboBoxForShiDuan;
        internal System.Windows.Controls.ComboBox comboBoxForSeriType;
        internal System.Windows.Controls.Label label10;
        internal System.Windows.Controls.Label label11;
        internal System.Windows.Controls.Label label12;
        internal System.Windows.Controls.TabItem tabitemForReport;
        internal System.Windows.Controls.Grid gridForReport;
        /// <summary>
        /// Many of the labels below come in pairs, where the second name adds a V suffix to the
        /// first.
        /// </summary>
        internal System.Windows.Controls.Label labelBiaoZhi;
        internal System.Windows.Controls.Label labelZhuTi;
        internal System.Windows.Controls.Button buttonForSaveReport;
        internal System.Windows.Controls.Label label1ForPinZhong;
        internal System.Windows.Controls.Label label1ForPinZhongV;
        internal System.Windows.Controls.Label label1ForZhouQi;
        internal System.Windows.Controls.Label label1ForZhouQiV;
        internal System.Windows.Controls.Label label1ForShiDuan;
        internal System.Windows.Controls.Label label1ForShiDuanV;
        internal System.Windows.Controls.Label label1ForFuPanLeiXing;
        internal System.Windows.Controls.Label label1ForFuPanLeiXingV;
        internal System.Windows.Controls.Label label1ForFuPanShuLiang;
        internal System.Windows.Controls.Label label1ForFuPanShuLiangV;
        internal System.Windows.Controls.Label label1ForFuPanZhiLiang;
        internal System.Windows.Controls.Label label1ForFuPanZhiLiangV;
        internal System.Windows.Controls.Label label13;
        internal System.Windows.Controls.Label labelForBalanceStartV;
        internal System.Windows.Controls.Label label131;
        internal System.Windows.Controls.Label labelForBalanceEndV;
        internal System.Windows.Controls.Label label1ForZongJingYingLi;
        internal System.Windows.Controls.Label label1ForZongJingYingLiV;
        internal System.Windows.Controls.Label label1ForZongHuoLi;
        internal System.Windows.Controls.Label label1ForZongHuoLiV;
        internal System.Windows.Controls.Label label1ForZongKuiShun;
        internal System.Windows.Controls.Label label1ForZongKuiShunV;
        internal System.Windows.Controls.Label label1ForYingLiBi;
        internal System.Windows.Controls.Label label1ForYingLiBiV;
        internal System.Windows.Controls.Label label1ForYuQiYingLi;
        internal System.Windows.Controls.Label label1ForYuQiYingLiV;
        internal System.Windows.Controls.Label label1ForJueDuiKuiShun;
        internal System.Windows.Controls.Label label1ForJueDuiKuiShunV;
        internal System.Windows.Controls.Label label1ForKuiShunJueDuiMax;
        internal System.Windows.Controls.Label label1ForKuiShunJueDuiMaxV;
        internal System.Windows.Controls.Label label1ForKuiShunXiangDui;
        internal System.Windows.Controls.Label label1ForKuiShunXiangDuiV;
        internal System.Windows.Controls.Label label1ForChengJiaoVol;
        internal System.Windows.Controls.Label label1ForChengJiaoVolV;
        internal System.Windows.Controls.Label label1ForCheDanVol;
        internal System.Windows.Controls.Label label1ForCheDanVolV;
        internal System.Windows.Controls.Label label1ForKaiCangWeiTuoVol;
        internal System.Windows.Controls.Label label1ForKaiCangWeiTuoVolV;
        internal System.Windows.Controls.Label label1ForSellVol;
        internal System.Windows.Controls.Label label1ForSellVolV;
        internal System.Windows.Controls.Label label1ForBuyVol;
        internal System.Windows.Controls.Label label1ForBuyVolV;
        internal System.Windows.Controls.Label label1ForYingLiVol;
        internal System.Windows.Controls.Label label1ForYingLiVolV;
        internal System.Windows.Controls.Label label1ForKuiShunVol;
        internal System.Windows.Controls.Label label1ForKuiShunVolV;
        internal System.Windows.Controls.Label label1FoYingLiMax;
        internal System.Windows.Controls.Label label1ForYingLiMaxV;
        internal System.Windows.Controls.Label label1ForKuiShunMax;
        internal System.Windows.Controls.Label label1ForKuiShunMaxV;
        internal System.Windows.Controls.Label label1FoYingLiPingJun;
        internal System.Windows.Controls.Label label1ForYingLiPingJunV;
        internal System.Windows.Controls.Label label1ForKuiShunPingJun;
        internal System.Windows.Controls.Label label1ForKuiShunPingJunV;
        internal System.Windows.Controls.Label label1FoYingLiLianShuMax;
        internal System.Windows.Controls.Label label1ForYingLiLianShuMaxV;
        internal System.Windows.Controls.Label label1ForKuiShunLianShuMax;
        internal System.Windows.Controls.Label label1ForKuiShunLianShuMaxV;
        internal System.Windows.Controls.Label label1FoYingLiLianShuMaxCiShu;
        internal System.Windows.Controls.Label label1ForYingLiLianShuMaxCiShuV;
        internal System.Windows.Controls.Label label1ForKuiShunLianShuMaxCiShu;
        internal System.Windows.Controls.Label label1ForKuiShunLianShuMaxCiShuV;
        internal System.Windows.Controls.Label label1FoYingLiLianShuCiShu;
        internal System.Windows.Controls.Label label1ForYingLiLianShuCiShuV;
        internal System.Windows.Controls.Label label1ForKuiShunLianShuCiChu;
        internal System.Windows.Controls.Label label1ForKuiShunLianShuCiShuV;
        internal System.Windows.Controls.Label label1ForShouXuFei;
        internal System.Windows.Controls.Label label1ForShouXuFeiV;
        internal System.Windows.Controls.TabItem tabitemForReportViewAndUnion;
        internal System.Windows.Controls.DataGrid dataGridForReportViewAndUnion;
        internal Visifire.Charts.Chart chartForBalanceReportView;
        internal Visifire.Charts.Axis axisForBanlanceReportView;
        internal Visifire.Charts.Axis axesyForBanlanceReportView;
        internal Visifire.Charts.DataSeries dataSerForBalanceReportView;
        internal System.Windows.Controls.Grid 模型描叙网格;
        internal System.Windows.Controls.Button buttonForReportOpen;
        internal System.Windows.Controls.Button buttonForReportUnion;
        internal System.Windows.Controls.Button buttonForReportSave;
        internal System.Windows.Controls.Button buttonForReportDel;
        internal System.Windows.Controls.Button buttonForReportClear;
        internal System.Windows.Controls.Label label14;
        internal System.Windows.Controls.Label labelPinZhongV2;
        internal System.Windows.Controls.Label label16;
        internal System.Windows.Controls.Label labelZhouQiV2;
        internal System.Windows.Controls.Label label18;
        internal System.Windows.Controls.Label labelShiDuanV2;
        internal System.Windows.Controls.Label label20;
        internal System.Windows.Controls.Label labelBalanceStarV2;
        internal System.Windows.Controls.Label label22;
        internal System.Windows.Controls.Label labelBalanceeEndV2;
        internal System.Windows.Controls.Label label96;
        internal System.Windows.Controls.Label labelYingLiBiV2;
        internal System.Windows.Controls.Label label98;
        internal System.Windows.Controls.Label labelYuQiYingLiV2;
        internal System.Windows.Controls.Label label100;
        internal System.Windows.Controls.Label labelTradeCountV2;
        internal System.Windows.Controls.Label label102;
        internal System.Windows.Controls.Label labelKuiShunMaxV2;
        internal System.Windows.Controls.TabItem tabItemForChartYouHua;
        internal System.Windows.Controls.TabControl tabControlForChartYouHua;
        internal System.Windows.Controls.TabItem tabitemForYouHua;
        internal System.Windows.Controls.Grid gridForChartYouHua;
        internal Visifire.Charts.Chart chartForYouHua;
        internal Visifire.Charts.Axis axisForYouHua;
        internal Visifire.Charts.Axis axesyForYouHua;
        internal Visifire.Charts.DataSeries dataSerForYouHua;
        internal System.Windows.Controls.TabItem tabitemForYouHuaJieGuo;
        internal System.Windows.Controls.DataGrid dataGridForYouHuaJieGuo;
        internal System.Windows.Controls.TabItem tabitemForAboutMoXing;
        internal System.Windows.Controls.Label labelForMethodName;
        internal System.Windows.Controls.Label labelForClassName;
        internal System.Windows.Controls.Label labelForNamespace;
        internal System.Windows.Controls.Label labelForDllPath;
        internal System.Windows.Controls.Label labelForCanShuDictCount;
        internal System.Windows.Shapes.Rectangle rectangle1;
        internal System.Windows.Controls.Label labelForCompany;
        internal System.Windows.Controls.Label labelForTitle;
        internal System.Windows.Controls.Label labelForCopyright;
        internal System.Windows.Controls.Label labelForLastWriteDateTime;
        internal System.Windows.Controls.Label labelForDescription;
        internal System.Windows.Controls.Label labelForSize;
        internal System.Windows.Controls.Label labelForProduct;
        internal System.Windows.Controls.Label labelForVer;
        internal System.Windows.Controls.TabItem tabitemForCloundSet;
        internal System.Windows.Controls.DataGrid dataGridForCloundSet;
        internal System.Windows.Controls.CheckBox checkBoxForCloundSiYou;
        internal System.Windows.Controls.CheckBox checkBoxForCloundGongYou;
        internal System.Windows.Controls.TabItem tabitemForGongXiang;
        internal System.Windows.Controls.Button buttonForStartYingYong;
        internal System.Windows.Controls.Label label19;
        internal System.Windows.Controls.PasswordBox passwordBoxForGongXiang;
        internal System.Windows.Controls.GroupBox groupBoxForStartFangShi;
        internal System.Windows.Controls.RadioButton radioButtonForAuto;
        internal System.Windows.Controls.RadioButton radioButtonForShouDong;
        internal System.Windows.Controls.GroupBox groupBoxForTimeQieHuan;
        internal System.Windows.Controls.ComboBox comboBoxForTimeQieHuan;
        internal System.Windows.Controls.GroupBox groupBoxForShiYongFanWei;
        internal System.Windows.Controls.RadioButton radioButtonForBenDiGongXiang;
        internal System.Windows.Controls.RadioButton radioButtonForCloundFree;
        internal System.Windows.Controls.GroupBox groupBox4;
        internal System.Windows.Controls.RadioButton radioButtonForGongXiangNo;
        internal System.Windows.Controls.RadioButton radioButtonGongXiangYes;
        internal System.Windows.Controls.GroupBox groupBoxForCloundTiGongZheSet;
        internal System.Windows.Controls.Label label21;
        internal System.Windows.Controls.Label label23;
        internal System.Windows.Controls.Label label24;
        internal System.Windows.Controls.TextBox textBoxForCloundTiGongName;
        internal System.Windows.Controls.TextBox textBoxForCloundTiGongUri;
        internal System.Windows.Controls.PasswordBox passwordBoxForCloundShouQuan;
        internal System.Windows.Controls.TabItem tabitemForLog;
        internal System.Windows.Controls.DataGrid dataGridForLog;
        internal System.Windows.Controls.TabItem tabitemForAbout;
        internal System.Windows.Controls.TabItem tabItemForShouXuFei;
        internal System.Windows.Controls.DataGrid dataGridForShuoXuFeiSet;
        internal System.Windows.Controls.Button buttonForShouXuFeiSave;
        internal System.Windows.Controls.Button buttonForShouXuFeiReset;
        internal System.Windows.Controls.Label labelForJinDu;
        internal System.Windows.Controls.Button buttonForStart;
        internal System.Windows.Controls.Button buttonForEsc;
        internal System.Windows.Controls.ProgressBar progressBar1;



        /// <summary>
        /// Receives the application's StartupEventArgs so that e.Args, the command-line arguments,
        /// can steer setup. All the work is wrapped in one try/catch that reports failures instead
        /// of throwing. A failing step skips the remaining steps, but the window is still
        /// constructed.
        /// </summary>
        public MainWindow(StartupEventArgs e) {

            try {

                // Has to come first: it loads the XAML and fills the control fields, which the
                // calls below may read.
                InitializeComponent();


                // Loads the existing log from fileNameForLog into logStringList, the in-memory log
                // that this constructor appends to and writes back. fileNameForLog is reached
                // through the type name, so it is a static member.
                logStringList = StringWriteHelpUtf8.ReadString(MainWindow.fileNameForLog);

                // Trimming happens once per start and removes exactly the 100 oldest entries, only
                // when the count exceeds 200. For example, 201 entries become 101, while 350
                // become 250, which stays above 200 until a later start trims again. Each
                // RemoveAt(0) shifts every remaining element.
                if (logStringList.Count > 200) {
                    for (int i = 0; i < 100; i++) {
                        logStringList.RemoveAt(0);
                    }
                }


                // First start marker, stamped with the current local time through DateTime's
                // default string conversion.
                logStringList.Add("我的开始gedata" + DateTime.Now);


                // Passes the command-line arguments through a named parameter; this runs before
                // InitialMyInformation and before the branch on e.Args below.
                LoadFromArgs(strArgs: e.Args);


                // Runs on every start, with or without arguments, and receives this window.
                InitialMyInformation(this);


                // With no arguments, only InitilMyDirect runs. With arguments, the second branch
                // runs only when FenXiangSetLoad.diYu equals "jqb" under ordinal, case-sensitive
                // comparison. For any other value, neither branch runs.
                if (e.Args.Length < 1) {

                    InitilMyDirect(this);

                }

                else if (FenXiangSetLoad.diYu == "jqb") {

                    //判断是否为云分享端
                    clientIsCloundTiGongBool = true;


                    // clientIsCloundTiGongBool is already true when ClickLoadTiGongSet runs, so
                    // that call and everything after it see the flag set.
                    ClickLoadTiGongSet(this);

                }


                // Fire-and-forget: the constructor does not wait for this task. StartNew with
                // default options runs it on the thread pool, and any exception thrown inside is
                // stored in the task instead of reaching the catch below.
                Task.Factory.StartNew(() => {

                    // Thread.Sleep takes milliseconds, so 10000 gives a 10-second delay before the
                    // host opens.
                    int runSecondForWait = 10000;


                    // Blocks the pool thread for the whole delay rather than releasing it.
                    System.Threading.Thread.Sleep(runSecondForWait);


                    // A ServiceHost built from a type with no base addresses takes its endpoints
                    // for Service10ForCloseMySelf from the application configuration. Open throws
                    // if that configuration yields no usable endpoint.
                    ServiceHost hostForTimeCheck = new ServiceHost(typeof(Service10ForCloseMySelf));

                    // Open starts listening; the host is referenced only by this local variable.
                    hostForTimeCheck.Open();

                });


                // Added right after the task is scheduled, so this marker does not mean the
                // service host is open yet.
                logStringList.Add("我的开始祝贺" + DateTime.Now);


                // Persists the trimmed list with both new markers. If an earlier step threw, this
                // line is skipped and the catch writes the log instead.
                StringWriteHelpUtf8.WriteString(fileNameForLog, logStringList);

            }

            catch (Exception ex) {


                // ex.ToString() includes the exception type, message and stack trace. The
                // exception is not rethrown, so creating the window still completes.
                MessageBox.Show(ex.ToString());

                // nameof(ex) yields the literal "ex", so the entry is "ex", the time and the
                // exception text joined without separators. It is written straight away so the
                // failure reaches the log file.
                logStringList.Add(string.Concat(nameof(ex), DateTime.Now.ToString(), ex.ToString()));
                StringWriteHelpUtf8.WriteString(fileNameForLog, logStringList);

            }

        }

    }

}
