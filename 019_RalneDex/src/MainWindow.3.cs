using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Linq;
using System.Runtime.CompilerServices ;
using System.Windows.Media.Animation;
using System.Threading.Tasks;
using System.Diagnostics;
using System.IO.Compression;
using System.ServiceModel.Channels;
using SolbeTix;
using ObservableClass;
using ZendeVo;
using Visifire.Charts;
using System.Windows.Threading;
using System.ServiceModel.Description;
using LorvaRia;
using ClientMethodClass;
using System.Windows.Resources;
using ObrivexQiHuoClass;
using RalneDex.Service3ForSubDataBase;


namespace RalneDex
{
    public partial class MainWindow : Window,IMySubscriptionService3Callback
    {
        internal sealed class ClientInitState
        {
            public MainWindow mainWindow;
            public YouHuaDataBaseNeed youHuaDataBaseNeed;

            /// <summary>
            /// Continuation callback; the finished task is not inspected, so this runs whether or
            /// not the preceding task faulted.
            /// </summary>
            public void SendTransPipe(Task resultTask)
            {
                //防止异步的时候改变集合内容
                mainWindow.youHuaDataBaseNeedForTransPipe = new YouHuaDataBaseNeed();
                // The copy replaces the instance created just above; the pipe and the settings
                // files read this snapshot, so later edits to youHuaDataBaseNeed during the async
                // send do not change what is written or logged.
                mainWindow.youHuaDataBaseNeedForTransPipe = MainWindow.CopyYouHuaDataBaseNeed(youHuaDataBaseNeed);
                foreach (var kv in mainWindow.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll)
                {
                    // Logs one line per entry of the snapshot: the entry key and the byte length
                    // of its value, prefixed by fuPanMoXing.
                    mainWindow.AddLog(string.Concat(new string[] { mainWindow.fuPanMoXing, "", kv.Key, "", kv.Value.Length.ToString() }));
                }
                // Runs only after the snapshot is assigned, so the XML and Excel settings files
                // are built from the copied data rather than the live collection.
                mainWindow.CreateSetXml();
                mainWindow.CreateSetFileForExcel();
            }
        }

        internal sealed class ReportContext
        {
            public MainWindow mainWindow;
            public int label;
            public string directory;
        }

        internal sealed class ResultDispatchState
        {
            public ReportContext reportContext;
            public bool youHuaBool;
            public int indexOfMoShi;
            public float balanceStart;
            public string brineDorPahtAndFullName;
            public string brineDorNamespaceName;
            public string brineDorClassName;
            public uint zhouQi;
            public string direction;
            public List<ObrivexHistory> historyListAll;
            public List<ObrivexHistory> historyListForJingXi;
            public int countOfDataNeed;
            public bool tabitemForChartUpdateBool;
            public int countOfNewTask;
            public List<List<CanShu>> canShuListList;

