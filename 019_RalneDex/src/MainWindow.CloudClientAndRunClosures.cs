/*
 * Nested helper classes of MainWindow that carry state for timer handlers, task continuations and
 * log updates. CloundSettings writes the cloud options to a file. ClientCreationContext lets two
 * timers share one client: one polls a port test, the other swaps in a new client when the current
 * one faults. OptimizationRunState runs an optimization in two phases. Execute clears old results,
 * builds parameter combinations, shows them and loads model DLL bytes. OnCompleted, taking a Task,
 * either hands unfinished work to the cloud path or finishes. The log classes insert entries at
 * the top of the shared log collection.
 */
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
        /// <summary>
        /// Holds the cloud and sharing options as plain fields; Save is the only behaviour and has
        /// no matching reader here.
        /// </summary>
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

            public void Save()
            {
                // The file name is fixed, and File.WriteAllLines replaces any existing file rather
                // than appending to it.
                string path = string.Concat(MainWindow.obrivexAppStartPath, "<text 4672>");
                List<string> lines = new List<string>();
                // Eleven lines are written in this fixed order, with booleans as "True" or
                // "False", so anything reading the file must use the same positions.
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

        /// <summary>
        /// Shared by the two timer handlers below, so a client replaced in OnFaultedTick is the one
        /// OnCheckTick tests on later ticks.
        /// </summary>
        internal sealed class ClientCreationContext
        {
            public Service2ForOtherPcClient clientForNeiWang;
            public DispatcherTimer timerForTestDuanKouAndLogion;
            public DispatcherTimer timerForCheckFaulted;
            public MainWindow Owner;
            public ObrivexCloundSetDataGrid cloundDataGrid;

            /// <summary>
            /// Once the client is faulted or closed, this handler stops its own timer and nothing
            /// here restarts it.
            /// </summary>
            public void OnCheckTick(object sender, EventArgs e)
            {
                if (clientForNeiWang.State != CommunicationState.Faulted && clientForNeiWang.State != CommunicationState.Closed)
                {
                    // A port test is started only while the row's status is null or empty; any
                    // status text skips the tick.
                    if (!string.IsNullOrEmpty(cloundDataGrid.status))
                    {
                        return;
                    }
                    // The grid row is passed as the async call's state argument.
                    clientForNeiWang.TestDuanKouOpenBoolAsync(cloundDataGrid);
                }
                else
                {
                    timerForTestDuanKouAndLogion.Stop();
                }
            }

            public void OnFaultedTick(object sender, EventArgs e)
            {
                // Any tick while the client is still healthy does nothing, so this timer only acts
                // on the first fault it sees, or stops once the client is closed (replaced).
                if (clientForNeiWang.State == CommunicationState.Faulted)
                {
                    // The row is marked disconnected before the replacement client is created, so
                    // it never looks connected during the swap.
                    cloundDataGrid.isConnected = false;
                    clientForNeiWang = Owner.Client2ForNeiWangCreateNew(cloundDataGrid);
                    timerForCheckFaulted.Stop();
                }
                else if (clientForNeiWang.State == CommunicationState.Closed)
                {
                    timerForCheckFaulted.Stop();
                }
            }
        }

        /// <summary>
        /// Wraps a single client reference in a mutable field.
        /// </summary>
        internal sealed class LocalClientHolder
        {
            public Service2ForOtherPcClient client2Tmp;
        }

        /// <summary>
        /// Same single-field shape as LocalClientHolder, kept as a separate type.
        /// </summary>
        internal sealed class RemoteClientHolder
        {
            public Service2ForOtherPcClient client2Tmp;
        }

        /// <summary>
        /// Execute does the run's work, and OnCompleted matches a Task continuation that follows
        /// it.
        /// </summary>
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
                // Clearing first means the list shown below holds only this run's results.
                YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Clear();
                // Every timing is measured from the same start, so each value is cumulative. For
                // example, if show ends at 3.2 s and bytes at 3.5 s, loading bytes took 0.3 s.
                double secondsForCanShu = watch.Elapsed.TotalSeconds;
                // Set before CanShuZhuHeCreate, which follows it.
                MainWindow.keyForYouHuaProjectAndDirPath = youHuaDataBaseNeed.youHuaBaseInfo.ToString();
                CanShuZhuHeCreateHelp.CanShuZhuHeCreate(zhiBiaoMoXingShuXingDataGridList);
                double secondsForZhuHe = watch.Elapsed.TotalSeconds;
                Window.ShowYouHuaReturnList(YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Values.ToList());
                double secondsForShow = watch.Elapsed.TotalSeconds;
                // The DLL bytes are read only after the results list is displayed.
                youHuaDataBaseNeed.bytesDictForMoXingDll = ZendeVo.ObrivexGetDllBytesDictFromFileWatcher.ObrivexGetDllBytesDict(directory, MainWindow.obrivexFilesWatcherForTest);
                double secondsForBytes = watch.Elapsed.TotalSeconds;
                watch.Stop();
                Window.JqbLogInsertDispatcher(string.Concat(new string[]
                {
                    "<text 16824>", secondsForCanShu.ToString(),
                    "<text 16837>", secondsForZhuHe.ToString(),
                    "<text 16852>", secondsForShow.ToString(),
                    "<text 16867>", secondsForBytes.ToString()
                }));
            }

            /// <summary>
            /// Stops the optimization state first, then logs the combination total against the
            /// parameter dictionary size.
            /// </summary>
            public void OnCompleted(Task resultTask)
            {
                Window.SetYouHuaStopped();
                Window.JqbLogInsertDispatcher(string.Concat("<text 16882>", CanShuZhuHeCreateHelp.sumForCanShuZhuHe.ToString(), "<text 16905>", ObrivexCanShuDictConHelp.canShuDictCon.Count.ToString()));
                // Fewer results than combinations means work is left. For example, with 100
                // combinations and 60 results, the data is sent and a cloud start is requested.
                // With 100 or more results, WhenTasksAllHaveDone runs instead.
                if (YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Count < CanShuZhuHeCreateHelp.sumForCanShuZhuHe)
                {
                    Window.JqbLogInsertDispatcher(string.Concat("<text 16930>", youHuaDataBaseNeed.historyListAll.Count.ToString()));
                    Window.JqbLogInsertDispatcher(string.Concat("<text 16955>", youHuaDataBaseNeed.historyListForJingXi.Count.ToString()));
                    Window.SendYouHuaDataBaseNeed(youHuaDataBaseNeed);
                    Window.ClientForCloundTaskReqStartYouHua();
                    Window.DispatcherTimerForLastJieGuo();
                }
                else
                {
                    Window.WhenTasksAllHaveDone();
                }
                // The grid is refreshed and the final result list is shown again on both branches.
                Window.dataGridForYouHuaJieGuo.UpdateLayout();
                Window.dataGridForYouHuaJieGuo.Items.Refresh();
                Window.ShowYouHuaReturnList(YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Values.ToList());
                // The genetic step runs only when the static flag is set, and it reuses the same
                // grid list as the combinations.
                if (MainWindow.yiChuanBool)
                {
                    Window.YiChuanSuanFa(zhiBiaoMoXingShuXingDataGridList);
                }
            }
        }

        /// <summary>
        /// Its OnFinished takes a Task[] as a continuation over several tasks and reads the shared
        /// stopwatch's elapsed time.
        /// </summary>
        internal sealed class LargeComputeRun
        {
            public Stopwatch watch;
            public MainWindow Owner;

            public void OnFinished(Task[] result)
            {
                double seconds = watch.Elapsed.TotalSeconds;
            }
        }

        internal sealed class LogAppender
        {
            public MainWindow Owner;
            public LogDataGridClass log;

            public void AddEntry()
            {
                // Inserting at index 0 keeps the newest entry at the top of the log collection.
                MainWindow.obrivexLogDataGridObsCollection.Insert(0, log);
            }
        }

        internal sealed class LogContentState
        {
            public MainWindow Owner;
            public string content;

            /// <summary>
            /// Stamps a new entry with the current local time in the default string format, then
            /// inserts it at the top like AddEntry.
            /// </summary>
            public void WriteLog()
            {
                LogDataGridClass log = new LogDataGridClass();
                log.time = DateTime.Now.ToString();
                log.content = content;
                MainWindow.obrivexLogDataGridObsCollection.Insert(0, log);
            }
        }
    }
}
