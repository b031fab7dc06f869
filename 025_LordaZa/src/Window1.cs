/*
 * Builds the initial state of the main window and then loads its UI. The window also implements
 * four service callback interfaces. The constructor first assigns its fields: empty string-keyed
 * dictionaries for chart panels, indicator lines and grid views, plus fixed brushes, stroke
 * widths, layout numbers and key lists. It then reads connection and login values from the
 * application config file. Only after that does it connect the tree item style, call
 * InitializeComponent and run Window1_Loaded, so any code reached from those sees fields that are
 * already assigned. An exception from that last stage is caught and shown in a message box instead
 * of escaping the constructor.
 */
namespace LordaZa
{
    using Controls;
    using SolbeTix;
    using ObservableClass;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Runtime.InteropServices;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.Windows.Shapes;
    using System.Windows.Threading;
    using System.Xml.Serialization;
    using Path = System.IO.Path;

    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Field assignment order matters only in that all of it comes before the try block. Each
        /// collection starts empty, and nothing here fills any of them.
        /// </summary>
        public Window1()
        {
            this.jqbSetForTradeQiHuoBool = true;
            this.jqbSetForDataQiHuoBool = true;
            // obrivexAppStartPath is static, so it is already set before this instance constructor
            // runs. That is why it can be used as a base path here.
            this.setForStartTradeAndDataCheckBoxFullName = Path.Combine(jqbAppStartPath, "obrivexSetForTradeAndData.xml");
            // The parameterless DispatcherTimer binds to the dispatcher of the thread running the
            // constructor, which is the UI thread. It does not tick until Start is called, and its
            // Interval starts at zero until set.
            this.dispatcherTimerForAutoComplete = new DispatcherTimer();
            // Starts the last-clear timestamp at construction time, so any elapsed-time comparison
            // against it counts from when the window was created.
            this.dateTimeForLastClear = DateTime.Now;
            this.jqbGridViewObservableCollection = new JqbGridViewObservableCollection();
            this.jqbGridViewObserCollForQihuo = new JqbGridViewObservableCollectionForQihuo();
            this.jqbGridViewForZhangHaoCangDanObervCollForIb = new JqbGridViewForZhangHaoCangDanObservableCollection();
            this.jqbHangqingbiaoStatus = jqbConstClass.JqbAppNameQiHuo;
            // Computed once as the unmanaged byte size of the struct's marshaled layout. Later
            // reads reuse this value instead of calling Marshal.SizeOf again.
            this.sizeOfObrivexQihuo = Marshal.SizeOf(typeof(ObrivexQiHuoClass.ObrivexQiHuo));
            this.jqbXianShouDict = new Dictionary<int, JqbXianShouHelpClass>();
            this.jqbMinuteOnePriceTmpDictOfList = new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>();
            this.jqbHistoryMinute15Dict = new Dictionary<string, List<ObrivexHistory>>();
            this.obrivexHistoryDay7Dict = new Dictionary<int, List<ObrivexHistory>>();
            this.obrivexHistoryDay7PriceTmpDictHelp = new Dictionary<int, ObrivexFenZhongDateCreateHelpClass>();
            this.firstTimeBool = true;
            this.jqbBanKuaiLabelListTmpSave = new List<int>();
            // The dictionaries from here through the chart settings are keyed by string. Each
            // starts empty, so lookups must check ContainsKey or use TryGetValue until an entry is
            // added.
            this.jqbLinesDataForShiZiXianDict = new Dictionary<string, List<List<ObrivexLinesDataClass>>>();
            this.jqbLinesForShiZiXianDict = new Dictionary<string, List<List<Line>>>();
            this.obrivexTextBlockForShiZiXiaBiaoDict = new Dictionary<string, List<List<TextBlock>>>();
            this.jqbZhiBiaoShowTextBlocksDict = new Dictionary<string, List<List<TextBlock>>>();
            this.gridForCanvansParent = new Dictionary<string, Grid>();
            this.canvansList = new Dictionary<string, List<Canvas>>();
            this.rowDefList = new Dictionary<string, List<RowDefinition>>();
            this.gridSplitterRowDictOfList = new Dictionary<string, List<GridSplitter>>();
            this.rowDefStatusEveryChangeddICTBool = new Dictionary<string, bool>();
            this.obrivexClientStatusSaveHelp1 = new Dictionary<string, ClientStatusSaveHelp.ClientStatusSaveHelp1>();
            this.obrivexClientStatusSaveHelpForCanvas = new Dictionary<string, ClientStatusSaveHelp.ClientStatusSaveHelp2>();
            this.jqbClientStatusSaveHelpForCanvasChangedBool = new Dictionary<string, bool>();
            this.jqbRectsTuXinForZhouQiDictOfList = new Dictionary<string, List<Line>>();
            this.jqbRectsDateDictOfObservableCollection = new Dictionary<string, ObrivexLinesDataObservableCollection>();
            this.jqbHistoryDateOfShowForRectsDateDict = new Dictionary<string, List<ObrivexHistory>>();
            this.jqbHistorySingleDateForShowPgUpDnDict = new Dictionary<string, List<ObrivexHistory>>();
            this.jqbLinesTuXinForZhouQiDictOfListForKHightLow = new Dictionary<string, List<Line>>();
            this.jqbLinesDateDictOfObservableCollectionForKHightLow = new Dictionary<string, ObrivexLinesDataObservableCollection>();
            this.kDanYuanWidthDict = new Dictionary<string, double>();
            this.kDanYuanScanleYHeightDict = new Dictionary<string, List<float>>();
            this.kShowCanvansJqbHistoryHightLowDictOfListStoreHelp = new Dictionary<string, List<List<float>>>();
            // Plain float constants for the chart layout, set once here. Changing them changes
            // every later calculation that reads them.
            this.kShangXiaLiuKong = 30f;
            this.kRightLiuKong = 5f;
            this.kUpAndDownCountChangeBiLi = 0.618f;
            this.kShowLastWeiZiDictHelp = new Dictionary<string, int>();
            this.kShiftLeftRightCountAddSubBiLi = 0.2f;
            this.jqbHistoryDateOfShowForFenShiDict = new Dictionary<string, List<ObrivexHistory>>();
            this.jqbLinesDateForFenShiPriceDictOfObsCol = new Dictionary<string, ObrivexLinesDataObservableCollection>();
            this.jqbLinesTuXingForFenShiPriceDictOfList = new Dictionary<string, List<Line>>();
            this.jqbFenShiDanYuanWidthDict = new Dictionary<string, double>();
            this.jqbFenShiDanYuanScaleYHeightDict = new Dictionary<string, List<float>>();
            this.obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp = new Dictionary<string, List<float>>();
            this.jqbFenShiShowVolHightLowDict = new Dictionary<string, List<float>>();
            this.obrivexFenShiShangXiaLiuKong = 20f;
            this.jqbPanKouLabelDateDictOfObsColl = new Dictionary<string, ObrivexPanKouLabelDateObservableCollection>();
            this.jqbPanKouChengJiaoMingXiDictOfObserColl = new Dictionary<string, JqbPanKouChengJiaoMingXiObservableCollection>();
            // Created without a color, so it keeps SolidColorBrush's default color until code
            // assigns one.
            this.soldColorBrushHuiDu1 = new SolidColorBrush();
            // Wraps this window's Dispatcher. Work posted through m_Context runs on the UI thread
            // even when the caller is on another thread, such as a service callback.
            m_Context = new DispatcherSynchronizationContext(Dispatcher);
            // A new Guid for each window instance, so two windows never share this value.
            this.m_guid = Guid.NewGuid();
            // ConfigurationManager.AppSettings returns null for a key that is missing from the
            // config file, so guestName and guestPassword can be null here.
            this.guestName = System.Configuration.ConfigurationManager.AppSettings["GuestName"];
            this.guestPassword = System.Configuration.ConfigurationManager.AppSettings["GuestPassword"];
            this.PrimaryCommandPath = "PingZhongYongHu_Ping";
            // PrimaryCommandPath is a bare name, while the next two are full paths under
            // jqbAppStartPath.
            this.PrimaryCommandName = Path.Combine(jqbAppStartPath, "PingZhongYongHu_Ping.xml");
            this.PrimaryCommandArgsName = Path.Combine(jqbAppStartPath, "PingZhongYongHu_PingAllPass.xml");
            this.npFileName = "ObrivexClientLordaZaNetHuaTongYunYingShangLordaZaLordaZalocalhost";
            this.endpointName = "nettcpyongHuCenterLordaZa";
            // One Ping instance is created here and kept as a field, rather than creating one for
            // each ping.
            this.pingClient = new Ping();
            this.jqbZhiBiaoOrMoXingOfLinesDict = new Dictionary<string, List<List<List<Line>>>>();
            this.jqbZhiBiaoOrMoXingOfLinesDataDict = new Dictionary<string, List<List<ObrivexLinesDataObservableCollection>>>();
            this.jqbBrushListForMoxing = new List<Brush>();
            this.obrivexZhiBiaoOrMoXingOfRectsDict = new Dictionary<string, List<List<Line>>>();
            this.jqbZhiBiaoOrMoXingOfRectsDataDict = new Dictionary<string, List<ObrivexLinesDataObservableCollection>>();
            this.jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict = new Dictionary<string, List<List<Line>>>();
            this.jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict = new Dictionary<string, List<ObrivexLinesDataObservableCollection>>();
            this.jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict = new Dictionary<string, List<List<Line>>>();
            this.jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict = new Dictionary<string, List<ObrivexLinesDataObservableCollection>>();
            this.jqbZhiBiaoOrMoXingOfEllipseDict = new Dictionary<string, List<List<Ellipse>>>();
            this.jqbZhiBiaoOrMoXingOfEllipsDataDict = new Dictionary<string, List<ObrivexEllipsesDateDateObservableCollection>>();
            this.jqbZhiBiaoOrMoXingOfTextBlockDict = new Dictionary<string, List<List<TextBlock>>>();
            this.jqbZhiBiaoOrMoXingOfTextBlockDataDict = new Dictionary<string, List<ObrivexPanKouLabelDateObservableCollection>>();
            // The three period fields hold scalar defaults: 15, 900, and the value of
            // nSecondsPerWeek. Each is paired with a string-keyed dictionary that starts empty.
            this.second15 = 15;
            this.jqbPeriodForNSecondDict = new Dictionary<string, int>();
            this.periodForMinuteMul = 900;
            this.obrivexPeriodforMinuteMulDict = new Dictionary<string, int>();
            this.periodForDayMul = nSecondsPerWeek;
            this.obrivexPeriodForDayMulDict = new Dictionary<string, int>();
            // The Brushes.* values are shared frozen brushes that cannot be modified in place. To
            // change one of these colors, assign a different brush to the field.
            this.obrivexBrushForTuXinWaiKuang = Brushes.Black;
            this.obrivexBrushForMingXiBackground = Brushes.Black;
            this.obrivexBrushForSetBackground = Brushes.Pink;
            this.jqbBrushForCanvasBackGround = Brushes.Black;
            // Each FromArgb brush has alpha 0xff, so it is fully opaque. Fields with the same
            // color still get separate SolidColorBrush instances, so changing one brush's Color
            // leaves the others unchanged.
            this.jqbBrushForZuoBiaoText = new SolidColorBrush(Color.FromArgb(0xff, 0xee, 0xee, 0xc0));
            this.obrivexBrushForZhiBiaoMoXingText = new SolidColorBrush(Color.FromArgb(0xff, 0, 0x8b, 0));
            this.jqbBrushForZuoBiaoLine = new SolidColorBrush(Color.FromArgb(0xff, 0xee, 0xee, 0xc0));
            this.obrivexBrushForGirdSpliteShuiPing = new SolidColorBrush(Color.FromArgb(0xff, 0xee, 0xee, 0xc0));
            this.obrivexWideForGridSpliteShuiPing = 1.0;
            this.obrivexBrushForGridSpliteChuiZhi = new SolidColorBrush(Color.FromArgb(0xff, 0xee, 0xee, 0xc0));
            this.obrivexWideForGridSpliteChuiZhi = 2.0;
            this.jqbBrushForZuoBiaoDateTime = new SolidColorBrush(Color.FromArgb(0xff, 0xee, 0xee, 0xc0));
            // WPF reads StrokeDashArray in multiples of the stroke thickness. Two then five gives
            // a dash 2 thicknesses long followed by a gap 5 thicknesses long, repeating. At
            // thickness 0.618 that is about 1.24 units on and 3.09 off.
            DoubleCollection collection = new DoubleCollection();
            collection.Add(2.0);
            collection.Add(5.0);
            this.jqbStrokeDashArray = collection;
            this.obrivexBrushForShiZhiXian = Brushes.Pink;
            this.jqbSTrokeThinknessForShiZhiXian = 0.618;
            this.obrivexBrushForPanKouLabelBase = Brushes.Pink;
            this.jqbBrushForFenShiPriceLine = Brushes.Pink;
            this.jqbBrushForFenShiAvl = new SolidColorBrush(Color.FromArgb(0xff, 0, 0x8b, 0));
            this.jqbStrokeThicknessForLineWangGeWaiKuang1 = 1.0;
            this.jqbStrokeThinknessForLineWangGeZhong05 = 0.618;
            this.obrivexStrokeThinknessForLineXZhou2 = 2.0;
            this.obrivexStrokeThincknessForFenShiVol = 1.0;
            this.jqbStrokeThincknessForQuXian = 1.0;
            // The value is in "type name, assembly file" form: the full class name, a comma, then
            // the library file name.
            this.jqbhangqingbiaoName = "CommunicationConsole.Host.ServiceLibrary.MyObrivexSubjectFuWu,ObrivexClient公共库.dll";
            this.leiBieList = new List<string>();
            this.jqbLabelListForShowTmp = new List<int>();
            this.obrivexBanKuaiFeiLeiDictClient = new Dictionary<string, List<int>>();
            this.jqbZiDingYiBanKuaiList = new List<string>();
            this.jqbBanKuaiForQihuoDict = new Dictionary<string, List<int>>();
            // 22 keys: the ten top-row digits, the ten numpad digits, and both the main and numpad
            // period keys. This lets numeric input with a decimal point come from either keyboard
            // area.
            List<Key> list = new List<Key>();
            list.Add(Key.D0);
            list.Add(Key.D1);
            list.Add(Key.D2);
            list.Add(Key.D3);
            list.Add(Key.D4);
            list.Add(Key.D5);
            list.Add(Key.D6);
            list.Add(Key.D7);
            list.Add(Key.D8);
            list.Add(Key.D9);
            list.Add(Key.NumPad0);
            list.Add(Key.NumPad1);
            list.Add(Key.NumPad2);
            list.Add(Key.NumPad3);
            list.Add(Key.NumPad4);
            list.Add(Key.NumPad5);
            list.Add(Key.NumPad6);
            list.Add(Key.NumPad7);
            list.Add(Key.NumPad8);
            list.Add(Key.NumPad9);
            list.Add(Key.OemPeriod);
            list.Add(Key.Decimal);
            this.keyListForNum = list;
            // All 26 letter keys, A through Z, in order.
            List<Key> letterKeys = new List<Key>();
            letterKeys.Add(Key.A);
            letterKeys.Add(Key.B);
            letterKeys.Add(Key.C);
            letterKeys.Add(Key.D);
            letterKeys.Add(Key.E);
            letterKeys.Add(Key.F);
            letterKeys.Add(Key.G);
            letterKeys.Add(Key.H);
            letterKeys.Add(Key.I);
            letterKeys.Add(Key.J);
            letterKeys.Add(Key.K);
            letterKeys.Add(Key.L);
            letterKeys.Add(Key.M);
            letterKeys.Add(Key.N);
            letterKeys.Add(Key.O);
            letterKeys.Add(Key.P);
            letterKeys.Add(Key.Q);
            letterKeys.Add(Key.R);
            letterKeys.Add(Key.S);
            letterKeys.Add(Key.T);
            letterKeys.Add(Key.U);
            letterKeys.Add(Key.V);
            letterKeys.Add(Key.W);
            letterKeys.Add(Key.X);
            letterKeys.Add(Key.Y);
            letterKeys.Add(Key.Z);
            this.keyListForZiMu = letterKeys;
            this.obrivexCtpLinkNameAndPasswordWithSaveBoolDict = new ObrivexCtpLinkNameAndPasswordWithSaveBoolDict();
            this.companyInfoForData1 = "";
            // Both data address arrays read the same AppSettings key. Each holds exactly one
            // element, which is null if the key is absent.
            this.frontAddrForData1 = new string[] { System.Configuration.ConfigurationManager.AppSettings["CtpFrontAddressForData"] };
            this.companyInfoForData2 = "";
            this.frontAddrForData2 = new string[] { System.Configuration.ConfigurationManager.AppSettings["CtpFrontAddressForData"] };
            // GetDirectoryName of the working directory gives its parent: for a working directory
            // of C:\App\bin this yields C:\App. It returns null when the working directory is a
            // drive root.
            this.obrivexPath = Path.GetDirectoryName(Environment.CurrentDirectory);
            this.jqbCtpServerDictForTrade = new Dictionary<string, List<string>>();
            this.obrivexCtpServerDictForMarket = new Dictionary<string, List<string>>();
            this.obrivexDatagridColumnsForGupiao = new ObservableCollection<DataGridColumn>();
            this.obrivexGridLength200 = 200.0;
            this.jqbGridLength60 = 60.0;
            this.obrivexGridLength150 = 150.0;
            // The help file and updater paths are built from Environment.CurrentDirectory, not
            // jqbAppStartPath. They follow the process working directory, which can differ from
            // the start path.
            this.helpChm = Path.Combine(Environment.CurrentDirectory, "ObrivexClient.chm");
            this.updateClient = Path.Combine(Environment.CurrentDirectory, "ArhivByObrivex.Exe");
            this.disTimerforMouseMove = new DispatcherTimer();
            // Read like the data addresses: a one-element array whose element is null when
            // CtpFrontAddressForTrade is missing from the config file.
            this.frontAddrForTrade = new string[] { System.Configuration.ConfigurationManager.AppSettings["CtpFrontAddressForTrade"] };
            // The CTP account, order, trade and position collections start empty here. Assigning
            // them before InitializeComponent means any bindings created by it find non-null
            // sources.
            this.obrivexZhangHaoCangDanObForCtpListTmp = new Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp>();
            this.jqbGridViewFroZahngHaoCangDanObservColForCtp = new ObrivexGridViewForZhangHaoCangDanObservableCollectionForCtp();
            this.jqbGridViewForOrderObsForCtp = new ObrivexGridViewForOrderObservableCollectionForCtp();
            this.jqbGridViewForTradeObsFroCtp = new ObrivexGridViewForTradeObservableCollectionForCtp();
            this.jqbGridViewForAccountObsForCtp = new ObrivexGridViewForAccountObservableCollectionForCtp();
            try
            {
                // The model tree items' style (App.xaml FocusBorder) takes the tree's drag-over, drop
                // and mouse-move handlers (Window1.StyleConnectorAndNestedTypes, id 125) before any item uses and seals it.
                ((System.Windows.Markup.IStyleConnector)this).Connect(125, System.Windows.Application.Current.FindResource("FocusBorder"));
                // Loads the XAML-defined tree and wires named elements and event handlers. It must
                // run after the style connection above and before Window1_Loaded, which works with
                // those elements.
                this.InitializeComponent();
                // Called directly inside the constructor, not through the Loaded event. Its work
                // therefore runs before the window is shown, inside the same try block.
                this.Window1_Loaded();
            }
            catch (Exception exception)
            {
                // Shows only the exception message, prefixed by obrivexYunXingYiChang, and not the
                // stack trace. The constructor then returns normally, so the window object exists
                // even when InitializeComponent or Window1_Loaded stopped partway.
                ObrivexMessageBox.Show(obrivexYunXingYiChang + exception.Message);
            }
        }
    }
}