            /// <summary>
            /// Continuation run after all tasks in result finish; the report is rebuilt only for a
            /// plain backtest, and when youHuaBool is true nothing is shown here.
            /// </summary>
            public void DispatchResult(Task[] result)
            {
                try
                {
                    Dispatcher dispatcher = reportContext.mainWindow.Dispatcher;
                    // Invoke blocks the calling thread until the UI thread has run the delegate;
                    // SystemIdle priority makes it wait until the dispatcher has no other pending
                    // work, so the grid and equity list are already filled.
                    dispatcher.Invoke(new Action(() =>
                    {
                        if (!youHuaBool)
                        {
                            MainWindow mainWindow = reportContext.mainWindow;
                            mainWindow.ResetReport();
                            // The last numeric argument is the per-lot fee multiplied by the total
                            // trade count from ReportHomeJiShuanHelp, giving total fees; for
                            // example a fee of 5 over 40 trades gives 200.
                            mainWindow.SetReport(ObrivexTestClientLib.nameToShow, mainWindow.zhouQiString, mainWindow.dateTimeStar, mainWindow.dateTimeEnd, mainWindow.fuPanMoXing, mainWindow.volForData, mainWindow.volForTick, mainWindow.zhiLiangData, ObrivexTestClientLib.shouXuFeiMeiShou, ObrivexTestClientLib.shouXuFeiMeiShou * ReportHomeJiShuanHelp.SummaryTrades交易总数, false);
                            mainWindow.SetObrivexReport(mainWindow.jqbOrderMinXiDataGridObsCollection.ToList(), MainWindow.obrivexQuanYiList, true);
                            // Start is enabled again only on this path, after the report has been
                            // filled.
                            mainWindow.buttonForStart.IsEnabled = true;
                        }
                    }), DispatcherPriority.SystemIdle, null);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        internal sealed class RunTaskState
        {
            public ResultDispatchState dispatchState;
            public ReportContext reportContext;
            public int indexOfTask;

            /// <summary>
            /// Runs one optimisation task; only the first parameter list, canShuListList[0], is
            /// passed, so the list must hold at least one entry. The two 888 values are passed
            /// through as they stand.
            /// </summary>
            public bool RunTask()
            {
                return reportContext.mainWindow.RunYouHuaTask(reportContext.label, dispatchState.indexOfMoShi, dispatchState.balanceStart, dispatchState.brineDorPahtAndFullName, dispatchState.brineDorNamespaceName, dispatchState.brineDorClassName, dispatchState.zhouQi, dispatchState.historyListAll, dispatchState.countOfDataNeed, dispatchState.countOfNewTask, dispatchState.canShuListList[0], indexOfTask, MainWindow.tokenSource, ObrivexTestClientLib.danwei, 888, 888, ObrivexTestClientLib.shouXuFeiMeiShou, ObrivexTestClientLib.dunShuMeiShou, ObrivexTestClientLib.nameToShow, dispatchState.youHuaBool, dispatchState.tabitemForChartUpdateBool, reportContext.directory, dispatchState.direction, dispatchState.historyListForJingXi);
            }
        }

        internal sealed class SettingsSaver
        {
            public string nameForEa;
            public string zhouQi;
            public string label;
            public string pinZhongZhongWen;
            public string blanceStar;
            public string fuPanMoXing;
            public string orderDirect;
            public string dateTimeStart;
            public string dateTimeEnd;
            public string shouXuFei;
            public string xiaoLvMoShi;
            public string countOfNeed;
            public string youHua;
            public string muBiao;
            public string tuBiaoZhuTi;
            public string tuBiaoZhouQiDiy;
            public string tuBiaoChartStyle;

            /// <summary>
            /// Writes one setting per line in a fixed order; whatever reads the file back depends
            /// on this order, so add new fields only at the end.
            /// </summary>
            public void SaveSettings()
            {
                string path = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, "");
                List<string> lines = new List<string>();
                lines.Add(nameForEa);
                lines.Add(zhouQi);
                lines.Add(label);
                lines.Add(pinZhongZhongWen);
                lines.Add(blanceStar);
                lines.Add(fuPanMoXing);
                lines.Add(orderDirect);
                lines.Add(dateTimeStart);
                lines.Add(dateTimeEnd);
                lines.Add(shouXuFei);
                lines.Add(xiaoLvMoShi);
                lines.Add(countOfNeed);
                lines.Add(youHua);
                lines.Add(muBiao);
                lines.Add(tuBiaoZhuTi);
                lines.Add(tuBiaoZhouQiDiy);
                lines.Add(tuBiaoChartStyle);
                // The last line stores the show-invalid-results flag as "True" or "False".
                lines.Add(MainWindow.miForShowWuXiaoJieGuoBool.ToString());
                // Overwrites any existing file at path.
                File.WriteAllLines(path, lines);
            }
        }

        internal sealed class ReturnListSaver
        {
            public MainWindow mainWindow;
            public List<YouHuaReturnClass> youHuaReturnList;

            public void SaveReturnList()
            {
                mainWindow.SaveYouHuaReturnList(youHuaReturnList);
            }
        }

        internal sealed class DataGridDoubleClickState
        {
            public string keyForYouHuaReturnDictCon;
            public string fileNameForOrderMinXicsv;
            public string fileNameForQuanYi;
            public DispatcherTimer timeForBalColumn;
            public MainWindow mainWindow;

            /// <summary>
            /// One-shot tick: switches to the report tab and the chart sub-tab, loads the selected
            /// result, then stops the timer so it runs once.
            /// </summary>
            public void OnRefreshTick(object sender, EventArgs args)
            {
                mainWindow.tabControl1.SelectedIndex = 3;
                mainWindow.tabControlForChart.SelectedIndex = 11;

                mainWindow.ReportXiuLianNewBackgroundMethod(keyForYouHuaReturnDictCon, fileNameForOrderMinXicsv, fileNameForQuanYi);
                this.timeForBalColumn.Stop();
            }
        }

        internal sealed class CloudTaskSetupState
        {
            public DispatcherTimer timerForCloundTaskReq;
            public DispatcherTimer timerForCheckFaulted;
            public MainWindow mainWindow;

            /// <summary>
            /// Sends a cloud task request on every tick while the channel is usable; once the
            /// channel is Faulted this timer stops and recreating the client is left to
            /// OnCheckFaultedTick.
            /// </summary>
            public void OnCloudTaskTick(object sender, EventArgs args)
            {
                if (mainWindow.clientForCloundTaskReq.State != CommunicationState.Faulted)
                {
                    mainWindow.clientForCloundTaskReq.RequestCloundTask(MainWindow.guid, mainWindow.userNameguest, mainWindow.userPasswordguest);
                    return;
                }
                timerForCloundTaskReq.Stop();
            }

            /// <summary>
            /// Recreates the client only after it has faulted, then stops, so a new client is built
            /// at most once per timer run.
            /// </summary>
            public void OnCheckFaultedTick(object sender, EventArgs args)
            {
                if (mainWindow.clientForCloundTaskReq.State == CommunicationState.Faulted)
                {
                    mainWindow.ReCreateClientForCloundTaskReq();
                    timerForCheckFaulted.Stop();
                }
            }
        }

        internal sealed class TaskTimerHandler
        {
            public DispatcherTimer timerForTask;
            public MainWindow mainWindow;

            /// <summary>
            /// Optimisation is finished once the result dictionary holds at least as many entries
            /// as there are parameter combinations; the timer stops so FinishYouHua runs once.
            /// </summary>
            public void OnTaskTick(object sender, EventArgs args)
            {
                if (YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Count >= CanShuZhuHeCreateHelp.sumForCanShuZhuHe)
                {
                    mainWindow.FinishYouHua();
                    timerForTask.Stop();
                }
            }
        }

        internal sealed class LastResultTimerHandler
        {
            public DispatcherTimer timerForLastJieGuo;
            public MainWindow mainWindow;

            /// <summary>
            /// Watchdog: stops by itself when no optimisation is running, and forces completion
            /// when no result has arrived for over 4 minutes since dateTimeForLastJieGuo.
            /// </summary>
            public void OnLastResultTick(object sender, EventArgs args)
            {
                if (!MainWindow.youHuaWorkingBool)
                {
                    timerForLastJieGuo.Stop();
                    return;
                }
                TimeSpan span = DateTime.Now - MainWindow.dateTimeForLastJieGuo;
                if (span.TotalMinutes > 4d)
                {
                    mainWindow.AddLog("");
                    mainWindow.FinishYouHua();
                    timerForLastJieGuo.Stop();
                }
            }
        }

        internal sealed class CloundSetMenuContext
        {
            public MenuItem miForChange;
            public MainWindow mainWindow;
            public string diyu;

            /// <summary>
            /// The change item is enabled only when a row is selected and its State equals the
            /// string compared here; no selection or any other state disables it.
            /// </summary>
            public void OnSelectionChanged(object sender, SelectionChangedEventArgs args)
            {
                ObrivexCloundSetDataGrid cloundSetDataGrid = mainWindow.dataGridForCloundSet.SelectedItem as ObrivexCloundSetDataGrid;
                if (cloundSetDataGrid != null)
                {
                    if (cloundSetDataGrid.State == "")
                    {
                        miForChange.IsEnabled = true;
                        return;
                    }
                    miForChange.IsEnabled = false;
                    return;
                }
                miForChange.IsEnabled = false;
            }

            /// <summary>
            /// The grid is cleared before the external process starts and then refilled;
            /// Process.Start does not wait for the process, so the refill can run before that
            /// process has changed anything.
            /// </summary>
            public void OnOpenFolderClick(object sender, RoutedEventArgs args)
            {
                mainWindow.jqbCloundSetDataGridCollection.Clear();
                string fileName = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, "");
                ProcessStartInfo startInfo = new ProcessStartInfo(fileName, diyu);
                startInfo.WindowStyle = ProcessWindowStyle.Normal;
                Process.Start(startInfo);
                mainWindow.RefreshCloundSetDataGrid();
            }
        }

