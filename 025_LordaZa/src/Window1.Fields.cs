namespace LordaZa
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Net.NetworkInformation;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;
    using System.Windows.Threading;
    using ObservableClass;
    using SolbeTix;

    /// <summary>
    /// The fields the constructor (Window1.cs) fills.
    /// </summary>
    public partial class Window1
    {
        public DispatcherTimer dispatcherTimerForAutoComplete;
        public DateTime dateTimeForLastClear;
        public JqbGridViewObservableCollection jqbGridViewObservableCollection;
        public JqbGridViewObservableCollectionForQihuo jqbGridViewObserCollForQihuo;
        public JqbGridViewForZhangHaoCangDanObservableCollection jqbGridViewForZhangHaoCangDanObervCollForIb;
        public string jqbHangqingbiaoStatus;
        public int sizeOfObrivexQihuo;
        public Dictionary<int, JqbXianShouHelpClass> jqbXianShouDict;
        public Dictionary<string, List<ObrivexHistory>> jqbHistoryMinute15Dict;
        public Dictionary<int, List<ObrivexHistory>> obrivexHistoryDay7Dict;
        public Dictionary<int, ObrivexFenZhongDateCreateHelpClass> obrivexHistoryDay7PriceTmpDictHelp;
        public bool firstTimeBool;
        public List<int> jqbBanKuaiLabelListTmpSave;
        public Dictionary<string, List<List<ObrivexLinesDataClass>>> jqbLinesDataForShiZiXianDict;
        public Dictionary<string, List<List<Line>>> jqbLinesForShiZiXianDict;
        public Dictionary<string, List<List<TextBlock>>> obrivexTextBlockForShiZiXiaBiaoDict;
        public Dictionary<string, Grid> gridForCanvansParent;
        public Dictionary<string, List<RowDefinition>> rowDefList;
        public Dictionary<string, List<GridSplitter>> gridSplitterRowDictOfList;
        public Dictionary<string, bool> rowDefStatusEveryChangeddICTBool;
        public Dictionary<string, ClientStatusSaveHelp.ClientStatusSaveHelp1> obrivexClientStatusSaveHelp1;
        public Dictionary<string, ClientStatusSaveHelp.ClientStatusSaveHelp2> obrivexClientStatusSaveHelpForCanvas;
        public Dictionary<string, bool> jqbClientStatusSaveHelpForCanvasChangedBool;
        public Dictionary<string, List<Line>> jqbRectsTuXinForZhouQiDictOfList;
        public Dictionary<string, List<ObrivexHistory>> jqbHistorySingleDateForShowPgUpDnDict;
        public Dictionary<string, List<Line>> jqbLinesTuXinForZhouQiDictOfListForKHightLow;
        public Dictionary<string, List<float>> kDanYuanScanleYHeightDict;
        public float kRightLiuKong;
        public float kUpAndDownCountChangeBiLi;
        public float kShiftLeftRightCountAddSubBiLi;
        public Dictionary<string, List<ObrivexHistory>> jqbHistoryDateOfShowForFenShiDict;
        public Dictionary<string, ObrivexLinesDataObservableCollection> jqbLinesDateForFenShiPriceDictOfObsCol;
        public Dictionary<string, List<Line>> jqbLinesTuXingForFenShiPriceDictOfList;
        public Dictionary<string, double> jqbFenShiDanYuanWidthDict;
        public Dictionary<string, List<float>> jqbFenShiDanYuanScaleYHeightDict;
        public Dictionary<string, List<float>> obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp;
        public Dictionary<string, List<float>> jqbFenShiShowVolHightLowDict;
        public float obrivexFenShiShangXiaLiuKong;
        public Dictionary<string, ObrivexPanKouLabelDateObservableCollection> jqbPanKouLabelDateDictOfObsColl;
        public Dictionary<string, JqbPanKouChengJiaoMingXiObservableCollection> jqbPanKouChengJiaoMingXiDictOfObserColl;
        public SolidColorBrush soldColorBrushHuiDu1;
        public Guid m_guid;
        public string guestName;
        public string guestPassword;
        public string PrimaryCommandPath;
        public string PrimaryCommandName;
        public string PrimaryCommandArgsName;
        public string npFileName;
        public Dictionary<string, List<List<List<Line>>>> jqbZhiBiaoOrMoXingOfLinesDict;
        public Dictionary<string, List<List<Line>>> obrivexZhiBiaoOrMoXingOfRectsDict;
        public Dictionary<string, List<List<Line>>> jqbZhiBiaoOrMoXingOfLinesForChuiZhiXianDict;
        public Dictionary<string, List<List<Line>>> jqbZhiBiaoOrMoXingOfLinesForShuiPingXianDict;
        public Dictionary<string, List<List<Ellipse>>> jqbZhiBiaoOrMoXingOfEllipseDict;
        public Dictionary<string, List<ObrivexEllipsesDateDateObservableCollection>> jqbZhiBiaoOrMoXingOfEllipsDataDict;
        public Dictionary<string, List<List<TextBlock>>> jqbZhiBiaoOrMoXingOfTextBlockDict;
        public Dictionary<string, List<ObrivexPanKouLabelDateObservableCollection>> jqbZhiBiaoOrMoXingOfTextBlockDataDict;
        public int second15;
        public int periodForMinuteMul;
        public Dictionary<string, int> obrivexPeriodforMinuteMulDict;
        public int periodForDayMul;
        public Dictionary<string, int> obrivexPeriodForDayMulDict;
        public SolidColorBrush obrivexBrushForTuXinWaiKuang;
        public SolidColorBrush obrivexBrushForMingXiBackground;
        public SolidColorBrush obrivexBrushForSetBackground;
        public SolidColorBrush jqbBrushForCanvasBackGround;
        public SolidColorBrush jqbBrushForZuoBiaoText;
        public SolidColorBrush obrivexBrushForZhiBiaoMoXingText;
        public SolidColorBrush jqbBrushForZuoBiaoLine;
        public SolidColorBrush obrivexBrushForGirdSpliteShuiPing;
        public double obrivexWideForGridSpliteShuiPing;
        public SolidColorBrush obrivexBrushForGridSpliteChuiZhi;
        public double obrivexWideForGridSpliteChuiZhi;
        public SolidColorBrush jqbBrushForZuoBiaoDateTime;
        public DoubleCollection jqbStrokeDashArray;
        public SolidColorBrush obrivexBrushForShiZhiXian;
        public double jqbSTrokeThinknessForShiZhiXian;
        public SolidColorBrush obrivexBrushForPanKouLabelBase;
        public SolidColorBrush jqbBrushForFenShiPriceLine;
        public SolidColorBrush jqbBrushForFenShiAvl;
        public double jqbStrokeThicknessForLineWangGeWaiKuang1;
        public double jqbStrokeThinknessForLineWangGeZhong05;
        public double obrivexStrokeThinknessForLineXZhou2;
        public double obrivexStrokeThincknessForFenShiVol;
        public double jqbStrokeThincknessForQuXian;
        public string jqbhangqingbiaoName;
        public List<string> leiBieList;
        public List<int> jqbLabelListForShowTmp;
        public Dictionary<string, List<int>> obrivexBanKuaiFeiLeiDictClient;
        public Dictionary<string, List<int>> jqbBanKuaiForQihuoDict;
        public List<Key> keyListForNum;
        public List<Key> keyListForZiMu;
        public LordaZa.Controls.ObrivexCtpLinkNameAndPasswordWithSaveBoolDict obrivexCtpLinkNameAndPasswordWithSaveBoolDict;
        public string companyInfoForData1;
        public string[] frontAddrForData1;
        public string companyInfoForData2;
        public string[] frontAddrForData2;
        public string obrivexPath;
        public Dictionary<string, List<string>> jqbCtpServerDictForTrade;
        public Dictionary<string, List<string>> obrivexCtpServerDictForMarket;
        public ObservableCollection<DataGridColumn> obrivexDatagridColumnsForGupiao;
        public double obrivexGridLength200;
        public double jqbGridLength60;
        public double obrivexGridHeigh400 = 400;
        public double obrivexGridLength150;
        public string helpChm;
        public string updateClient;
        public DispatcherTimer disTimerforMouseMove;
        public string[] frontAddrForTrade;
        public CTPInterop.CTPTrader ctpTrader;
        public DispatcherTimer timerForCtpCangDan;
        public Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp> obrivexZhangHaoCangDanObForCtpListTmp;
        public ObrivexGridViewForZhangHaoCangDanObservableCollectionForCtp jqbGridViewFroZahngHaoCangDanObservColForCtp;
        public ObrivexGridViewForOrderObservableCollectionForCtp jqbGridViewForOrderObsForCtp;
        public ObrivexGridViewForTradeObservableCollectionForCtp jqbGridViewForTradeObsFroCtp;
        public ObrivexGridViewForAccountObservableCollectionForCtp jqbGridViewForAccountObsForCtp;

        // The resource table of the texts Window1.FuturesQuotePanel shows (kept hidden: JqbResourceManager).
        public System.Resources.ResourceManager jqbResourceMgr = new JqbResourceManager();

        // The indicator/model properties panel while it is open (Window1.ChartCanvasClosures opens it).
        public MoXing.ZhiBiaoMoXingShuXing jqbZhiBiaoMoXingShuXing;

        // Layout sizes and period lengths named by their values.
        public double jqbGridWidth600 = 600.0;
        public const int nSecondsPerHour = 60 * 60;
        public const int nSecondsPerWeek = 7 * nSecondsPerOneDay;

        // The message shown before a start-up exception's text.
        public string obrivexYunXingYiChang = "运行异常: ";

        // The quote list document, kept while it is closed so that 查看/行情报价表 can show it again.
        public AvalonDock.DocumentContent jqbHangqingbiaoSaveTmp;

        // The volume presets by product type and the default volume, read from their files at start (平台接口/预设量设置 edits them).
        public static Dictionary<string, VolYuSheClass> volYuSheObservableColQuanJu = VolSetSaveAndReadHelp.DesToDict();
        public static int volDefault = VolDefaultSaveAndReadHelp.Des();

        // The About box while it is open (帮助/程序版权).
        public Controls.About about;

        // The quote-tree label editor (add/rename a label) while it is open.
        public TreeViewLabel.LabelAddNewAndChange obrivexLabelAddNewAndChangDiaglo;

    }
}
