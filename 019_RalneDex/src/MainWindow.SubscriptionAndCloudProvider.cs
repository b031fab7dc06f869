/*
 * Starts a helper process, then connects this window to a subscription service and a cloud
 * service, and handles the data each one delivers. WmiInitAndServiceAndTuoPanStartTpl launches the
 * helper on a pool task. Only if that task runs to completion does it build the subscription
 * client on UiScheduler. The subscription service pushes a data set through SendDataBase, then
 * files one by one through SendBytes. Once the number of distinct files equals the count carried
 * by the data set, SendBytes forwards the collection to the local client and sets
 * youHuaWorkingBool. The cloud client is rebuilt whenever its channel faults. Its login completion
 * handler starts or winds down optimization work from the task marker the server returns, sharing
 * lockObj and the reset data with SendDataBase.
 */
using System;
using System.Linq;

namespace RalneDex
{
    /// <summary>
    ///     MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window, Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        private void
            WmiInitAndServiceAndTuoPanStartTpl(string
                args)
        {
            // StartNew runs the launch on a thread-pool thread, so the caller returns at once and
            // does not wait for the helper to start.
            var T1 = System.Threading.Tasks.Task.Factory.StartNew(() => ProcessStartComputerServerAndTuoPanForTestClientInit(args));
            // OnlyOnRanToCompletion skips the continuation if the launch task faulted or was
            // cancelled, so an exception from Process.Start means ClientForDataBaseInit never
            // runs. Running on UiScheduler puts the client and its DispatcherTimers on that
            // scheduler's thread, and each DispatcherTimer ticks on the Dispatcher of the thread
            // that created it.
            var T2 = T1.ContinueWith((System.Threading.Tasks.Task resultTask) => { ClientForDataBaseInit(); }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.OnlyOnRanToCompletion, UiScheduler);
        }


        private void
            ProcessStartComputerServerAndTuoPanForTestClientInit(string
                args)        {
            string computerServerPath =
                @"C:\Users\Public\Documents\obrivex\ProcessForYouHuaXiTong\ComputerServerAndTuoPanForTestClient.exe";
            // The helper is started here regardless of args, and a second time only when the file
            // named by args does not exist and the first start left no running instance.
            var computerServerProcess = System.Diagnostics.Process.Start(computerServerPath);
            // Process.Start returns null when it starts no new process resource, and this check
            // treats that like an instance that has already exited. The null test comes first, so
            // HasExited is never read on a null reference.
            if (!System.IO.File.Exists(args) && (null == computerServerProcess || computerServerProcess.HasExited))
            {
                System.Diagnostics.Process.Start(computerServerPath);
            }
        }


        public void ClientForDataBaseInit()
        {
            // InstanceContext(this) makes this window the callback object. Pushes from the service
            // therefore arrive as the callback contract methods implemented further down,
            // SendDataBase and SendBytes.
            this.clientForSubDataBase =
                new RalneDex.Service3ForSubDataBase.MySubscriptionService3Client(
                    new System.ServiceModel.InstanceContext(this));
            this.clientForSubDataBase.SubscribeCompleted +=
                new System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(
                    this.clientForSubDataBase_SubscribeCompleted);
            this.clientForSubDataBase.UnsubscribeCompleted +=
                new System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(
                    this.clientForSubDataBase_UnsubscribeCompleted);
            // ClientForDataBaseSub only starts a timer; nothing in this method calls Subscribe
            // directly.
            ClientForDataBaseSub();

            //启动一个Timer来检测与服务器的连接是否合格。
            var timerForCheckFaulted = new System.Windows.Threading.DispatcherTimer();
            // TimeSpan(0, 0, 10) is ten seconds. The timer keeps firing until stopped, calling
            // timerForSubDataBaseCheckFaulted_Tick each time.
            timerForCheckFaulted.Interval = new System.TimeSpan(0, 0, 10);
            timerForCheckFaulted.Tick += new System.EventHandler(this.timerForSubDataBaseCheckFaulted_Tick);
            timerForCheckFaulted.Start();
        }

        public void ClientForDataBaseSub()
        {
            //在规定时间请求一次订阅，确保和guid一致
            var timer = new System.Windows.Threading.DispatcherTimer();
            // Fires every two seconds, repeatedly. Each call of this method creates one more
            // independent timer wired to timer_Tick.
            timer.Interval = new System.TimeSpan(0, 0, 2);
            timer.Tick += new System.EventHandler(this.timer_Tick);
            timer.Start();
        }