        internal sealed class CloundSetRowContext
        {
            public ObrivexCloundSetDataGrid cloundDataGrid;
        }

        internal sealed class PasswordChangeContext
        {
            public CloundSetRowContext gridHolder;
            public PasswordChange passwordChangeSet;
            public MainWindow mainWindow;

            /// <summary>
            /// Copies IP and password from the dialog into the selected row object and saves it;
            /// the row is shared through gridHolder, so the grid shows the change too.
            /// </summary>
            public void OnSavePasswordClick(object sender, RoutedEventArgs args)
            {
                gridHolder.cloundDataGrid.ip = passwordChangeSet.textBoxForIp.Text;
                gridHolder.cloundDataGrid.password = passwordChangeSet.password.Password;
                mainWindow.SaveCloundSet(gridHolder.cloundDataGrid);
            }
        }

        internal sealed class BalanceListSaver
        {
            public List<ObrivexDateTimeBalanceClass> balanceDataTimeList;
            public MainWindow mainWindow;

            public void SaveBalanceList()
            {
                mainWindow.SaveBalanceDataTimeList(balanceDataTimeList);
            }
        }

        internal sealed class BalanceUpdateState
        {
            public List<ObrivexDateTimeBalanceClass> balanceDataTimeList;
            public MainWindow mainWindow;
            public List<OrderMinXiDataGridClass> orderMinXiList;
            public bool reportUnionBool;

