/*
 * Holds the main window's shared static state and a few helper methods. That state covers caches
 * of plug-in proxies and AppDomains, chart brushes and scale thresholds, tree-view collections,
 * market session times and trading account data. Trading-model DLLs come in through
 * jqbFilesWatcherForTrade. JqbFileWatchersInit sets the watcher up, subscribes to its change event
 * and does a first load. Each later change runs jqbFilesWatcher_ChangeEvent, which unloads every
 * AppDomain and drops the proxies before loading again, so stale domains and proxies are gone
 * before new ones are added. Other methods redraw every docked document on the UI thread, refresh
 * status-bar prices on a two-second timer and resolve a display name from an instrument label.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using ZendeVo;
using SolbeTix;
using ObservableClass;
using System.Collections.ObjectModel;
using System.IO;
using AvalonDock;
using System.Windows.Threading;
using System.Windows.Markup;
using Microsoft.Win32;
using System.Xml.Linq;
using SelvoLin;
using System.Windows.Interop;
using MyLovePingZhongClass;
using CTPInterop;
using LorvaRia;
using ClientMethodClass;
using GalleRix;
namespace LordaZa
{       
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : CustomWindow,
                            PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
                            Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,Service3ForQiHuo.IMySubscriptionService3Callback
        ,IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 公用属性
        
        /// <summary>
        /// Redraws the canvas of every document in jqbDockManager, passing each document's Name to
        /// ObrivexReDrawCanvas. Dispatcher.Invoke is synchronous, so a caller on a worker thread
        /// blocks until the UI thread has been idle long enough to run the loop at SystemIdle
        /// priority. When called on the UI thread itself, the delegate runs directly.
        /// </summary>
        public void JqbReDrawCanvasAllDispatcher()
        {
            // This outer catch only logs failures of the Invoke call itself, such as a dispatcher
            // that has shut down. Errors raised inside the loop are handled by the inner catch.
            try
            {
                this.Dispatcher.Invoke(DispatcherPriority.SystemIdle, new Action(() =>
                {
                    // A single try wraps the whole loop, so an exception from one document's
                    // redraw ends the loop. Documents after it are not redrawn in this call, and
                    // the error is only logged.
                    try
                    {
                        foreach (var item in this.jqbDockManager.Documents)
                        {
                            // The document's Name is the only key handed to the redraw method, so
                            // each document's Name must match the name under which its canvas is
                            // known.
                            string name = item.Name;
                            this.ObrivexReDrawCanvas(name);
                        }
                    }
                    catch (Exception errs)
                    {
                        // Errors are logged rather than rethrown, so the blocked caller of Invoke
                        // returns normally even if a redraw failed.
                        CJqbErrorLog.SaveErrorLog(errs.ToString());
                    }
                }));

            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }
        /// <summary>
        /// 交易模型dll文件的监视器
        /// </summary>
        public static ObrivexFilesWatchersForDllsHelpForTrade jqbFilesWatcherForTrade = new ObrivexFilesWatchersForDllsHelpForTrade();
        /// <summary>
        /// 用于增加外拍合约时,判断K线图是否显示数据
        /// </summary>
        public static Dictionary<string, bool> jqbPanKouShiDangBoolDictForWaiPan =
            new Dictionary<string, bool>();
        /// <summary>
        /// 用于存储报盘价格小数点是3位数的合约,如上证的一黑板价格
        /// </summary>
        public static Dictionary<int, bool> jqbReportPriceXiaoShu3WeiBoolDict =
                        new Dictionary<int, bool>();
        /// <summary>
        /// 分钟15的价格数据,主要是用于判断数据是否合约与否
        /// </summary>
        public static Dictionary<string, ObrivexFenZhongDateCreateHelpClass> jqbHistoryMinute15PriceTmpDictHelp =
                        new Dictionary<string, ObrivexFenZhongDateCreateHelpClass>();
        /// <summary>
        /// 获得一个某个结构体总共占了的字节长
        /// </summary>
        public static int sizeOfJqbHistory = System.Runtime.InteropServices.Marshal.SizeOf(typeof(ObrivexHistory));
        /// <summary>
        /// 读取最多10天的分钟数据
        /// </summary>
        public static int countOfMinuteOneLoad = 600; 
        /// <summary>
        /// 读取最多10天的日K线的数据
        /// </summary>
        public static int countOfDayOneLoad = 600;

        /// <summary>
        /// 分钟数据图,最多只装90天的，默认一天是82个分钟数据时间段
        /// </summary>
        public static int dayForMinuteOneMax = 90;
        /// <summary>
        /// 装的是最远的允许的合法数据
        /// </summary>
        public static DateTime timeOfMinuteOneMaxStart = DateTime.Today.Add(-new TimeSpan(dayForMinuteOneMax, 0, 0, 0));
        /// <summary>
        /// 日K线的数据图,最多只装5000个长度的的数据
        /// </summary>
        public static int dayForDayOneMax = 5000;
        /// <summary>
        /// 装的是最远的允许的合法数据
        /// </summary>
        public static DateTime timeOfDayOneMaxStart = DateTime.Today.Add(-new TimeSpan(dayForDayOneMax, 0, 0, 0));
        #region K线图的本地通讯缓存全局定义
        /// <summary>
        /// //这里用于存储K线图的时间横坐标的总共显示的单元的个数可以用于调整时间坐标轴显示的数据单元个数。
        /// </summary>
        public static int countForDanYuanNum = 60;
        /// <summary>
        /// //这里用于存储K线图的时间横坐标的一个单元容许相差的X轴像素个数的特定数据。
        /// </summary>
        public static int kShowDanYUanNumLiuYu = 3;


        #endregion

        /// <summary>
        /// 用于最后一次改变参数的时间判断
        /// </summary>
        public static DateTime dateTimeForLastChanged = new DateTime(2000, 1, 1);
        /// <summary>
        /// 用于客户端启动最后的时间判断
        /// </summary>
        public static DateTime dateTimeForClientStart = DateTime.Now;
        /// <summary>
        /// 用于最后一个时间有效判断
        /// </summary>
        public static DateTime dateTime1520 = DateTime.Today.AddHours(15).AddMinutes(20);
        /// <summary>
        /// 客户端与服务端通讯的本地的反射对象的缓存字典数据对象。
        /// </summary>
        public static Dictionary<string, Dictionary<int, DllRunHighHelp>> jqbProxyObjectDict = 
                new Dictionary<string, Dictionary<int, DllRunHighHelp>>();
        /// <summary>
        /// 用于储存不同的客户端的不同的应用域的实体的缓存字典。
        /// </summary>
        public static Dictionary<string, Dictionary<int, System.AppDomain>> jqbAppDomainDict = new Dictionary<string, Dictionary<int, System.AppDomain>>();
        /// <summary>
        /// 用于储存交易模型的类的名字和"MoXing"的结尾字母组成的字典。
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> jqbJiaoYiMoXingNameAndClassNameDict = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// 用于储存交易模型的类的名字和其他相关的类型的description相关的字典。
        /// </summary>
        public static Dictionary<string, List<int>> jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict = new Dictionary<string, List<int>>();
        /// <summary>
        /// "交易MoXing"的"JiaoYiMoXinProtoConnect"用于后期的反编译。
        /// </summary>
        private static string KeyFuOne = "JiaoYiMoXinProtoConnect";
        /// <summary>
        /// jqbJiaoYiMoXingNameObservableCollcetion:"jqb交易模型的字符型数组集合"
        /// </summary>
        public static JqbJiaoYiMoXingNameObservableCollection jqbJiaoYiMoXingNameObservableCollcetion = new JqbJiaoYiMoXingNameObservableCollection();
        /// <summary>
        /// jqbXiangGuanXingRichTextString:"jqb相关性富文本字符串"
        /// </summary>
        public static string jqbXiangGuanXingRichTextString = "";
        /// <summary>
        /// brineDorLeiXing:"jqbDll类型"
        /// </summary>
        public static string brineDorLeiXing = "JiaoYiMoXing";

        /// <summary>
        /// BrineDorPath:"jqbDll路径"
        /// </summary>
        public static string brineDorPahtAndFullName = "";
        /// <summary>
        /// BrineDorNamespaceName:"jqbDll命名空间名字"
        /// </summary>
        public static string brineDorNamespaceName = "";
        /// <summary>
        /// BrineDorClassName:"jqbDll类名字"
        /// </summary>
        public static string brineDorClassName = "";
        /// <summary>
        /// BrineDorMethodName
        /// </summary>
        public static string brineDorMethodName = "";
        /// <summary>
        /// "jqb焦点的区间"
        /// </summary>
        public static int jqbFocusIndexOfQuJian = 0;
        /// <summary>
        /// "jqb上个鼠标离开的引用"
        /// </summary>
        public static string jqblabelForTuXingMouseLeave = "";
        /// <summary>
        /// 记住了鼠标进入的最近的区间索引的变量数据
        /// </summary>
        public static int jqbFocusIndexOfQuJianForMouseEnter = 0;
        #region 图形的Brash画笔定义
        /// <summary>
        /// 这里定义图形用的画笔
        /// </summary>
        public static PlaceholderClass selvoLinHelpForZhuTu = new PlaceholderClass();
        /// <summary>
        /// Main-chart indicators use selvoLinHelpForZhuTu, and sub-chart indicators use this
        /// separate instance.
        /// </summary>
        public static PlaceholderClass selvoLinHelpForFuTu = new PlaceholderClass();
        /// <summary>
        /// 指标的模型的信息类的字典格式,这里面的Key:ZbName的取值格式如下:"图形类型"+"_"+"图片名字"+"id链接id"
        /// 图形类型:Diy,MoXingNeiZhi,MoXing,ZhiBiaoNeiZhiZhutu,ZhiBiaoNeiZhiFutu
        /// 本文档的key:Diy_ZiHeChengGuPiao(我的最爱股票)id1
        /// 现在是只针对指标和模型的数量数据采用固定机制,采取不变数据的反射方法
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy =
                        new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
        /// <summary>
        /// Has the same three-level shape as jqbZhiBiaoMoXingInfoDictForZhiBiaoDiy but holds the
        /// MoXingNeiZhi graphic type. There is one dictionary for each graphic type named in that
        /// comment.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingNeiZhi =
                                new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
        /// <summary>
        /// Holds the MoXing graphic type, with the same nested key layout as the other info
        /// dictionaries.
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForMoXingDiy =
                        new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
        /// <summary>
        /// Holds built-in main-chart indicators (ZhiBiaoNeiZhiZhutu).
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiZhuTu =
                                        new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
        /// <summary>
        /// Holds built-in sub-chart indicators (ZhiBiaoNeiZhiFutu).
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>> jqbZhiBiaoMoXingInfoDictForZhiBiaoNeiZhiFuTu =
            new Dictionary<string, Dictionary<string, Dictionary<int, ObrivexZhiBiaoMoXingInfoClass>>>();
        #region 主副图巨无霸变量定义
        /// <summary>
        /// These brushes are read once, when the class is first initialised, so App.Current must
        /// already exist by then. TryFindResource returns null for a missing key, and that null
        /// passes through the cast. A resource of a different type instead makes the cast throw
        /// inside the static initializer. Static initializers run in textual order, which is why
        /// jqbBrushForGreenDiy below receives the same reference as JqbBrushForDown.
        /// </summary>
        public static Brush JqbBrushForDown = (Brush)App.Current.TryFindResource("BrushDown");
        /// <summary>
        /// This cast is to DrawingBrush, so the BrushPing resource has to be a DrawingBrush or be
        /// missing. BrushDown only needs to be some kind of Brush.
        /// </summary>
        public static DrawingBrush JqbBrushForPing = (DrawingBrush)App.Current.TryFindResource("BrushPing");
        /// <summary>
        /// Like BrushPing, BrushUp is cast to DrawingBrush and has to be one when the resource is
        /// present.
        /// </summary>
        public static DrawingBrush JqbBrushForUp = (DrawingBrush)App.Current.TryFindResource("BrushUp");
        /// <summary>
        /// 用于绘制贯穿的绿色线条的画刷
        /// </summary>
        public static Brush jqbBrushForGreenDiy = JqbBrushForDown;
        /// <summary>
        /// 用于画圈的图形幅度的最小值比例幅度值,针对分时
        /// </summary>
        public static float jqbTuXingBiLiMinForFenShi = 0.005f;
        /// <summary>
        /// 用于画圈的图形幅度的最小值比例幅度值,针对周期
        /// </summary>
        public static float jqbTuXingBiLiMinForZhouQi = 0.002f;
        /// <summary>
        /// 用于画圈的图形幅度的最小值比例幅度值,针对分时现金
        /// </summary>
        public static float jqbTuXingBiLiMinForFenShiCash = 0.002f;
        /// <summary>
        /// 用于k线显示单元中开盘价最小实线高度和总的线段的百分比幅度。
        /// </summary>
        public static float jqbKDanYuanJianGeBiLi = 0.618f;
        #endregion
        #endregion
        /// <summary>
        /// 记住本次客户端启动的绝对路径
        /// </summary>
        public static string jqbAppStartPath = System.IO.Path.GetDirectoryName(
            System.Reflection.Assembly.GetEntryAssembly().Location);
        /// <summary>
        /// 用于tree形目录的分类的数据的缓存集合
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForCash = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 用于存储指数树形分类的数据的一个例子
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForIndex = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 用于存储期货的树形目录行文相关的数据
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForFut = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 用于存储期权的树形分类的数据的一个例子
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForOpt = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 用于存储500强数据的查看的数目咧.
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColFor500Qiang = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 用于储存港股分类数据的例子
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForGangGu = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 用于储存全球中国概念的分类数据的集合
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForChinaInGlobe = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// //用于储存港股中国概念相关的分类的数据的集合
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForChinaInGang = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 这里用于保存自定义相关的数据的集合,这里的数据集合直接用于树形分类来使用的。
        /// </summary>
        public static TreeViewLabelAndNameObservableColl jqbTreeViewObserColForDiy = new TreeViewLabelAndNameObservableColl();
        /// <summary>
        /// 这里保存交易所的分类为正常代码时候的数据的缓存结构。
        /// </summary>
        public static Dictionary<string, List<Dictionary<string, List<int>>>> jqbBanKuaiFenleiDictOfDictClient =
             new Dictionary<string, List<Dictionary<string, List<int>>>>();
        /// <summary>
        /// 上证相关的商品分类的数据
        /// </summary>
        public static Dictionary<string, bool> jqbBanKuaiFenLeiSjsDaiMaFenLei =
            new Dictionary<string, bool>();
        /// <summary>
        /// 深证相关的商品分类的数据
        /// </summary>
        public static Dictionary<string, bool> jqbBanKuaiFenLeiSZDaiMaFenLei =
                    new Dictionary<string, bool>();
        #region 此处用来定义自选票种相关的数据
        /// <summary>
        /// 这里用于保存用户的登录时间的相关的数据
        /// </summary>
        public static DateTime dateTimeStart = DateTime.Now;
        /// <summary>
        /// 这里用来保存已经参与系统运行的期货的数组
        /// </summary>
        public static List<string> jqbWaiPanPinZhongRealDataSubedList = new List<string>();
        /// <summary>
        /// 这里用来保存外盘相关的图行实时切换交易所的数据的。
        /// </summary>
        public static Dictionary<string, bool> jqbWaiPanTuXingShiQuJiaoYiSuo =
                    new Dictionary<string, bool>();
        #endregion

        #region 此处定义qhan收报机相关的数据
        /// <summary>
        /// 定义的前置连接网址,目前交易准备使用2个相关的数据,从现在开始定义在地上变量
        /// 使用的时候请自行赋值
        /// </summary>
        public static string[] frontAddrForTrade1 = new string[] { "tcp://203.0.113.10:31205" };
        /// <summary>
        /// These are the broker id, user name and password for the first account. They start empty,
        /// and nothing shown here assigns them.
        /// </summary>
        public static string jqbBrokeIdForData1 = "";
        public static string jqbUserNameForCtpData1 = "";
        public static string jqbPasswordForCtpData1 = "";
        /// <summary>
        /// 账号记住密码的对象状态
        /// </summary>
        public static bool jqbUserNameSaveCorCtpSaveBool1 = true;
        /// <summary>
        /// 账号记住密码的状态
        /// </summary>
        public static bool jqbPasswordForCtpSaveBool1 = true;
        /// <summary>
        /// This is the second connection set, with the same fields and defaults as the first,
        /// keeping both sets ready for separate use.
        /// </summary>
        public static string[] frontAddrForTrade2 = new string[] { "tcp://203.0.113.10:31205" };
        public static string jqbBrokeIdForData2 = "";
        public static string jqbUserNameForCtpData2 = "";
        public static string jqbPasswordForCtpData2 = "";
        /// <summary>
        /// These save flags default to true for the second account, the same as for the first.
        /// </summary>
        public static bool jqbUserNameSaveCorCtpSaveBool2 = true;
        public static bool jqbPasswordForCtpSaveBool2 = true;
        #endregion
        #region 此处定义外海市场管理的时间数据结构
        /// <summary>
        /// 外海市场管理清盘的时间
        /// </summary>
        public static DateTime jqbDateTimeStartFor0850 = DateTime.Today.AddHours(17 + 40 / 60.0);
        /// <summary>
        /// 外海市场最近的验证
        /// </summary>
        public static DateTime jqbDateTimeStartFor0855 = DateTime.Today.AddHours(17 + 45 / 60.0);
        /// <summary>
        /// 国内市场开盘弹窗等候验证的开始
        /// </summary>
        public static DateTime jqbDateTimeStartForQihuo0859 = DateTime.Today.AddHours(8 + 59 / 60.0);
        /// <summary>
        /// 国内市场收盘头寸的最近的验证
        /// </summary>
        public static DateTime jqbDateTimeEndForQihuo1516 = DateTime.Today.AddHours(15 + 16 / 60.0);
        /// <summary>
        /// 国内市场上午收盘后的数据的管理事件开始
        /// </summary>
        public static DateTime jqbDateTimeAmEndForQihuo1131 = DateTime.Today.AddHours(11 + 31 / 60.0);
        /// <summary>
        /// 国内市场下午开盘管理
        /// </summary>
        public static DateTime jqbDateTimePmStartForQihuo1259 = DateTime.Today.AddHours(12 + 59 / 60.0);
        /// <summary>
        /// 10 + 15 / 60.0 = 10.25 hours, which gives 10:15 today. Like the other session times, it
        /// is fixed relative to DateTime.Today at class initialisation, so after midnight it still
        /// points to the previous date.
        /// </summary>
        public static DateTime jqbDateTimeAmXiuPanStart1015 = DateTime.Today.AddHours(10 + 15 / 60.0);
        /// <summary>
        /// 10 + 30 / 60.0 = 10.5 hours, giving 10:30 of the initialisation day.
        /// </summary>
        public static DateTime jqbDataTimeAmXiuPanEnd1030 = DateTime.Today.AddHours(10 + 30 / 60.0);
        /// <summary>
        /// This gives 15:00 of the initialisation day. It is four minutes before the 15:16 value
        /// above it.
        /// </summary>
        public static DateTime jqbDateTimePmEnd1500 = DateTime.Today.AddHours(15);
        /// <summary>
        /// 用于判断每日调价的相关的数据判断秒计
        /// </summary>
        public static int jqbTimeTiaoJiaoSeconds = -10;
        #endregion
        /// <summary>
        /// 这里用于判断CTP市场行情API是否订阅的一个状态
        /// </summary>
        public static bool jqbCtpMarketDataSubedBool = false;

        #region
        #endregion
        #region

        /// <summary>
        /// 用于存储自定义专家界面生成的数据的文件柜子变量
        /// </summary>
        public static string directoryForPeiZhiFile = "用户配置相关文件";
        /// <summary>
        /// 用于存储客户端行情通道存储的文件的变量
        /// </summary>
        public static string directoryForHangQingFile = "历史的本地行情文件";
        /// <summary>
        /// 用于存储客户端的dll额外的高级配置相关的数据信息
        /// </summary>
        public static string directoryForDllGaoJiPeiZhi = "Dll额外数据配置相关文件";
        #endregion
        #endregion
        #region CTP报盘Ctp交易相关的数据
        /// <summary>
        /// 定义成1:买清1,买清2，2:买平1,买平2，101:卖清1,卖清2，102:卖平1,卖平2
        /// </summary>
        public static int jqbCtpPriceBuySellClicked = 0;
        /// <summary>
        /// 这里的数据是ctp数据获得的历史数据,获得在服务端获得的K线数据.
        /// </summary>
        public static Dictionary<int, Dictionary<uint, ObrivexHistory>> jqbHistoryIbRecDictTmp =
                    new Dictionary<int, Dictionary<uint, ObrivexHistory>>();
        #endregion
        #region CTP报盘\CTP交易方面的数据
        /// <summary>
        /// 鼠标在主副图的图形窗口相关的数据
        /// </summary>
        public static double jqbMouseX = 0;
        /// <summary>
        /// The vertical partner of jqbMouseX, storing the mouse position over the chart windows.
        /// </summary>
        public static double jqbMouseY = 0;
        /// <summary>
        /// jqb账号:"经纪公司代码"
        /// </summary>
        public static string jqbBrokeId = jqbAppStartPath + @"\用户配置相关文件\帐户Setup（CTP）.xml";
        /// <summary>
        /// "jqb用户号"
        /// </summary>
        public static string jqbUserId = "用户1";
        /// <summary>
        /// "jqb密码"
        /// </summary>
        public static string jqbPassword = "888888";
        /// <summary>
        /// "jqb期货交易连接布尔值"
        /// </summary>

        public static bool jqbCtpTradeLinkBool = false;
        /// <summary>
        /// "jqb交易连接手动布尔值"
        /// </summary>
        public static bool jqbCtpTradeLinkShouDongBool = false;
        /// <summary>
        /// "jqb订单回报"
        /// </summary>
        public static Dictionary<string, SolbeTix.CThostFtdcOrderField> jqbOrderForCtpDict =
            new Dictionary<string,CThostFtdcOrderField>();
        /// <summary>
        /// "jqb成交"
        /// </summary>
        public static Dictionary<string, SolbeTix.CThostFtdcTradeField> jqbTradeForCtpDict = new
            Dictionary<string,CThostFtdcTradeField>();
        /// <summary>
        /// "jqb账户信息"
        /// </summary>
        public static SolbeTix.CThostFtdcTradingAccountField jqbCtpAccount = new SolbeTix.CThostFtdcTradingAccountField();
        /// <summary>
        /// "ctp通道记忆器"
        /// </summary>
        public static JqbCtpOrderSetClass jqbCtpOrderSetClass = new JqbCtpOrderSetClass();
        #endregion

        /// <summary>
        /// 每2秒刷新一次状态栏上的价格
        /// </summary>
        private void StatusForPriceChange()
        {
            // A DispatcherTimer raises Tick on the dispatcher of the thread that created it, so
            // this has to run on the UI thread for UpdateStatusBarPrices to touch controls. Each
            // call starts another independent timer, so calling it twice doubles the refreshes.
            try
            {
                // The state object bundles the owner window, the timer and a running index. The
                // Tick handler is bound to that instance, so the state lives as long as the
                // running timer references it.
                PriceChangeState state = new PriceChangeState();
                state.Owner = this;
                state.timer = new DispatcherTimer();
                state.timer.Interval = new TimeSpan(0, 0, 2);
                // The index starts at 0 on each new timer. Its stepping is done by
                // UpdateStatusBarPrices.
                state.index = 0;
                state.timer.Tick += new EventHandler(state.UpdateStatusBarPrices);
                state.timer.Start();
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }
        /// <summary>
        /// 根据合约的label获得所有品种的名字
        /// </summary>
        internal static string JqbGetNameFromLabelForAllPinZhong(int label)
        {
            // Picks the name source by instrument kind. A stock label is formatted from its code.
            // A futures label gets its futures name. Any other label is looked up in
            // jqbReportStuctsAllNewestDictionary. A label found in none of these returns an empty
            // string.
            try
            {
                // The stock test comes first, so a label that would pass both the stock and the
                // futures tests is named as a stock.
                if (!JqbIsLabelForGuPiao(label))
                {
                    if (JqbIsLabelForQiHuo(label))
                    {
                        return JqbGetQiHuoNameFromLabel(label);
                    }
                    // ContainsKey is checked before indexing, so an unknown label yields "" rather
                    // than a KeyNotFoundException.
                    if (jqbReportStuctsAllNewestDictionary.ContainsKey(label))
                    {
                        return jqbReportStuctsAllNewestDictionary[label].mszName;
                    }
                    return "";
                }
                return JqbFormatNameFromLabel(label, JqbGetCodeFromLabel(label));
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
                // An exception also gives "", so callers cannot tell a lookup failure from a label
                // that has no name.
                return "";
            }
        }
        public static void Send(string excString)
        {
        }
        /// <summary>
        /// 初始化交易模型dll文件的监视器
        /// </summary>
        private void JqbFileWatchersInit()
        {
            // The order matters here. The watcher is initialised first, then the change handler is
            // attached, then the folders' current DLLs are loaded and the model names refreshed.
            try
            {
                // This runs before any load because JqbGetDllBytesDict reads DLL bytes through
                // this same static watcher instance.
                jqbFilesWatcherForTrade.FileWatchersInitAndDllBytesLoad();
                // Each call adds one more handler, so calling this method again would run the
                // reload handler several times per change.
                jqbFilesWatcherForTrade.ChangeEvent += new ObrivexFilesWatchersForDllsHelpForTrade.ChangeEventHandler(jqbFilesWatcher_ChangeEvent);
                // The plug-ins already in the folders are listed at once; later changes come through the event.
                this.JqbLoadJiaoYiMoXingDlls();
                this.JqbUpdateJiaoYiMoXingNames();
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }
        /// <summary>
        /// Reacts to any change in the watched DLL folders by rebuilding everything. Every
        /// AppDomain is unloaded and all proxies are dropped first. Only then are the plug-ins
        /// loaded again and the name list refreshed, so no proxy from a previous load survives into
        /// the new set.
        /// </summary>
        private void jqbFilesWatcher_ChangeEvent(object sender, EventArgs e)
        {
            try
            {
                // Unloading comes first. Otherwise the reload would add new domains and proxies
                // next to the old ones still held in the static dictionaries.
                JqbAppDomainAllUnload();
                this.JqbLoadJiaoYiMoXingDlls();
                this.JqbUpdateJiaoYiMoXingNames();
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }
        /// <summary>
        /// 获得目录下的dll文件的字节数据
        /// </summary>
        public static Dictionary<string, byte[]> JqbGetDllBytesDict(string directory)
        {
            // Returns whatever ObrivexGetDllBytesDict builds for the directory from the shared
            // watcher, or null after logging an error. Callers therefore need a null check before
            // using the result.
            try
            {
                return ObrivexGetDllBytesDictFromFileWatcher.ObrivexGetDllBytesDict(directory, jqbFilesWatcherForTrade);
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
                return null;
            }
        }
        /// <summary>
        /// AppDomain.Unload throws for a null domain or for one that cannot be unloaded. Catching
        /// and logging here means one failing domain does not stop JqbAppDomainAllUnload from
        /// unloading the rest.
        /// </summary>
        public static void AppDomainUnLoad(System.AppDomain appdomain)
        {
            try
            {
                System.AppDomain.Unload(appdomain);
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }
        /// <summary>
        /// 卸载所有的应用域,并清除对应的通讯对象
        /// </summary>
        public static void JqbAppDomainAllUnload()
        {
            // For each key in jqbAppDomainDict, this unloads all AppDomains under that key and
            // removes jqbProxyObjectDict's entry with the same key. Only jqbProxyObjectDict is
            // modified inside the loop, so enumerating jqbAppDomainDict stays valid.
            try
            {
                foreach (KeyValuePair<string, Dictionary<int, System.AppDomain>> item in jqbAppDomainDict)
                {
                    Dictionary<int, System.AppDomain> domains = item.Value;
                    foreach (KeyValuePair<int, System.AppDomain> domain in domains)
                    {
                        AppDomainUnLoad(domain.Value);
                    }
                    if (jqbProxyObjectDict.ContainsKey(item.Key))
                    {
                        jqbProxyObjectDict.Remove(item.Key);
                    }
                }
                // Both dictionaries are replaced with empty ones rather than cleared. This also
                // drops proxy entries whose key had no AppDomain entry. Code holding a reference
                // to the old dictionary objects keeps seeing the old contents.
                jqbAppDomainDict = new Dictionary<string, Dictionary<int, System.AppDomain>>();
                jqbProxyObjectDict = new Dictionary<string, Dictionary<int, DllRunHighHelp>>();
            }
            catch (Exception err)
            {
                // An exception escaping the loop skips the reset above, leaving both dictionaries
                // as they were partway through.
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }
    }
}