        private void
            clientForSubDataBase_SubscribeCompleted(object
                        sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Both completion handlers only log: success writes the handler name, and failure
            // appends the error message. Neither one retries or rebuilds the client.
            if (null == e.Error)
            {
                ObrivexInformAdd(nameof(clientForSubDataBase_SubscribeCompleted));
                return;
            }

            ObrivexInformAdd(nameof(clientForSubDataBase_SubscribeCompleted) + @" " + e.Error.Message);
        }

        private void
            clientForSubDataBase_UnsubscribeCompleted(object
                        sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                ObrivexInformAdd(nameof(clientForSubDataBase_UnsubscribeCompleted));
                return;
            }

            ObrivexInformAdd(nameof(clientForSubDataBase_UnsubscribeCompleted) + @" " + e.Error.Message);
        }


        /// <summary>
        /// First step of a transfer from the subscription service. Under lockObj it empties the
        /// parameter and result dictionaries and replaces the pipe object that SendBytes fills. The
        /// login handler takes the same lock for its reset, so the two resets never interleave. The
        /// log line reads countOfBytesDict after the lock is released.
        /// </summary>
        public void SendDataBase(YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp)
        {
            lock (lockObj)
            {
                ObrivexCanShuDictConHelp.canShuDictCon.Clear();
                YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Clear();
                youHuaDataBaseNeedForTransPipe = new YouHuaDataBaseNeedForTransPipe(youHuaDataBaseNeedForTransTcp);
            }

            ObrivexInformAdd(nameof(SendDataBase) + @" " + youHuaDataBaseNeedForTransPipe.countOfBytesDict);
        }


        public void SendBytes(string fileNameName, byte[] bytes)
        {
            // A repeated file name keeps its first bytes and does not raise the count. The count
            // is compared on every call, though. So with countOfBytesDict 3, the third distinct
            // name triggers forwarding, and a later repeat of any of those names finds Count still
            // 3 and triggers it again.
            if (!youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.ContainsKey(fileNameName))
            {
                youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.Add(fileNameName, bytes);
            }

            if (youHuaDataBaseNeedForTransPipe.countOfBytesDict ==
                youHuaDataBaseNeedForTransPipe.bytesDictForMoXingDllAndHistoryListAll.Count)
            {
                ObrivexInformAdd(@"拽不我啊，准备去服务器开启优化");
                // SendDataBaseForTransPipeAsync starts the send. Dispatcher.Invoke then runs the
                // follow-up synchronously on the window's thread and blocks this callback until
                // that follow-up returns.
                client1ForLocal.SendDataBaseForTransPipeAsync(youHuaDataBaseNeedForTransPipe, @"SendDataBase");
                Dispatcher.Invoke(() => Client1ForLocalAfterSendDataBaseCompleted(fileNameName));
                // Marks optimization as running. When the login handler later sees no task, it
                // uses this flag to decide whether to kill the pipe process and reset the shared
                // data.
                youHuaWorkingBool = true;
            }

            ObrivexInformAdd(fileNameName + @" " + bytes.Length);
        }


        //--------------------下面的方法体，都属于订阅者回调函数------------
        public System.IAsyncResult BeginSendDataBase(RalneDex.YouHuaDataBaseNeedForTransTcp
                youHuaDataBaseNeedForTransTcp, System.AsyncCallback callback,
            object asyncState)
        {
            // The Begin/End forms of the callback contract are stubs: Begin returns null and End
            // does nothing. Only the synchronous SendDataBase and SendBytes above carry work.
            return null;
        }

        public void EndSendDataBase(System.IAsyncResult result)
        {
        }

        public System.IAsyncResult BeginSendBytes(string fileNameName, byte[] bytes, System.AsyncCallback callback,
            object asyncState)
        {
            return null;
        }

        public void EndSendBytes(System.IAsyncResult result)
        {
        }


        //------------------云拖盘的客户端--------------
        public void ObrivexClondTiGongClientInit()
        {
            ClientForCloundCreateNew();
        }

        /// <summary>
        /// Hold the timers of the current cloud client so that a rebuild can stop them before
        /// creating new ones.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer timerForCloundTiGongClientCurrent;
        private System.Windows.Threading.DispatcherTimer timerForCloundTiGongCheckFaultedCurrent;

        private void
            ClientForCloundCreateNew()
        {
            // A new client instance is built each time; the old client is aborted and its handlers
            // and timers are removed first, so a rebuild leaves only one pair of timers.
            if (null != this.clientForCloundTiGong)
            {
                this.clientForCloundTiGong.LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted -=
                    this.clientForCloundTiGong_LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted;
                this.clientForCloundTiGong.RequestCanShuListListCompleted -=
                    this.clientForCloundTiGong_RequestCanShuListListCompleted;
                this.clientForCloundTiGong.SendJieGuoCompleted -=
                    this.clientForCloundTiGong_SendJieGuoCompleted;
                // Abort tears the channel down immediately. Close would throw on a faulted
                // channel, and Faulted is the state that leads here from the login handler.
                this.clientForCloundTiGong.Abort();
            }
            if (null != this.timerForCloundTiGongClientCurrent)
            {
                // A stopped DispatcherTimer no longer raises Tick, so the old heartbeat and
                // fault-check handlers go quiet even though they stay attached.
                this.timerForCloundTiGongClientCurrent.Stop();
            }
            if (null != this.timerForCloundTiGongCheckFaultedCurrent)
            {
                this.timerForCloundTiGongCheckFaultedCurrent.Stop();
            }
            this.clientForCloundTiGong =
                new ServiceForCloundTiGongClient.Service1ForCloundPcManageClient();
            this.clientForCloundTiGong.LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted +=
                new System.EventHandler<ServiceForCloundTiGongClient.LoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedEventArgs
                >(this.clientForCloundTiGong_LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted);
            this.clientForCloundTiGong.RequestCanShuListListCompleted +=
                new System.EventHandler<ServiceForCloundTiGongClient.RequestCanShuListListCompletedEventArgs>(
                    this.clientForCloundTiGong_RequestCanShuListListCompleted);
            this.clientForCloundTiGong.SendJieGuoCompleted +=
                new System.EventHandler<ServiceForCloundTiGongClient.SendJieGuoCompletedEventArgs>(
                    this.clientForCloundTiGong_SendJieGuoCompleted);
            //发送心跳，因为使用双重协议，导致channel终结。
            var timerForCloundTiGongClient = new System.Windows.Threading.DispatcherTimer();
            // Heartbeat interval of one second, calling timerForCloundClient_Tick.
            timerForCloundTiGongClient.Interval = new System.TimeSpan(0, 0, 1);
            timerForCloundTiGongClient.Tick += new System.EventHandler(this.timerForCloundClient_Tick);
            timerForCloundTiGongClient.Start();
            this.timerForCloundTiGongClientCurrent = timerForCloundTiGongClient;
            //启动一个Timer来检测与服务器的连接是否合格。
            var timerForCheckFaulted = new System.Windows.Threading.DispatcherTimer();
            // Fault check every ten seconds through timerForCloundClient_checkFaulted_Tick.
            timerForCheckFaulted.Interval = new System.TimeSpan(0, 0, 10);
            timerForCheckFaulted.Tick += new System.EventHandler(this.timerForCloundClient_checkFaulted_Tick);
            timerForCheckFaulted.Start();
            this.timerForCloundTiGongCheckFaultedCurrent = timerForCheckFaulted;
        }


        private void
            clientForCloundTiGong_LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted(object sender,
                ServiceForCloundTiGongClient.LoginAndSendInfoAndGetTaskWorkingBiaoShiCompletedEventArgs e)
        {
            if (null == e.Error)
            {
                LogDataGridClass temp;
                temp = new LogDataGridClass();
                temp.time = System.DateTime.Now.ToString();
                temp.message = @"youHuaWorkingBool  " + youHuaWorkingBool;
                // This first log entry is written before lockObj is taken, on every successful
                // completion.
                obrivexLogDataGridObsCollection.Add(temp);

                lock (lockObj)
                {
                    //null是为了异常情况。
                    if (null != e.Result)
                    {
                        //true是为了非异常情况.
                        if (e.Result.loginBool)
                        {
                            if (null != e.Result.taskWorkingBiaoShi)
                            {
                                temp = new LogDataGridClass();
                                temp.time = System.DateTime.Now.ToString();
                                temp.message = @"有任务，任务id是 ->" + e.Result.taskWorkingBiaoShi.guid;
                                obrivexLogDataGridObsCollection.Add(temp);

                                // A task starts only after the server reports the same marker
                                // twice. The first report that differs from jqbTaskWorkingBiaoShi
                                // in guid or time just stores it in the else branch. A later
                                // report that matches both fields requests the parameter lists.
                                if (jqbTaskWorkingBiaoShi.guid == e.Result.taskWorkingBiaoShi.guid &&
                                    jqbTaskWorkingBiaoShi.time == e.Result.taskWorkingBiaoShi.time)
                                {
                                    float grandTotalTime = 0f;
                                    // Sums needTimeForOne over included rows whose itemName is
                                    // "limit" or "类型"; all other rows are ignored.
                                    for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
                                    {
                                        ObrivexCloundSetDataGrid obrivexCloundSetDataGrid = jqbCloundSetDataGridCollection[i];
                                        if ("limit" == obrivexCloundSetDataGrid.itemName ||
                                            "类型" == obrivexCloundSetDataGrid.itemName)
                                        {
                                            if (obrivexCloundSetDataGrid.itemIncluded)
                                            {
                                                grandTotalTime += obrivexCloundSetDataGrid.needTimeForOne;
                                            }
                                        }
                                    }

                                    // Worked example: included "limit" at 5 and "类型" at 3 give 8.
                                    // With 2 entries already in canShuDictCon the total becomes 6.
                                    // The int cast truncates toward zero, so 6.7 would be sent as
                                    // 6, and the value can go negative.
                                    grandTotalTime -= ObrivexCanShuDictConHelp.canShuDictCon.Count;
                                    // jqbTaskWorkingBiaoShi equals the server's marker at this
                                    // point, so the request names the confirmed task.
                                    clientForCloundTiGong.RequestCanShuListListAsync(guid,
                                        passwordBoxForCloundShouQuan.Password, jqbTaskWorkingBiaoShi, (int)grandTotalTime);

                                    temp = new LogDataGridClass();
                                    temp.time = System.DateTime.Now.ToString();
                                    temp.message = @"本客户端开始运行优化启动，阻塞10秒";
                                    obrivexLogDataGridObsCollection.Add(temp);
                                }
                                else
                                {
                                    jqbTaskWorkingBiaoShi.guid = e.Result.taskWorkingBiaoShi.guid;
                                    jqbTaskWorkingBiaoShi.time = e.Result.taskWorkingBiaoShi.time;
                                }
                            }
                            else
                            {
                                // The server reports no task. If work was marked running, this
                                // kills the pipe process, clears the shared dictionaries and
                                // writes logs for the local client and each client in
                                // clientForNeiWangList. The flag is cleared in both cases.
                                if (youHuaWorkingBool)
                                {
                                    ObrivexKillAllProcessFromProcessNameHelp.KillProcessFromName(@"YouHuaPipeForWin2");
                                    temp = new LogDataGridClass();
                                    temp.time = System.DateTime.Now.ToString();
                                    temp.message = @"优化阶段结束，准备初始化优化相关数据";
                                    obrivexLogDataGridObsCollection.Add(temp);
                                    ObrivexCanShuDictConHelp.canShuDictCon.Clear();
                                    YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Clear();
                                    // Replaces the pipe object, so a later SendBytes works on a
                                    // new instance rather than the finished transfer's dictionary.
                                    youHuaDataBaseNeedForTransPipe = new YouHuaDataBaseNeedForTransPipe();
                                    ObrivexWriteServiceLogFile(client1ForLocal);
                                    for (int i = 0; i < clientForNeiWangList.Count; i++)
                                    {
                                        ObrivexWriteNeiWangLogFile(clientForNeiWangList[i],macForLocalForNeiWangUse);
                                    }
                                }

                                youHuaWorkingBool = false;
                                temp = new LogDataGridClass();
                                temp.time = System.DateTime.Now.ToString();
                                temp.message = @"优化工作已经完成";
                                obrivexLogDataGridObsCollection.Add(temp);
                            }
                        }
                        else
                        {
                            ObrivexInformAdd(@"登录系统未知问题 发生， 重启吧");
                        }
                    }
                    else
                    {
                        ObrivexInformAdd(@"null == e.Result 发生， 重启吧");
                    }
                }
            }
            else
            {
                // Only a Faulted channel leads to a rebuild. Any other error in this completion is
                // dropped without a log entry.
                if (System.ServiceModel.CommunicationState.Faulted == clientForCloundTiGong.State)
                {
                    ObrivexInformAdd(nameof(clientForCloundTiGong_LoginAndSendInfoAndGetTaskWorkingBiaoShiCompleted)
                                 + @"存在 Faulted 状态， " + e.Error.Message);
                    //channel处于坏的状态，只能重新构造一个。
                    ClientForCloundCreateNew();
                }
            }
        }

        public void ClientForDataBaseUnSub()
        {
            // The same unsubscribe request, with the same identity string and password, is issued
            // twice in a row. The catch only sees exceptions thrown while starting the calls;
            // failures of the calls themselves are reported through UnsubscribeCompleted.
            try
            {
                clientForSubDataBase.UnsubscribeAsync(
                    guid + @" MoXingTestClient Tester@Sample " + passwordBoxForCloundShouQuan.Password, guid,
                    passwordBoxForCloundShouQuan.Password);
                clientForSubDataBase.UnsubscribeAsync(
                   guid + @" MoXingTestClient Tester@Sample " + passwordBoxForCloundShouQuan.Password, guid,
                   passwordBoxForCloundShouQuan.Password);
                ObrivexInformAdd(nameof(ClientForDataBaseUnSub));
            }
            catch (System.Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
    }
}
