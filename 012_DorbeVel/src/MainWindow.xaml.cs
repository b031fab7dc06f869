/*
 * Handles the main window of a quote and history import tool, with its shared state held mostly in
 * static collections and dictionaries that other classes also read. The constructor runs the setup
 * steps in a fixed order and wires the period combo box last. The import button reads the chosen
 * file on a background task and appends the rows to obrivexHistoryForImportList under a lock. The
 * apply button merges that list into the chart data on another task, then rebuilds the grid on the
 * UI thread through one of two paths, chosen by the status label. The Dispatcher helpers post log,
 * status and grid updates to the UI thread; the grid methods add rows with a cap of 2000 in "Day"
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using SolbeTix;
using System.Collections.ObjectModel;
using Microsoft.Win32;
using Visifire.Charts;
using System.ServiceModel;
using ObrivexQiHuoClass;
using DorbeVel.Service7ForDataCenterQiHuo;
using ClientMethodClass;
using System.Threading.Tasks;

namespace DorbeVel
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// ui线程调度器
        /// </summary>
        public static TaskScheduler ui = TaskScheduler.FromCurrentSynchronizationContext();

        /// <summary>
        /// Log entries for the window, newest first, because ObrivexLogInsert inserts at index 0.
        /// Only the UI thread changes it.
        /// </summary>
        public static ObservableCollection<LogDataGridClass> obrivexLogDataGridObsCollection
            = new ObservableCollection<LogDataGridClass>();
        /// <summary>
        /// The collection behind dataGridForData, bound once in ObrivexDataGridInit. Import and
        /// apply clear it, and the ObrivexDataGridShow overloads append to it.
        /// </summary>
        public static ObservableCollection<JqbDataGrid> obrivexDataGridObsCollection
            = new ObservableCollection<JqbDataGrid>();

        /// <summary>
        /// 柱状图高亮显示
        /// </summary>
        public static List<int> obrivexZhuLiLabelList = new List<int>();

        /// <summary>
        /// 商品标识和二次统计商品标识铸力商品对找表. 
        /// 字典键为商品标识, 值为二次统计商品标识和报价币种标识组成的字典
        /// </summary>
        public static Dictionary<int, Dictionary<uint, uint>> obrivexZhuLiDuiZhaoBiaoDictDict
            = new Dictionary<int, Dictionary<uint, uint>>();

        internal const string obrivexVerForClient = "2.5.8.0";  //程序版本号
        public const float obrivexYunXuWuCha = 0.0001f;  //允许误差
        public static string obrivexAppStartPath = AppDomain.CurrentDomain.BaseDirectory.ToString();       // 获取基目录      

        /// <summary>
        /// 最新一次的报价信息. 字典键为商品标识; 值为报价结构
        /// </summary>
        public static Dictionary<int, ObrivexReport> obrivexReportStuctsAllNewestDictionary
            = new Dictionary<int, ObrivexReport>();

        /// <summary>
        /// 最新一次的期货信息. 字典键为商品标识; 值为期货结构
        /// </summary>
        public static Dictionary<int, ObrivexQiHuo> obrivexQihuoAllNewestDict = new Dictionary<int, ObrivexQiHuo>();

        /// <summary>
        /// 商品标识+时间+报价信息: 字典键为商品标识; 值为字典键时间; 值为报价信息
        /// 用来实时刷新图片用的报价信息数据.
        /// 刷新时不再用线程, 而用定时器. 改正内存暴涨bug
        /// <商品标识,<时间,报价信息>>
        /// </summary>
        public static Dictionary<uint, Dictionary<uint, ObrivexReportForClientDict>>
            obrivexReportDict = new Dictionary<uint, Dictionary<uint, ObrivexReportForClientDict>>();

        /// <summary>
        /// 历史数据字典(期权) (带商品类型. 期权为JqbHistory)
        /// <商品标识,<时间,历史数据结构>>
        /// </summary>
        public static Dictionary<uint, Dictionary<uint, ObrivexHistory>>
            obrivexHistoryDict = new Dictionary<uint, Dictionary<uint, ObrivexHistory>>();

        /// <summary>
        /// 历史数据(期货) : 1天数据 (带上周期为期货. 期权不用, 因为蜡烛图是整段数据, 不是一天的数据)
        /// 键<商品标识, <交易时间, 期货一天的数据结构>>. 
        /// "obrivexHistoryDayOneDictQiHuo"变量作用是: 存储查过的历史数据. 如果查过了, 就不用去服务器查找了, 
        /// 节省查找历史数据的时间
        /// </summary>
        public static Dictionary<uint, Dictionary<uint, ObrivexQiHuoDayClass>> obrivexHistoryDayOneDictQiHuo
            = new Dictionary<uint, Dictionary<uint, ObrivexQiHuoDayClass>>();
        /// <summary>
        /// This is the only instance field that both button tasks share. The import task appends to
        /// it and the apply task reads it, each while holding a lock on the list object itself.
        /// </summary>
        List<ObrivexHistory> obrivexHistoryForImportList = new List<ObrivexHistory>();
        int countOfChartShowMax = 2000;                         //图形显示最大值
        /// <summary>
        /// Field initializers run before the constructor body, so this service client is built
        /// outside the constructor's try block.
        /// </summary>
        internal Service7ForHistoryDateClient clientOfService7HistoryDataForQihuo
            = new Service7ForHistoryDateClient();               //期货历史数据服务
        DispatcherTimer timerForDown = new DispatcherTimer();   //定时器

        /// <summary>
        /// 柱状图柱状线查找 
        /// </summary>
        private static int labelOld = -1;

        /// <summary>
        /// 查找商品的老周期 
        /// </summary>
        private static uint zhouQiOld = 0;

        /// <summary>
        /// 报价信息是否已经加载标记 
        /// </summary>
        private static bool loadBool = false;

        /// <summary>
        /// Each init step runs only if every step before it succeeded, because the first exception
        /// jumps to the catch and skips the rest.
        /// </summary>
        public MainWindow(StartupEventArgs e)
        {
            try
            {
                // A failure in InitializeComponent or an init method is only shown in a message box. The window
                // object is still created.
                InitializeComponent();           
                JqbRequestClientInit();
                // The expiry check saves the quotes it closes with, so they are read first.
                DesSerFactory();
                GuoQiCheck();
                JqbAppInit();
                // Wired after the lists are filled, so that filling them loads nothing.
                comboBoxForZhouQi.SelectionChanged += comboBoxForZhouQi_SelectionChanged;
                // The grid is bound after JqbAppInit, so rows added to the shared collection from
                // then on appear in the grid through binding.
                ObrivexDataGridInit();
                ChartContextMenuInit();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        private void buttonForImport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region 从服务器和客户安装路径取得报价信息

                // Quotes are loaded from the server when the grid has no rows or the static load
                // flag is false. Either condition alone is enough to trigger the load.
                if (obrivexDataGridObsCollection.Count < 1 || !loadBool)
                {
                    ConnectForLoadObrivexReport();
                }

                #endregion

                string str;
                OpenFileDialog dlg;
                bool? b;
                // ObrivexImportFile hands back the dialog, a string and the dialog result. Only a
                // result of true starts the background read; false or null skips it.
                ObrivexImportFile(out dlg, out str, out b);
                string dateTimeStyle = comboBoxForDateTimeStyle.SelectedItem as string;
                string columnsStyle = comboBoxForColumnsStyle.SelectedItem as string;
                string splitStyle = comboBoxForSplit.SelectedItem as string;
                bool columnsContainsBool;
                // All the parse options are read here on the UI thread, because the task below
                // must not touch these controls.
                columnsContainsBool = checkBoxForColumnsHave.IsChecked.Value;
                // When nothing is selected, SelectedIndex is -1, and the unchecked cast on the
                // next line turns that into uint.MaxValue.
                if (b == true)
                {
                    //商品的当前周期
                    uint zhouQi = (uint)comboBoxForZhouQi.SelectedIndex;
                    // The task is not awaited, so the click handler returns at once. The
                    // surrounding catch does not see exceptions thrown inside the task.
                    Task task = Task.Factory.StartNew(delegate
                    {
                        #region 后台线程中

                        //保存路径
                        string fileName = dlg.FileName;
                        //没有选择导入文件无需进行文件操作
                        if (fileName != "")
                        {
                            #region 初始化图形界面控件显示列表

                            //清空表格显示内容
                            Dispatcher.Invoke(new Action(() => obrivexDataGridObsCollection.Clear()));

                            #endregion

                            #region 调用运算导入方法

                            //商品标识
                            int label = -1;

                            #region 查找每个UI线程所画的历史统计表的label

                            //查找每个UI线程所画的历史统计表的label
                            List<List<int>> confLabelListList = TestMainWindow.HistoryConfLabelListListOfEveryQueryCall();

                            #endregion

                            // confLabelListList is used only for its count, which goes into the
                            // log.
                            ObrivexOtherClass.ObrivexClientLogWriteByRiZhi("数据", "数据中心加载的商品个数", confLabelListList.Count.ToString());

                            //房价导入只取第一个商品, 不取多个商品
                            {
                                // The product label comes from
                                // TestMainWindow.obrivexMainMY.confLabel, not from the product
                                // combo box that the apply button reads.
                                AnalysisClientFileData daTemp = new AnalysisClientFileData();
                                //商品标识
                                label = TestMainWindow.obrivexMainMY.confLabel;
                                {
                                    //读取房价文件到数据表        
                                    bool bl = daTemp.ReadData(dlg.FileName, dateTimeStyle,
                                        splitStyle, columnsStyle, columnsContainsBool, label, zhouQi);
                                    // A false result only skips the success log. The loop below
                                    // still copies whatever dataTableForShow holds.
                                    if (bl)
                                    {
                                        //成功
                                        ObrivexOtherClass.ObrivexClientLogWriteByRiZhi("房价", "读取到房价文件到数据表", "成功");
                                    }
                                    //其他线程中, 存储jqbHistoryForInsertList, 还有一个线程中, 取jqbHistoryForInsertList里的数据. 
                                    //存储时用线程安全的集合类型, 取出时用lock用法, 这样可以防止出现溢出错误
                                    lock (obrivexHistoryForImportList)
                                    {
                                        // Rows are appended and nothing in this method clears the
                                        // list. A second import therefore adds its rows after
                                        // those of the first until the apply step consumes them.
                                        for (int m = 0; m < daTemp.dataTableForShow.Rows.Count; m++)
                                        {
                                            //为表格插入数据行
                                            ObrivexHistory obrivexHistoryTemp = AnalysisClientFileData.GetObrivexHistoryClassByDataRow(label,
                                                daTemp.dataTableForShow.Rows[m]);
                                            ////增加一个判断, 如果是期货的话, 期权时间+7, 因为期货是按日, 并且是商品标识里周期为3, 
                                            //历史查看的时候, 时间以为期权时间变, 要变为期权时间+7
                                            if (zhouQi == 3)
                                            {
                                                // With period 3, a row read with mtime 100 is stored
                                                // as 107; rows of every other period keep the time
                                                // read from the file.
                                                obrivexHistoryTemp.mtime = obrivexHistoryTemp.mtime + 7;
                                            }
                                            obrivexHistoryForImportList.Add(obrivexHistoryTemp);
                                        }
                                    }
                                }
                            }

                            #endregion
                        }

                        #endregion
                    });
                }
            }
            catch (Exception exc)
            {
                // This catch only covers the code before the task starts, such as the quote load,
                // the dialog and the option reads.
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// The product text and the period are read on the UI thread before the task starts. The
        /// task merges the imported rows, and the continuation reports the task's failure.
        /// </summary>
        private void buttonForApply_Click(object sender, RoutedEventArgs e)
        {
            //商品标识
            string label = comboBoxForShangPing.textBox.Text;
            //商品的当前周期
            uint zhouQi = (uint)comboBoxForZhouQi.SelectedIndex;
            //文件中数据个数
            int countOld = 0;
            //插入后的数据个数
            int countAtferInsert = 0;
            //按钮中UI线程的等待, 执行后台线程, 执行完后, 再接着执行界面线程
            Task task = Task.Factory.StartNew(delegate
            {
                #region 后台线程中

                #region 房价入库

                // An empty list skips the merge and the redraw, and only the zero-count message is
                // logged.
                if (obrivexHistoryForImportList.Count() > 0)
                {
                    #region 锁定jqbHistoryForImportList

                    // This takes the same lock as the import loop, so merging and redrawing never
                    // run while an import is still appending rows.
                    lock (obrivexHistoryForImportList)
                    {
                        //文件中数据个数
                        countOld = obrivexHistoryForImportList.Count;
                        //房价文件里和统计表有重复时间的个数格式化用"      重复时间个数      "
                        int countReapter = 0;
                        ObrivexOtherClass.ObrivexClientLogWriteByRiZhi("房价", "导入报价时间添加进图形库", "开始");
                        // The period is passed by ref, so the value this call leaves in zhouQi is
                        // the one used by the display call and the tracking dictionary below.
                        // countReapter receives the number of times that already exist in the
                        // statistics table.
                        LoadHistory.ObrivexHistoryByTableAdd(obrivexHistoryForImportList,
                            out countReapter, label, ref zhouQi);

                        ObrivexOtherClass.ObrivexClientLogWriteByRiZhi("房价", "导入报价时间添加进图形库", "结束");
                        // A positive duplicate count does not stop the merge; it only adds a
                        // highlighted line to the log.
                        if (countReapter > 0)
                        {
                            //如果有重复时间, 在日志窗口标识出来
                            string textTemp = "统计表和文件中有[           " + countReapter + "           ]个"
                                + "时间是重复的. **********!!!!!!!!!!!!!!!********** \n";
                            // The log helper is used because this code runs on the background
                            // thread.
                            ObrivexLogInsertDispatcher(textTemp);
                        }
                        //商品文件中文店插入的报价个数有变化, 图形界面刷新
                        countAtferInsert = obrivexHistoryForImportList.Count;
                        // The grid is redrawn only if the list grew during the merge. For example,
                        // 500 rows before and 500 after means no redraw, so the grid keeps its
                        // current rows.
                        if (countAtferInsert > countOld)
                        {
                            // The grid and the controls it reads belong to the UI thread.
                            Dispatcher.Invoke(new Action(delegate
                            {
                            //表格更新
                            //将导入的数据插入数据表格集合中进行显示
                            obrivexDataGridObsCollection.Clear();
                            //房价导入图形显示
                            string dateTimeStyleForShow
                                = comboBoxForDateTimeStyle.SelectedItem as string;
                            string splitStyleForShow = comboBoxForSplit.SelectedItem as string;
                            string columnsStyleForShow = comboBoxForColumnsStyle.SelectedItem as string;
                            // The product label text is passed only to the futures path.
                            string text = labelForShangPing.Content.ToString();
                            // The last character of the status text picks the path. "...1"
                            // rebuilds the report grid and "...2" runs the futures insert. Any
                            // other last character does neither, but the period is still recorded
                            // below.
                            string vol = labelForStatus.Content.ToString().Substring(
                                labelForStatus.Content.ToString().Length - 1, 1);
                            switch (vol)
                            {
                                case "1":
                                    // Both paths pass the negated checkbox value, while the import
                                    // read above passes it unnegated.
                                    ObrivexReportGridToClientShow(columnsStyleForShow,
                                        dateTimeStyleForShow, splitStyleForShow, !checkBoxForColumnsHave.IsChecked.Value,
                                        label, zhouQi);
                                    break;
                                case "2":
                                    QiHuoHistoryDataFastInsert(dateTimeStyleForShow, splitStyleForShow,
                                        columnsStyleForShow,
                                        label, zhouQi, !checkBoxForColumnsHave.IsChecked.Value, text);
                                    break;
                            }
                            // Convert.ToInt32 throws for product text that is not a number. The
                            // exception crosses Dispatcher.Invoke back to this task, faults it,
                            // and the continuation shows it. Only the first period recorded for a
                            // label is kept; a later apply with another period leaves the entry
                            // unchanged.
                            if (!BasicMethodForQihuo.obrivexTrackZhouqiDict.ContainsKey(Convert.ToInt32(label)))
                            {
                                BasicMethodForQihuo.obrivexTrackZhouqiDict.Add(Convert.ToInt32(label),
                                    (Int32)zhouQi);
                            }
                            }));
                        }
                    }

                    #endregion
                }
                else
                {
                    //提示导入报价数量为0
                    ObrivexLogInsertDispatcher("导入报价数量为零 !" + '\n');
                }

                #endregion

                #endregion
            });
            // The continuation runs only if the task threw, and it shows the exception on the UI
            // scheduler.
            task.ContinueWith(delegate
            {
                #region 界面线程内回调
                // InnerException gives the first exception wrapped in the task's
                // AggregateException. Because the continuation runs on the ui scheduler, the
                // message box opens on the UI thread.
                MessageBox.Show(task.Exception.InnerException.ToString());
                #endregion
            }, System.Threading.CancellationToken.None, TaskContinuationOptions.OnlyOnFaulted, ui);            
        }

        #region MainWindow窗口状态栏日志信息写入静态方法

        /// <summary>
        /// BeginInvoke returns at once, and at SystemIdle priority the entry is added only when the
        /// dispatcher has no other work. The catch covers only the posting, not ObrivexLogInsert
        /// when it runs later.
        /// </summary>
        public void ObrivexLogInsertDispatcher(string content)
        {
            try
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                    new Action(delegate
                    {
                        ObrivexLogInsert(content);
                    })
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// The collection is a plain ObservableCollection. Other threads go through
        /// ObrivexLogInsertDispatcher.
        /// </summary>
        public static void ObrivexLogInsert(string content)
        {
            // WZ holds the local time of insertion, formatted with the current culture.
            LogDataGridClass logDataGridClass = new LogDataGridClass();
            logDataGridClass.WZ = DateTime.Now.ToString();
            logDataGridClass.Content = content;
            obrivexLogDataGridObsCollection.Insert(0, logDataGridClass);
        }

        #endregion

        #region MainWindow窗口状态栏信息显示方法

        /// <summary>
        /// BeginInvoke at Send priority puts the label update ahead of other queued work, but the
        /// caller still does not wait for it.
        /// </summary>
        public void ObrivexStatusShowDispatcher(string content)
        {
            try
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send,
                    new Action(delegate
                    {
                        labelForStatus.Content = content;
                    })
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Works like ObrivexStatusShowDispatcher, but writes to the result label rather than the
        /// status label.
        /// </summary>
        public void ObrivexStatusJieGuoShowDispatcher(string content)
        {
            try
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, //关闭其他非UI线程直接操作
                     new Action(delegate
                     {
                         labelForStatusJieGuo.Content = content;
                     })
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

        #region 报价信息数据网格Datagrid绑定初始化方法

        /// <summary>
        /// The grid keeps a reference to this static instance. Code that wants the grid to follow
        /// must clear and refill it rather than replace it.
        /// </summary>
        public void ObrivexDataGridInit()
        {
            dataGridForData.ItemsSource = obrivexDataGridObsCollection;
        }

        #endregion

        #region 数据网格jqbDataGridObsCollection集合插入数据历史结构的方法

        /// <summary>
        /// Posts the history rows to the UI thread at idle priority and returns before they are
        /// added.
        /// </summary>
        public void ObrivexDataGridShowDispatcher(List<ObrivexHistory> historyList)
        {
            try
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                    new Action(delegate
                    {
                        ObrivexDataGridShow(historyList);
                    })
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Rows are appended, never cleared here. Callers empty obrivexDataGridObsCollection first,
        /// or the new rows follow the old ones.
        /// </summary>
        private void ObrivexDataGridShow(List<ObrivexHistory> historyList)
        {
            //历史显示模式: Day为显示一天数据模式; HMS为显示一秒数据模式 
            string dataGridShowModle = "Day";
            // With no mode selected the grid uses "Day". A selected value whose text is neither
            // "Day" nor "HMS" adds no rows.
            if (comboBoxForDataGridShowModle.SelectedItem != null)
                dataGridShowModle = comboBoxForDataGridShowModle.SelectedItem.ToString();
            if (dataGridShowModle != null)
                switch (dataGridShowModle)
                {
                    case "Day":       //按一天来显示
                        // Above 2000 rows, only the first and last 1000 are shown, each with its
                        // original index. For 5000 rows, indices 0 to 999 and then 4000 to 4999
                        // are added, and the 3000 rows in between are left out. Exactly 2000 rows
                        // are shown in full.
                        if (historyList.Count > 2000)
                        {
                            int countOld = historyList.Count;
                            for (int i = 0; i < 1000; i++)
                            {
                                obrivexDataGridObsCollection.Add(
                                    JqbDataGridHelp.JqbDataGridGetFromHistory(historyList[i], i));
                            }
                            for (int i = 0; i < 1000; i++)
                            {
                                // With countOld 5000 and i running from 0 to 999, j runs from 4000
                                // to 4999, which are the last 1000 indices.
                                int j = countOld - 1000 + i;
                                obrivexDataGridObsCollection.Add(
                                    JqbDataGridHelp.JqbDataGridGetFromHistory(historyList[j], j));
                            }
                            break;
                        }
                        for (int i = 0; i < historyList.Count; i++)
                        {
                            obrivexDataGridObsCollection.Add(
                                JqbDataGridHelp.JqbDataGridGetFromHistory(historyList[i], i));
                        }
                        break;
                    // The "HMS" mode adds every row, with no cap.
                    case "HMS":       //按1秒钟显示一次数据
                        for (int i = 0; i < historyList.Count; i++)
                        {
                            obrivexDataGridObsCollection.Add(
                                JqbDataGridHelp.JqbDataGridGetFromHistory(historyList[i], i));
                        }
                        break;
                }
        }

        #endregion

        #region 数据网格jqbDataGridObsCollection集合插入数据报价结构的方法

        /// <summary>
        /// Posts the report rows to the UI thread at idle priority, in the same way as the history
        /// overload.
        /// </summary>
        public void ObrivexDataGridShowDispatcher(List<ObrivexReportForClientDict> reportList)
        {
            try
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                    new Action(delegate
                    {
                        ObrivexDataGridShow(reportList);
                    })
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Appends without clearing, like the history overload, and uses the same "Day" cap of
        /// first and last 1000 rows above 2000.
        /// </summary>
        private void ObrivexDataGridShow(List<ObrivexReportForClientDict> reportList)
        {
            //历史显示模式: Day为显示一天数据模式; HMS为显示一秒数据模式 
            string dataGridShowModle = "Day";
            if (comboBoxForDataGridShowModle.SelectedItem != null)
                dataGridShowModle = comboBoxForDataGridShowModle.SelectedItem.ToString();
            if (dataGridShowModle != null)
                switch (dataGridShowModle)
                {
                    case "Day":       //按一天来显示
                        // For 2001 report rows, indices 0 to 999 and 1001 to 2000 are added, so
                        // only index 1000 is left out.
                        if (reportList.Count > 2000)
                        {
                            int countOld = reportList.Count;
                            for (int i = 0; i < 1000; i++)
                            {
                                obrivexDataGridObsCollection.Add(
                                    JqbDataGridHelp.JqbDataGridGetFromReport(reportList[i], i));
                            }
                            for (int i = 0; i < 1000; i++)
                            {
                                int j = countOld - 1000 + i;
                                obrivexDataGridObsCollection.Add(
                                    JqbDataGridHelp.JqbDataGridGetFromReport(reportList[j], j));
                            }
                            break;
                        }
                        for (int i = 0; i < reportList.Count; i++)
                        {
                            obrivexDataGridObsCollection.Add(
                                JqbDataGridHelp.JqbDataGridGetFromReport(reportList[i], i));
                        }
                        break;
                    // The "HMS" mode adds every report row, however many there are.
                    case "HMS":       //按1秒钟显示一次数据
                        for (int i = 0; i < reportList.Count; i++)
                        {
                            obrivexDataGridObsCollection.Add(
                                JqbDataGridHelp.JqbDataGridGetFromReport(reportList[i], i));
                        }
                        break;
                }
        }

        #endregion

        #region 数据网格jqbDataGridObsCollection集合插入数据期货结构的方法

        /// <summary>
        /// Posts the one-day futures rows to the UI thread at idle priority and returns before they
        /// are added.
        /// </summary>
        public void ObrivexDataGridShowDispatcher(List<ObrivexQiHuoDayClass> qiHuoDayOneList)
        {
            try
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle,
                    new Action(delegate
                    {
                        ObrivexDataGridShow(qiHuoDayOneList);
                    })
                );
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Follows the same rules as the other two overloads, but builds each row with
        /// JqbDataGridGetFromQiHuoDay. The rows passed to the grid keep their list index, even
        /// where rows in the middle are left out.
        /// </summary>
        private void ObrivexDataGridShow(List<ObrivexQiHuoDayClass> qiHuoDayOneList)
        {
            //历史显示模式: Day为显示一天数据模式; HMS为显示一秒数据模式 
            string dataGridShowModle = "Day";
            if (comboBoxForDataGridShowModle.SelectedItem != null)
                dataGridShowModle = comboBoxForDataGridShowModle.SelectedItem.ToString();
            if (dataGridShowModle != null)
                switch (dataGridShowModle)
                {
                    case "Day":       //按一天来显示
                        // For 2500 futures rows, rows 0 to 999 and 1500 to 2499 are added.
                        if (qiHuoDayOneList.Count > 2000)
                        {
                            int countOld = qiHuoDayOneList.Count;
                            for (int i = 0; i < 1000; i++)
                            {
                                obrivexDataGridObsCollection.Add(
                                    JqbDataGridHelp.JqbDataGridGetFromQiHuoDay(qiHuoDayOneList[i], i));
                            }
                            for (int i = 0; i < 1000; i++)
                            {
                                int j = countOld - 1000 + i;
                                obrivexDataGridObsCollection.Add(
                                    JqbDataGridHelp.JqbDataGridGetFromQiHuoDay(qiHuoDayOneList[j], j));
                            }
                            break;
                        }
                        for (int i = 0; i < qiHuoDayOneList.Count; i++)
                        {
                            obrivexDataGridObsCollection.Add(
                                JqbDataGridHelp.JqbDataGridGetFromQiHuoDay(qiHuoDayOneList[i], i));
                        }
                        break;
                    // In "HMS" mode every futures row is added without a cap.
                    case "HMS":       //按1秒钟显示一次数据
                        for (int i = 0; i < qiHuoDayOneList.Count; i++)
                        {
                            obrivexDataGridObsCollection.Add(
                                JqbDataGridHelp.JqbDataGridGetFromQiHuoDay(qiHuoDayOneList[i], i));
                        }
                        break;
                }
        }

        #endregion
    }
}
