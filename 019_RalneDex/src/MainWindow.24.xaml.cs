using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using RalneDex.ServiceReference2ForOtherPc;
using ObservableClass;
using System.Timers;
using System.Net.Sockets;
using System.Windows.Controls;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Threading;
using Microsoft.Win32;
using RalneDex.Service3ForSubDataBase;
using System.Threading.Tasks;
using System.Diagnostics;
using System.Windows;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        internal sealed class CloundSettings
        {
            public bool gongXiangNotBool;
            public bool gongXiangYesBool;
            public string passwordForGongXiang;
            public bool fanWeiForBenDiBool;
            public bool fanWeiForCloundFreeBool;
            public bool startAutoBool;
            public bool startShouDongBool;
            public string minutesForQieHuan;
            public string name;
            public string uri;
            public string passwordForCloundShouQuan;

            /// <summary>
            /// Writes one value per line in a fixed order, so whatever reads the file must read the
            /// same eleven lines in this order; a null string field is written as an empty line.
            /// </summary>
            public void Save()
            {
                string path = string.Concat(MainWindow.obrivexAppStartPath, "<text 4672>");
                List<string> lines = new List<string>();
                lines.Add(gongXiangNotBool.ToString());
                lines.Add(gongXiangYesBool.ToString());
                lines.Add(passwordForGongXiang);
                lines.Add(fanWeiForBenDiBool.ToString());
                lines.Add(fanWeiForCloundFreeBool.ToString());
                lines.Add(startAutoBool.ToString());
                lines.Add(startShouDongBool.ToString());
                lines.Add(minutesForQieHuan);
                lines.Add(name);
                lines.Add(uri);
                lines.Add(passwordForCloundShouQuan);
                File.WriteAllLines(path, lines);
            }
        }

        internal sealed class ClientCreationContext
        {
            public Service2ForOtherPcClient clientForNeiWang;
            public DispatcherTimer timerForTestDuanKouAndLogion;
            public DispatcherTimer timerForCheckFaulted;
            public MainWindow Owner;
            public ObrivexCloundSetDataGrid cloundDataGrid;

            public void OnCheckTick(object sender, EventArgs e)
            {
                if (clientForNeiWang.State != CommunicationState.Faulted)
                {
                    if (!string.IsNullOrEmpty(cloundDataGrid.status))
                    {
                        return;
                    }
                    clientForNeiWang.TestDuanKouAndLoginAsync(cloundDataGrid);
                }
                else
                {
                    timerForTestDuanKouAndLogion.Stop();
                }
            }

            public void OnFaultedTick(object sender, EventArgs e)
            {
                // Any tick while the client is still healthy does nothing, so this timer only acts
                // on the first fault it sees.
                if (clientForNeiWang.State == CommunicationState.Faulted)
                {
                    cloundDataGrid.isConnected = false;
                    // The replacement client is stored back here so later ticks of the test timer
                    // use the new channel, not the faulted one.
                    clientForNeiWang = Owner.CreateClientForNeiWang(cloundDataGrid);
                    // Stopping here leaves exactly one rebuild per fault; CreateClientForNeiWang
                    // is expected to arm new timers for the new client.
                    timerForCheckFaulted.Stop();
                }
            }
        }

        internal sealed class LocalClientHolder
        {
            public Service2ForOtherPcClient client2Tmp;
        }

        internal sealed class DataSender
        {
            public LocalClientHolder TempHolder;
            public ObrivexCloundSetDataGrid cloundDataGrid;
            public MainWindow Owner;

            public void SendAll()
            {
                int index = 0;
                // The keys are copied into a list first so the loop does not enumerate the
                // dictionary itself while the sends run.
                List<string> keys = Owner.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.Keys.ToList();
                int count = keys.Count;
                while (index < count)
                {
                    // Each entry goes out as its own asynchronous call, so every model's bytes
                    // travel as a separate message.
                    TempHolder.client2Tmp.SendMoXingDataAsync(
                        MainWindow.macForLocalForNeiWangUse,
                        Owner.userNameguest,
                        Owner.GetCloundPassword(cloundDataGrid.password),
                        keys[index],
                        Owner.youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll[keys[index]],
                        cloundDataGrid);
                    index++;
                    // The 100 ms pause spaces out the asynchronous sends; with 50 entries the loop
                    // takes about 5 seconds.
                    Thread.Sleep(100);
                }
            }
        }

        internal sealed class RemoteClientHolder
        {
            public Service2ForOtherPcClient client2Tmp;
        }

        internal sealed class LoopSender
        {
            public RemoteClientHolder TempHolder;
            public ObrivexCloundSetDataGrid cloundDataGrid;
            public MainWindow Owner;

            public void RunLoop()
            {
                // The flag is read at each pass, so clearing it ends the loop after the current
                // pass, up to about 2 seconds later.
                while (MainWindow.youHuaWorkingBool)
                {
                    // Progress and results are requested alternately, one second apart, so each is
                    // asked for about every 2 seconds.
                    TempHolder.client2Tmp.GetYouHuaProgressAsync(MainWindow.macForLocalForNeiWangUse, Owner.userNameguest, Owner.GetCloundPassword(cloundDataGrid.password), cloundDataGrid);
                    Thread.Sleep(1000);
                    TempHolder.client2Tmp.GetYouHuaReturnAsync(MainWindow.macForLocalForNeiWangUse, Owner.userNameguest, Owner.GetCloundPassword(cloundDataGrid.password), cloundDataGrid);
                    Thread.Sleep(1000);
                }
            }
        }

        internal sealed class OptimizationRunState
        {
            public bool miForShowWuXiaoJieGuoBool;
            public MainWindow Window;
            public string directory;
            public List<ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList;
            public YouHuaDataBaseNeed youHuaDataBaseNeed;

            public void Execute()
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                // Results from the previous run are cleared before new parameter combinations are
                // built, so the counts compared in OnCompleted refer to this run only.
                YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Clear();
                ObrivexCanShuDictConHelp.CreateCanShuDict(zhiBiaoMoXingShuXingDataGridList);
                // Each reading is the total time since start, not the time of one step; steps
                // taking 1 s, 2 s and 0.5 s are logged as 1, 3 and 3.5.
                double secondsForCanShu = watch.Elapsed.TotalSeconds;
                // Set before CreateCanShuZhuHe, which follows it.
                MainWindow.keyForYouHuaProjectAndDirPath = youHuaDataBaseNeed.youHuaBaseInfo.keyForYouHuaProjectAndDirPath;
                CanShuZhuHeCreateHelp.CreateCanShuZhuHe();
                double secondsForZhuHe = watch.Elapsed.TotalSeconds;
                YouHuaJieGuoShowHelp.Show(YouHuaJieGuoShowHelp.Sort(YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Values.ToList()), miForShowWuXiaoJieGuoBool);
                double secondsForShow = watch.Elapsed.TotalSeconds;
                // The model DLL bytes are gathered last so they are ready when OnCompleted sends
                // this object to other machines.
                youHuaDataBaseNeed.bytesDictForMoXingDll = MoXingDllBytesHelp.GetBytesDict(directory, MainWindow.obrivexFilesWatcherForTest);
                double secondsForBytes = watch.Elapsed.TotalSeconds;
                watch.Stop();
                Window.WriteLog(string.Concat(new string[]
                {
                    "<text 16824>", secondsForCanShu.ToString(),
                    "<text 16837>", secondsForZhuHe.ToString(),
                    "<text 16852>", secondsForShow.ToString(),
                    "<text 16867>", secondsForBytes.ToString()
                }));
            }

            public void OnCompleted(Task resultTask)
            {
                Window.SetYouHuaStopped();
                Window.WriteLog(string.Concat("<text 16882>", CanShuZhuHeCreateHelp.sumForCanShuZhuHe.ToString(), "<text 16905>", ObrivexCanShuDictConHelp.canShuDictCon.Count.ToString()));
                // Fewer results than combinations means the local run did not cover them all, so
                // the data is sent out and other machines carry on; 80 results for 100
                // combinations takes this branch.
                if (YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Count < CanShuZhuHeCreateHelp.sumForCanShuZhuHe)
                {
                    Window.WriteLog(string.Concat("<text 16930>", youHuaDataBaseNeed.historyListAll.Count.ToString()));
                    Window.WriteLog(string.Concat("<text 16955>", youHuaDataBaseNeed.historyListForJingXi.Count.ToString()));
                    // The data is sent before the remote run is started so the other machines
                    // already hold the models and history they need.
                    Window.SendYouHuaDataBaseNeed(youHuaDataBaseNeed);
                    Window.StartYouHuaForOtherPc();
                    // The result timer starts last, after the remote run has been asked to start.
                    Window.StartTimerForYouHuaReturn();
                }
                else
                {
                    Window.ShowYouHuaFinished();
                }
                Window.dataGridForYouHuaJieGuo.UpdateLayout();
                Window.RefreshYouHuaJieGuo();
                Window.ShowYouHuaReturnList(YouHuaJieGuoShowHelp.GetShowList(YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Values.ToList()));
                // When this mode is on, a new generation starts from the same parameter list after
                // each run finishes.
                if (MainWindow.yiChuanBool)
                {
                    Window.StartYiChuanNextGeneration(zhiBiaoMoXingShuXingDataGridList);
                }
            }
        }

        internal sealed class LargeComputeRun
        {
            public Stopwatch watch;
            public MainWindow Owner;

            public void OnFinished(Task[] result)
            {
                double seconds = watch.Elapsed.TotalSeconds;
            }
        }

        internal sealed class ComputeTaskState
        {
            public LargeComputeRun Parent;
            public int TickCount;

            public double GetElapsedSeconds()
            {
                return MainWindow.ComputeForTest(TickCount);
            }
        }

        internal sealed class LogAppender
        {
            public MainWindow Owner;
            public LogDataGridClass log;

            public void AddEntry()
            {
                // Inserting at index 0 keeps the newest entry at the top of the log list.
                MainWindow.obrivexLogDataGridObsCollection.Insert(0, log);
            }
        }

        internal sealed class LogContentState
        {
            public MainWindow Owner;
            public string content;

            public void WriteLog()
            {
                LogDataGridClass log = new LogDataGridClass();
                log.time = DateTime.Now.ToString();
                log.content = content;
                MainWindow.obrivexLogDataGridObsCollection.Insert(0, log);
            }
        }

        internal sealed class OrderListLoader
        {
            public MainWindow Owner;
            public List<OrderMinXiDataGridClass> obrivexOrderMinXiList;

            public void LoadOrders()
            {
                for (int i = 0; i < obrivexOrderMinXiList.Count; i++)
                {
                    Owner.jqbOrderMinXiDataGridObsCollection.Add(MainWindow.CopyOrderMinXi(obrivexOrderMinXiList[i]));
                }
                // The source list is emptied and dropped once copied, so each loader can fill the
                // collection only once.
                obrivexOrderMinXiList.Clear();
                obrivexOrderMinXiList = null;
            }
        }

        internal sealed class ProgressReporter
        {
            public MainWindow Owner;
            public int countOfAll;
            public int indexOfCurrent;

            public void Report()
            {
                Owner.ShowProgress(countOfAll, indexOfCurrent);
            }
        }

        internal sealed class ResultClearer
        {
            public List<YouHuaReturnClass> youHuaReturnList;

            public void ClearResults()
            {
                MainWindow.ClearYouHuaReturnList(youHuaReturnList);
            }
        }

        internal sealed class ShutdownHandler
        {
            public MainWindow Owner;
            public string args;

            /// <summary>
            /// Remote close requests go out first, then local hosts, clients and timers are shut,
            /// and the process exits last with the given arguments.
            /// </summary>
            public void Shutdown()
            {
                RalneDex.Service9ForCloseComputerServer.Service9ForCloseClient closeComputerClient = new RalneDex.Service9ForCloseComputerServer.Service9ForCloseClient();
                closeComputerClient.CloseComputerServer();
                RalneDex.Service10ForClose.Service10ForCloseMySelfClient closeMySelfClient = new RalneDex.Service10ForClose.Service10ForCloseMySelfClient();
                closeMySelfClient.CloseMySelf();
                MainWindow.CloseServiceHosts();
                MainWindow.CloseClients();
                MainWindow.StopTimers();
                MainWindow.ReleaseResources();
                Owner.ExitWithArgs(args);
            }
        }

        internal sealed class SubDataBaseWatchdog
        {
            public DispatcherTimer timerForCheckFaulted;
            public MainWindow Owner;

            public void OnTick(object sender, EventArgs e)
            {
                // Like the other watchdogs, this rebuilds the subscription client once, on the
                // first fault seen, and then stops its timer.
                if (Owner.clientForSubDataBase.State == CommunicationState.Faulted)
                {
                    Owner.CreateClientForSubDataBase();
                    timerForCheckFaulted.Stop();
                }
            }
        }

        internal sealed class SubscriptionRegistrar
        {
            public DispatcherTimer timer;
            public MainWindow Owner;

            public void OnTick(object sender, EventArgs e)
            {
                // Subscribing waits until a guid exists; ticks before that do nothing, and the
                // timer stops after the first subscription so it happens only once.
                if (!string.IsNullOrEmpty(MainWindow.guid))
                {
                    Owner.clientForSubDataBase.Subscribe("<text 5371>", MainWindow.guid, Owner.passwordBoxForCloundShouQuan.Password);
                    Owner.clientForSubDataBase.Subscribe("<text 5396>", MainWindow.guid, Owner.passwordBoxForCloundShouQuan.Password);
                    LogDataGridClass log = new LogDataGridClass();
                    log.time = DateTime.Now.ToString();
                    log.content = "<text 16980>";
                    Owner.AddLog(log);
                    timer.Stop();
                }
            }
        }

        internal sealed class CloudSyncMonitor
        {
            public DispatcherTimer timerForCloundTiGongClient;
            public DispatcherTimer timerForCheckFaulted;
            public MainWindow Owner;

            public void OnTick(object sender, EventArgs e)
            {
                if (Owner.clientForCloundTiGong.State != CommunicationState.Faulted)
                {
                    // Machine info is built only when at least one cloud setting row exists.
                    if (Owner.jqbCloundSetDataGridCollection.Count > 0)
                    {
                        ObrivexMachineInfo machineInfo = MainWindow.GetMachineInfo(Owner.jqbCloundSetDataGridCollection.ToList(), MainWindow.guid, Owner.textBoxForCloundTiGongName.Text, Owner.textBoxForCloundTiGongUri.Text);
                        LogDataGridClass log = new LogDataGridClass();
                        log.content = string.Concat("<text 16999>", machineInfo.cpuPinLv.ToString(), "<text 17006>", machineInfo.cpuUserStatus.ToString());
                        Owner.AddLog(log);
                        // A NaN CPU frequency means no usable reading, so nothing is sent; the
                        // value is still logged above.
                        if (!double.IsNaN(machineInfo.cpuPinLv))
                        {
                            Owner.clientForCloundTiGong.UpdateMachineInfoAsync(machineInfo, MainWindow.guid, Owner.passwordBoxForCloundShouQuan.Password);
                        }
                    }
                }
                else
                {
                    // A faulted client stops the update timer; OnFaultCheck then builds a new
                    // client.
                    timerForCloundTiGongClient.Stop();
                }
            }

            public void OnFaultCheck(object sender, EventArgs e)
            {
                if (Owner.clientForCloundTiGong.State == CommunicationState.Faulted)
                {
                    Owner.CreateClientForCloundTiGong();
                    timerForCheckFaulted.Stop();
                }
            }
        }
    }
}
