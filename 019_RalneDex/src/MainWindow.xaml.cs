/*
 * Keeps process-wide static state for the window and prepares and resets its Visifire charts. The
 * static fields (lists, dictionaries, flags, a lock object and a log file path) belong to the
 * type, not to one window, so every instance and any other code using MainWindow reads and writes
 * the same values. ObrivexMoXintTestChartInit fills three combo boxes and attaches their handlers.
 * Theme changes go to fifteen charts, axis-mode changes redraw through
 * ObrivexMoXintTestChartUpdata, and series-type changes set how one series renders.
 * ObrivexMoXingTestChartClear sets the balance axes around a starting balance and empties the data
 * series before new results are drawn.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;
using Visifire.Charts;
using System.IO.Compression;
using System.Windows.Shapes;
using System.Windows.Controls;
using ZendeVo;
using Microsoft.Win32;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        /// <summary>
        /// Shared equity history passed to ObrivexMoXintTestChartUpdata whenever the
        /// horizontal-axis mode changes, so the redraw uses whatever this list holds at that
        /// moment.
        /// </summary>
        static public List<SolbeTix.ObrivexHistory> obrivexQuanYiList = new List<SolbeTix.ObrivexHistory>();
        static public string muBiao = "";
        static public List<int> obrivexZhuLiLabelList = new List<int>();
        static public object lockObj = new object();
        static public string keyForYouHuaProjectAndDirPath = "";
        /// <summary>
        /// Generated once when the type is initialized, so it stays the same for the whole run of
        /// the process.
        /// </summary>
        static public string guid = Guid.NewGuid().ToString();
        /// <summary>
        /// Set to the current time when the type is initialized, not when a window opens.
        /// </summary>
        static DateTime dateTimeForLastJieGuo = DateTime.Now;
        static public Dictionary<int, SolbeTix.ObrivexReport> obrivexReportStuctsAllNewestDictionary = new Dictionary<int, SolbeTix.ObrivexReport>();
        static public Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> obrivexQihuoAllNewestDict = new Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo>();//主力合约
        static public Dictionary<string, SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass> obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi = new Dictionary<string, SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass>();
        static public Dictionary<string, SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass> obrivexZhiBiaoMoXingInfoDictForMoXingDiy = new Dictionary<string, SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass>();
        /// <summary>
        /// Static initializers run in textual order, so this must stay above fileNameForLog, which
        /// combines it with the log file name.
        /// </summary>
        public static string obrivexAppStartPath = System.AppDomain.CurrentDomain.BaseDirectory;
        public static bool clientIsCloundTiGongBool = false;

        public static List<string> logStringList = new List<string>();
        /// <summary>
        /// Gives the full log path, for example the application folder plus "obrivexApp.log".
        /// </summary>
        public static string fileNameForLog = System.IO.Path.Combine(obrivexAppStartPath, "obrivexApp.log");
        public static SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass obrivexZhiBiaoMoXingInfoForYouHua = new SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass();
        public static ObservableCollection<LogDataGridClass> obrivexLogDataGridObsCollection = new ObservableCollection<LogDataGridClass>();

        public static bool youHuaWorkingBool = false;
        public static bool yiChuanBool = false;
        public static Dictionary<string, string> macDataGridColDict = new Dictionary<string, string>(); //主界面mac地址服监测务器ip地址
        public static string macForLocalForNeiWangUse = "";
        /// <summary>
        /// TaskScheduler.Current is read once, when the type is initialized; outside a running task
        /// it returns TaskScheduler.Default.
        /// </summary>
        public static TaskScheduler UiScheduler = TaskScheduler.Current;
        static CancellationTokenSource tokenSource = new CancellationTokenSource();//用来更新起始日期
        public static ZendeVo.ObrivexFilesWatchersForDllsHelpForTestClient obrivexFilesWatcherForTest = new ZendeVo.ObrivexFilesWatchersForDllsHelpForTestClient();

        public static MenuItem miForShowWuXiaoJieGuo = new MenuItem();
        public static bool miForShowWuXiaoJieGuoBool = false;        
        /// <summary>
        /// Adds the fixed choices to the theme, axis-mode and series-type combo boxes and attaches
        /// their SelectionChanged handlers. It then sets the starting selections and adds sample
        /// points to the equity series. Any exception is shown in a message box and stops the rest
        /// of the setup.
        /// </summary>
        private void ObrivexMoXintTestChartInit()
        {
            try
            {
                comboBoxForTheme.Items.Add("Theme1");
                comboBoxForTheme.Items.Add("Theme2");
                comboBoxForTheme.Items.Add("Theme3");
                // Uses the selected text as the Visifire theme name, so each item must exactly
                // match a theme the library knows; an unknown name is caught and shown in a
                // message box.
                comboBoxForTheme.SelectionChanged += (e, i) =>
                {
                    try
                    {
                        chartForBalance1.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForBalance2.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForBalanceColumn.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForPoint.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForPointFenBu.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForPointFenBu2.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForYingKui.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForYingKuiFenBu.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForYingKuiFenBu2.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForMonthColumn.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForJiaoYiLiang.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForYingKuiDiy.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForJiaoYiLiangDiy.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForQuanYi.Theme = comboBoxForTheme.SelectedItem.ToString();
                        chartForPinZhong.Theme = comboBoxForTheme.SelectedItem.ToString();
                    }
                    catch (Exception ew)
                    {
                        MessageBox.Show(ew.ToString());
                    }
                };
                // Set after the handler is attached, so this fires SelectionChanged and applies
                // Theme3 to all fifteen charts at start-up.
                comboBoxForTheme.SelectedIndex = 2;//默认theme3

                comboBoxForShiDuan.Items.Add("横坐标按照时间");
                comboBoxForShiDuan.Items.Add("横坐标按照价格刻度均匀");
                comboBoxForShiDuan.Items.Add("横坐标按照交易实际日刻度均匀，但是交易次数多的时候刻度拥挤");
                comboBoxForShiDuan.Items.Add("画坐标指示线的时候经过相同价格的点");
                // This default is set before the handler is attached, so start-up does not redraw
                // the charts. Only later user changes call ObrivexMoXintTestChartUpdata.
                comboBoxForShiDuan.SelectedIndex = 1;//默认按照价格刻度
                comboBoxForShiDuan.SelectionChanged += (e, i) =>
                {
                    try
                    {                      
                        // The last argument is true only while the save-report button shows this
                        // exact caption; ToList passes a snapshot of the detail collection rather
                        // than the live collection.
                        if (this.buttonForSaveReport.Content.ToString() == "恢复显示")
                        {
                            this.ObrivexMoXintTestChartUpdata(jqbOrderMinXiDataGridObsCollection.ToList(), obrivexQuanYiList, true);
                        }
                        else
                        {
                            this.ObrivexMoXintTestChartUpdata(jqbOrderMinXiDataGridObsCollection.ToList(), obrivexQuanYiList, false);
                        }
                        
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.ToString());
                    }
                };

                comboBoxForSeriType.Items.Add("线型");
                comboBoxForSeriType.Items.Add("柱状");
                comboBoxForSeriType.Items.Add("面积");
                comboBoxForSeriType.Items.Add("流线");
                comboBoxForSeriType.SelectionChanged += (e, i) =>
                {
                    try
                    {
                        // Column is the fallback, so any text not matched by a case below still
                        // gives a valid RenderAs.
                        RenderAs ras = RenderAs.Column;
                        switch (comboBoxForSeriType.SelectedItem.ToString())
                        {
                            case "线型":
                                ras = RenderAs.Line;
                                break;
                            case "柱状":
                                ras = RenderAs.Column;
                                break;
                            case "面积":
                                ras = RenderAs.Area;
                                break;
                            case "流线":
                                ras = RenderAs.Spline;
                                break;
                            default:
                                ras = RenderAs.Column;
                                break;
                        }
                        // Only the custom profit series changes; all other series keep their
                        // render type.
                        this.dataSerForYingKuiDiy.RenderAs = ras;
                    }
                    catch (Exception er)
                    {
                        MessageBox.Show(er.ToString());
                    }
                };
                // Set after the handler is attached, so at start-up the handler runs and the
                // custom profit series renders as a line.
                comboBoxForSeriType.SelectedIndex = 0;

                Random rd = new Random();
                // This adds ten random sample points to the equity series.
                // ObrivexMoXingTestChartClear removes them before a run.
                for (int i = 0; i < 10; i++)//只是测试，正常的话应该根据流水表的交易来设置值
                {
                    DataPoint dataPoint = new DataPoint();
                    // Random.Next excludes its upper bound, so each of the four Y values falls
                    // between 99900 and 100099.
                    dataPoint.YValues = new double[] { 100000 + rd.Next(-100, 100), 100000 + rd.Next(-100, 100), 100000 + rd.Next(-100, 100), 100000 + rd.Next(-100, 100) };//current open close high low 
                    this.dataSerForQuanYi.DataPoints.Add(dataPoint);
                }

            }
            catch (Exception er)
            {
                MessageBox.Show(er.ToString());
            }
        }

        /// <summary>
        /// Prepares the charts for a new run. It sets a margin from the starting balance and
        /// applies that range to the first balance axis, then copies the same range to the other
        /// three balance axes. It also empties sixteen data series. Errors are shown in a message
        /// box and not passed on.
        /// </summary>
        private void ObrivexMoXingTestChartClear(float balanceStart)
        {
            try
            {
                if (balanceStart > 0)
                {
                    // The cast binds before the division, so this is integer division. For example
                    // 1000000 gives 100, and the axis becomes 999900 to 1000100. For zero or a
                    // negative balance, axisAddMin keeps its earlier value.
                    axisAddMin = (int)balanceStart / 10000;
                }//防止axis 转换的时候出错
                // Resets the balance chart index to 1 and replaces the price list with a new empty
                // one, so the points of the previous run are not carried into the next one.
                indexOfBalanceChart = 1;
                balancePriceList = new List<float>();

                this.dataSerForBalance1.DataPoints.Clear();
                this.dataSerForBalance2.DataPoints.Clear();
                this.dataSerForBalanceColumn.DataPoints.Clear();
                this.dataSerForBalanceReportView.DataPoints.Clear();

                // The subtraction is done in float and then cast to int, so a fractional starting
                // balance is truncated toward zero.
                this.axesyForBanlance1.SetValue(Axis.MinimumProperty, (int)(balanceStart - axisAddMin));
                this.axesyForBanlance1.SetValue(Axis.MaximumProperty, (int)(balanceStart + axisAddMin));
                // Reads the first axis after it has been set, so these copies must come after the
                // two lines above or they would copy the old range.
                this.axesyForBanlance2.SetValue(Axis.MinimumProperty, this.axesyForBanlance1.Minimum);
                this.axesyForBanlance2.SetValue(Axis.MaximumProperty, this.axesyForBanlance1.Maximum);
                this.axesyForBanlanceColumn.SetValue(Axis.MinimumProperty, this.axesyForBanlance1.Minimum);
                this.axesyForBanlanceColumn.SetValue(Axis.MaximumProperty, this.axesyForBanlance1.Maximum);
                this.axesyForBanlanceReportView.SetValue(Axis.MinimumProperty, this.axesyForBanlance1.Minimum);
                this.axesyForBanlanceReportView.SetValue(Axis.MaximumProperty, this.axesyForBanlance1.Maximum);

                // Clears the point, profit, monthly, volume, equity, variety and distribution
                // series, so the next drawing starts from empty series.
                this.dataSerForPoint.DataPoints.Clear();
                this.dataSerForYingKui.DataPoints.Clear();
                this.dataSerForMonthColumn.DataPoints.Clear();
                this.dataSerForJiaoYiLiang.DataPoints.Clear();
                this.dataSerForYingKuiDiy.DataPoints.Clear();
                this.dataSerForJiaoYiLiangDiy.DataPoints.Clear();
                this.dataSerForQuanYi.DataPoints.Clear();
                this.dataSerForPinZhong.DataPoints.Clear();
                this.dataSerForPointFenBu.DataPoints.Clear();
                this.dataSerForPointFenBu2.DataPoints.Clear();
                this.dataSerForYingKuiFenBu.DataPoints.Clear();
                this.dataSerForYingKuiFenBu2.DataPoints.Clear();
            }
            catch (Exception er)
            {
                // If one step throws, the series cleared before it stay cleared, and the rest of
                // the series keep their data.
                MessageBox.Show(er.ToString());
            }
        }
    }
}
