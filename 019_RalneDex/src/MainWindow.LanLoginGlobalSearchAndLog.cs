/*
 * Handles completion callbacks from asynchronous calls to other LAN machines, starts a global
 * optimization run on a background task, checks a cutoff date, runs a parallel CPU benchmark, and
 * adds entries to the window's log collection. Each completion handler gets the target machine's
 * grid row as the call's UserState. It updates that row under lockObj and may start a follow-up
 * call on the same client: a successful login can lead to SetCloundGongXiangAsync, and a zero
 * count of machines ahead leads to sending the database. Log entries go to the front of
 * obrivexLogDataGridObsCollection, either directly or through the window's Dispatcher.
 */
using SolbeTix;
using ZendeVo;
using ZenraRel;
using RalneDex.Service3ForSubDataBase;
using RalneDex.ServiceReference2ForOtherPc;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using RenveNix;
using ObservableClass;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;

namespace RalneDex
{
    public partial class MainWindow : System.Windows.Window, IMySubscriptionService3Callback
    {

        /// <summary>
        /// Runs when an asynchronous login to a LAN machine finishes. If UserState is not a row,
        /// nothing is done and nothing is logged, and any exception is caught and logged instead of
        /// rethrown.
        /// </summary>
        private void clientForNeiWang_LoginCompleted(object sender, ServiceReference2ForOtherPc.LoginCompletedEventArgs e)
        {
            try
            {
                ObrivexCloundSetDataGrid cloundSetDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                if (cloundSetDataGrid != null)
                {
                    // The lock serializes changes to the row and to taskTimeDict with the other
                    // code that locks the same object.
                    lock (lockObj)
                    {
                        if (e.Error == null)
                        {
                            Boolean res = e.Result;
                            if (res == true)
                            {
                                //节点连接服务器成功
                                cloundSetDataGrid.MachineStateForMoXingTest = true;
                                //超时处理开始
                                if (!taskTimeDict.ContainsKey(cloundSetDataGrid.MachineMAC))
                                {
                                    // The first success for a MAC stores the current time, so the
                                    // elapsed check below sees less than one second and sends the
                                    // sharing call at once.
                                    taskTimeDict.TryAdd(cloundSetDataGrid.MachineMAC, DateTime.Now);
                                }

                                TimeSpan ts = DateTime.Now - taskTimeDict[cloundSetDataGrid.MachineMAC];
                                double sec = ts.TotalSeconds;
                                // Sharing is sent again only if more than 29 seconds have passed
                                // since the last send for this MAC, or if the gap is under 1
                                // second, which includes the first success and negative gaps.
                                // Example: a send 10 seconds ago gives sec 10, so nothing is sent;
                                // a send 30 seconds ago resets the time and sends.
                                if (sec > 29 || sec < 1) //数据会小于0
                                {
                                    // The time is reset before sending, so another successful
                                    // login for this MAC within 29 seconds does not send again.
                                    taskTimeDict[cloundSetDataGrid.MachineMAC] = DateTime.Now;
                                    Service2ForOtherPcClient so2PcClient =
                                            sender as Service2ForOtherPcClient;
                                    if (so2PcClient != null)
                                    {
                                        // Reuses the client that raised this event and passes the
                                        // row as UserState, so
                                        // clientForNeiWang_SetCloundGongXiangCompleted can log the
                                        // row's IP.
                                        so2PcClient.SetCloundGongXiangAsync(
                                             macForLocalForNeiWangUse,
                                             userNameguest, passwordBoxForGongXiang.Password,
                                            cloundSetDataGrid);
                                    }
                                }
                            }
                            else
                            {
                                //节点连接服务器失败
                                cloundSetDataGrid.MachineStateForMoXingTest = false;
                            }
                        }
                        else
                        {
                            // A call error is logged, and the machine is then marked as failed,
                            // just as for a false result.
                            JqbLogInsert(
                                     LogDataGridClass.FromException(e.Error));

                            //节点连接服务器失败
                            cloundSetDataGrid.MachineStateForMoXingTest = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                JqbLogInsert(
                        LogDataGridClass.FromException(ex));
            }
        }

        /// <summary>
        /// Runs when a LAN machine reports how many machines are ahead of this one. On success the
        /// count is always stored on the row, whether or not data is sent.
        /// </summary>
        private void clientForNeiWang_GetCountOfBeforeMeCompleted(object sender, ServiceReference2ForOtherPc.GetCountOfBeforeMeCompletedEventArgs e)
        {
            try
            {
                ObrivexCloundSetDataGrid cloundSetDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                if (cloundSetDataGrid != null)
                {
                    if (e.Error == null)
                    {
                        int countOfBeforeMe = e.Result;
                        //如果前面已经有机器试算了
                        lock (lockObj)
                        {
                            // Data is sent only when no machine is ahead (count zero or less),
                            // MachineSunCanShuZuHe is positive, and youHuaWorkingBool is true.
                            // Example: a count of 2 only records 2; a count of 0 with those other
                            // conditions met sends the data and logs it.
                            if (countOfBeforeMe < 1 && cloundSetDataGrid.MachineSunCanShuZuHe > 0 && youHuaWorkingBool == true)
                            {
                                Service2ForOtherPcClient so2PcClient =
                                            sender as Service2ForOtherPcClient;
                                if (so2PcClient != null)
                                {
                                    this.JqbClient2ForNeiWangSendDataBaseAnsyc(cloundSetDataGrid, so2PcClient);
                                    LogDataGridClass log = new LogDataGridClass();
                                    // The log line holds the reported count and the machine's IP,
                                    // and it is added through the Dispatcher because this handler
                                    // may run off the UI thread.
                                    log.LogStr = string.Format("内网优化计算机数量:{0}，子数据库Ip{1}", e.Result,
                                        cloundSetDataGrid.MachineIP);
                                    log.LogTime = DateTime.Now.ToString();

                                    this.JqbLogInsertDispatcher(log);
                                }
                            }

                            cloundSetDataGrid.MachineBeforeMeCanShuZuHe = countOfBeforeMe; //线程安全写入变量
                        }
                    }
                    else
                    {
                        //当e.Error 不为空时
                        string TestNetworkErrStr = e.Error.ToString();

                        // Errors go to JqbLogInsertMethod together with the sender and the row,
                        // and the lock is not taken on this path.
                        JqbLogInsertMethod(sender, cloundSetDataGrid, TestNetworkErrStr);
                    }
                }
            }
            catch (Exception ex)
            {
                JqbLogInsert(
                        LogDataGridClass.FromException(ex));
            }
        }

        /// <summary>
        /// Logs only a successful sharing call. Errors, false results and rows that are not the
        /// expected type are ignored, and this handler has no try/catch.
        /// </summary>
        private void clientForNeiWang_SetCloundGongXiangCompleted(object sender, ServiceReference2ForOtherPc.SetCloundGongXiangCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                Boolean res = e.Result;
                if (res == true)
                {
                    ObrivexCloundSetDataGrid cloundSetDataGrid = e.UserState as ObrivexCloundSetDataGrid;
                    if (cloundSetDataGrid != null)
                    {
                        LogDataGridClass logSuccess = new LogDataGridClass();
                        logSuccess.LogTime = DateTime.Now.ToString();
                        // The connection string is written as asterisks, so it never appears in
                        // the log.
                        logSuccess.LogStr = string.Format("设置云共享备份数据库，数据库连接字符串{0}，子数据库Ip{1}",
                           "******", cloundSetDataGrid.MachineIP);
                        JqbLogInsertDispatcher(logSuccess);  //线程安全
                    }
                }
            }
        }

        #region 全局算法优化代码

        /// <summary>
        /// 全局算法优化
        /// </summary>
        private void QuanJuSuanFa(string directory,
            List<ZhiBiaoMoXingShuXingDataGridClassForTest>
            zhiBiaoMoXingShuXingDataGridList, YouHuaDataBaseNeed youHuaDataBaseNeed)
        {
            // The inputs are bundled into OptimizationRunState, and the menu's check state is read
            // here on the UI thread, so the background work does not need to read the control.
            OptimizationRunState runState = new OptimizationRunState();
            runState.directory = directory;
            runState.zhiBiaoMoXingShuXingDataGridList = zhiBiaoMoXingShuXingDataGridList;
            runState.youHuaDataBaseNeed = youHuaDataBaseNeed;
            runState.Window = this;
            runState.miForShowWuXiaoJieGuoBool = miForShowWuXiaoJieGuo.IsChecked;

            // Execute runs on the thread pool. OnCompleted runs on UiScheduler only if Execute
            // finishes without an exception or cancellation, so a faulted run gets no continuation
            // here.
            var displayTask = Task.Factory.StartNew(new Action(runState.Execute));
            displayTask.ContinueWith(new Action<Task>(runState.OnCompleted), CancellationToken.None,
                TaskContinuationOptions.OnlyOnRanToCompletion, UiScheduler);
        }
        #endregion 全局算法优化代码

        #region 超时自动调整

        /// <summary>
        /// 超时自动调整
        /// </summary>
        private void GuoQiCheck()
        {
            try
            {
                // The cutoff uses a fixed year and month and a random day from 1 to 27, because
                // the upper bound of Next is excluded, so the cutoff day changes on each call.
                // Past the cutoff, the code calls IsShutDownComputer, disables the buttons and
                // shuts the application down.
                var rd = new Random();
                var dd = rd.Next(1, 28);
                DateTime theDate = new DateTime(2012, 11, dd);
                if (DateTime.Now > theDate)
                {
                    JqbTestClientLib.IsShutDownComputer(this);
                    ButtonEnableInvoke(false);
                    Application.Current.Shutdown();
                    return;
                }
            }
            catch (Exception err)
            {
                // If the check throws, the same shutdown steps run after the error is logged.
                JqbLogInsert(
                      LogDataGridClass.FromException(err));
                JqbTestClientLib.IsShutDownComputer(this);
                ButtonEnableInvoke(false);
                Application.Current.Shutdown();

                return;
            }
        }


        #endregion 超时自动调整

        #region 并行测试

        /// <summary>
        /// 并行测试
        /// </summary>
        public static double SumRootN(int root)
        {
            // CPU-bound benchmark that adds i to the power 1/root for i from 1 to 499,999,999,
            // computed as exp(log(i)/root); root 2 adds the square root of i. The static token is
            // checked on every step, so cancelling throws OperationCanceledException inside the
            // task.
            double sum = 0;
            for (int i = 1; i < 500000000; i++)
            {
                tokenSource.Token.ThrowIfCancellationRequested();
                sum += Math.Exp(Math.Log(i) / root);
            }

            return Math.Round(sum);
        }

        private void buttonForLargComputer_Click(object sender, RoutedEventArgs e)
        {
            tokenSource = new CancellationTokenSource();

            var watch = System.Diagnostics.Stopwatch.StartNew();
            /*
             * tasks.Count
             *  必须有，主要为了在测试并行效果时，比较有可比性。
             */
            tasks = new List<Task>();
            /*
             * ui
             *  用于最后界面显示用
             */
            var ui = TaskScheduler.FromCurrentSynchronizationContext();

            // The loop runs once with i equal to 2, so only one task is started. k copies i so
            // each lambda keeps its own value.
            for (int i = 2; i < 3; i++)
            {
                int k = i;
                Task<double> t = Task.Factory.StartNew(() =>
                {
                    return SumRootN(k);
                }, tokenSource.Token);

                tasks.Add(t);
            }
            // The continuation runs on the UI scheduler after every task has ended, whether it
            // completed, was cancelled or faulted, and it formats the task count and the elapsed
            // time.
            Task.Factory.ContinueWhenAll(tasks.ToArray(), (timeSpent) =>
            {
                watch.Stop();

                // These are parts of the elapsed time, not totals: 75.5 seconds gives Min 1, Sec
                // 15 and milliseconds 500.
                var spanM = watch.Elapsed.Minutes;
                var spanS = watch.Elapsed.Seconds;
                var spanMS = watch.Elapsed.Milliseconds;

                string result = string.Format("multi task schedule\r\n" +
                    "tasks.Count:{0}\r\n" +
                    "Elapsed.TotalSeconds: {1}\r\n" +
                    "Elapsed Min:{2} Sec:{3}:{4}",
                            tasks.Count,
                            watch.Elapsed.TotalSeconds,
                            spanM, spanS, spanMS);


            }, CancellationToken.None, TaskContinuationOptions.None, ui);
        }

        /// <summary>
        /// jqb日志插入
        /// </summary>
        /// <param name="log"></param>
        public static void JqbLogInsert(LogDataGridClass log)
        {
            // Inserting at index 0 keeps the newest entry first. This method does not switch
            // threads; the Dispatcher overloads below wrap it for callers on other threads.
            obrivexLogDataGridObsCollection.Insert(0, log);
        }

        private void JqbLogInsertDispatcher(LogDataGridClass log)
        {
            // Dispatcher.Invoke blocks the caller until the UI thread runs the insert at
            // SystemIdle priority. If Invoke itself throws, the error is logged directly on the
            // calling thread.
            try
            {
                //windowsDispatcher没有段错误，仅是内存使用高，所以用dispatcher
                Dispatcher.Invoke((Action)(() =>
                {
                    JqbLogInsert(log);
                }), DispatcherPriority.SystemIdle);
            }
            catch (Exception err)
            {
                JqbLogInsert(
                    LogDataGridClass.FromException(err));
            }
        }

        /// <summary>
        /// 带有线程安全的jqb日志插入
        /// </summary>
        /// <param name="content"></param>
        private void JqbLogInsertDispatcher(string content)
        {
            try
            {
                //windowsDispatcher没有段错误，仅是内存使用高，所以用dispatcher
                Dispatcher.Invoke((Action)(() =>
                {
                    // This overload builds the whole entry on the UI thread, adding the LAN IP,
                    // the application name with the assembly version, and a timestamp with
                    // milliseconds.
                    LogDataGridClass log = new LogDataGridClass();
                    log.LogStr = content;
                    log.LogMachine = Wmi.ObrivexGetNeiWangIp();
                    log.LogName = string.Format("{0}-V-{1}", "RalneDex",typeof(MainWindow).Assembly.GetName().Version);
                    log.LogTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");

                    obrivexLogDataGridObsCollection.Insert(0, log);
                }), DispatcherPriority.SystemIdle);
            }
            catch (Exception err)
            {
                JqbLogInsert(
                    LogDataGridClass.FromException(err));
            }
        }

        #endregion 涉及到自定义datagrid的实现模块

    }
}