            /// <summary>
            /// Adds one balance point for each order row whose KaiPing matches the compared value,
            /// keeping the order of the rows; other rows add nothing.
            /// </summary>
            public void ProcessOrderMinXi()
            {
                for (int i = 0; i < orderMinXiList.Count; i++)
                {
                    if (orderMinXiList[i].KaiPing.Equals(""))
                    {
                        balanceDataTimeList.Add(new ObrivexDateTimeBalanceClass());
                        balanceDataTimeList.Last().dateTime = orderMinXiList[i].DateTime;
                        balanceDataTimeList.Last().balance = orderMinXiList[i].QuanYi;
                    }
                }
            }

            /// <summary>
            /// Continuation: the chart must be set on the UI thread, so the call is marshalled at
            /// ApplicationIdle priority.
            /// </summary>
            public void OnProcessCompleted(Task resultTask)
            {
                mainWindow.Dispatcher.Invoke(new Action(() =>
                {
                    mainWindow.SetBalanceChart(balanceDataTimeList, reportUnionBool);
                }), DispatcherPriority.ApplicationIdle, null);
            }
        }

        internal sealed class ChartSaveContext
        {
            public MainWindow mainWindow;
            public bool unionBool;
        }

        internal sealed class ChartExportHandler
        {
            public ChartSaveContext unionState;
            public Chart chartTmp;
            public Grid gridTmp;
            public bool lastBool;
            public string nameForChart;
            public string nameForGrid;
            public DispatcherTimer timeForBalColumn;

            /// <summary>
            /// Saves the grid and/or chart image for this step, then moves to the next chart; tab
            /// switches and the union report export happen only on the last step.
            /// </summary>
            public void OnExportTick(object sender, EventArgs args)
            {
                try
                {
                    if (!string.IsNullOrEmpty(nameForGrid))
                    {
                        unionState.mainWindow.SaveGridToPic(System.IO.Path.Combine(unionState.mainWindow.directoryNewFull, "", nameForGrid), gridTmp);
                    }
                    if (!string.IsNullOrEmpty(nameForChart))
                    {
                        unionState.mainWindow.SaveChartToPic(System.IO.Path.Combine(unionState.mainWindow.directoryNewFull, "", nameForChart), chartTmp);
                    }
                    unionState.mainWindow.SaveNextChart(unionState.unionBool);
                    if (lastBool)
                    {
                        unionState.mainWindow.tabControlForChart.SelectedIndex = 0;
                        unionState.mainWindow.tabControl1.SelectedIndex = 4;
                        if (unionState.unionBool)
                        {
                            unionState.mainWindow.ExportUnionReport();
                        }
                    }
                    // Stops the timer after one tick; if an exception is thrown before this line
                    // the timer is not stopped and the tick runs again.
                    timeForBalColumn.Stop();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        internal sealed class GridExportHandler
        {
            public DispatcherTimer timeForBalColumn;
            public MainWindow mainWindow;

            public void OnExportGridTick(object sender, EventArgs args)
            {
                try
                {
                    // The save button is hidden while the report grid is captured so it does not
                    // appear in the image, then shown again.
                    mainWindow.buttonForSaveReport.Visibility = Visibility.Hidden;
                    mainWindow.SaveGridToPic(System.IO.Path.Combine(mainWindow.directoryNewFull, ""), mainWindow.gridForReport);
                    mainWindow.buttonForSaveReport.Visibility = Visibility.Visible;
                    mainWindow.tabControl1.SelectedIndex = 6;
                    timeForBalColumn.Stop();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
            }
        }

        internal sealed class MachineInfoHandler
        {
            public int indexOfCol;
            public MainWindow mainWindow;

            /// <summary>
            /// Passes a newly created ObrivexMachineInfo on every tick along with the column index.
            /// </summary>
            public void OnMachineInfoTick(object sender, EventArgs args)
            {
                ObrivexMachineInfo machineInfo = new ObrivexMachineInfo();
                mainWindow.ShowMachineInfo(indexOfCol, machineInfo);
            }
        }
    }
}
