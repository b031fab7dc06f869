// Members of MainWindow that nothing in the build calls and that need classes of another version
// (or a back-test engine) that the tree does not hold; left out of the build (README, "Left out of the
// build"). Each block names the file it was taken from.
namespace RalneDex
{
    public partial class MainWindow
    {

        // ---- from MainWindow.StatusAndResultsGrid.cs ----
        
        public void YouHuaReturnChartAdd(System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList) {
            // Filtering happens before the empty check, so a batch with only results hidden by the
            // menu toggle adds nothing to the chart.
            youHuaReturnList = ObrivexQuanYiList.QuWuXiaoJieGuoList(youHuaReturnList, this.miForShowWuXiaoJieGuo.IsChecked);
            if ((youHuaReturnList.Count < 1)) {
                return;
            }
            System.Collections.Generic.List<double> balanceList = new System.Collections.Generic.List<double>();
            System.Collections.Generic.List<YouHuaReturnClass>.Enumerator enumerator = youHuaReturnList.GetEnumerator();
            try {
                for (; enumerator.MoveNext(); ) {
                    YouHuaReturnClass returnClass = enumerator.Current;
                    this.dataSerForYouHua.DataPoints.Add(new Visifire.Charts.DataPoint());
                    // Each point is named after the last path segment of its run directory, so two
                    // runs with the same folder name get the same label.
                    System.Linq.Enumerable.Last<Visifire.Charts.DataPoint>(this.dataSerForYouHua.DataPoints).Name = System.Linq.Enumerable.Last<string>(returnClass.directoryName.Split(new char[] {
                                    '\\'}));
                    System.Linq.Enumerable.Last<Visifire.Charts.DataPoint>(this.dataSerForYouHua.DataPoints).YValue = ((double)(returnClass.youHuaReturnZiDuan.balanceEnd结束资金));
                    balanceList.Add(((double)(returnClass.youHuaReturnZiDuan.balanceEnd结束资金)));
                }
            }
            finally {
                enumerator.Dispose();
            }
            // Label spacing is recomputed only on batches where indexOfBalanceChart ends in 1,
            // giving about ten labels. With fewer than 10 points the cast gives 0.
            if (((this.indexOfBalanceChart % 10) 
                        == 1)) {
                ((Visifire.Charts.Axis)(this.axisForYouHua)).AxisLabels.Interval = ((double)(((int)(((double)(this.dataSerForYouHua.DataPoints.Count)) / 10d))));
            }
            // Grow the Y axis only when the new batch exceeds the current maximum, padding by a
            // tenth of the batch range and rounding down to a multiple of axisAddMin. Example: max
            // 12000, min 9000, axisAddMin 500 gives 12300, rounded to 12000. axisAddMin must be
            // nonzero, or the modulo yields NaN.
            if ((balanceList.Max() > System.Convert.ToDouble(((Visifire.Charts.Axis)(this.axesyForYouHua)).AxisMaximum.ToString()))) {
                double yValue = balanceList.Max();
                double yAdd = (yValue + ((yValue - balanceList.Min()) 
                                    / 10d));
                ((Visifire.Charts.Axis)(this.axesyForYouHua)).AxisMaximum = ((int)(yAdd - (yAdd % ((double)(this.axisAddMin)))));
            }
            // Mirror of the maximum case: pad below the batch minimum by a tenth of the range,
            // then round toward zero to a multiple of axisAddMin. Example: min 9000, max 12000,
            // axisAddMin 500 gives 8700, rounded to 8500.
            if ((balanceList.Min() < System.Convert.ToDouble(((Visifire.Charts.Axis)(this.axesyForYouHua)).AxisMinimum.ToString()))) {
                double yValue = balanceList.Min();
                double yAdd = (yValue - ((balanceList.Max() - yValue) 
                                    / 10d));
                ((Visifire.Charts.Axis)(this.axesyForYouHua)).AxisMinimum = ((int)(yAdd - (yAdd % ((double)(this.axisAddMin)))));
            }
        }

        // ---- from MainWindow.LanPcTransfer.cs ----

        private void CreateNewClientForError(object sender, ObrivexCloundSetDataGrid cloundDataGrid, string error)
        {
            if (cloundDataGrid != null)
            {
                var client = sender as RalneDex.ServiceReference2ForOtherPc.Service2ForOtherPcClient;
                if (client != null)
                { //删除无法工作的WCF服务
                    // Finds the first client whose endpoint host equals the row's YouHuaNo and
                    // replaces it in place. The list length and positions stay the same. The old
                    // client is not closed here.
                    for (int i = 0; i < clientForNeiWangList.Count; i++)
                    {
                        if (clientForNeiWangList[i].Endpoint.Address.Uri.Host.Equals(cloundDataGrid.YouHuaNo))
                        {
                            clientForNeiWangList[i] = Task2ForNeiWangManager.CreateNewClient(this, cloundDataGrid);
                            break;
                        }
                    }
                }
            }

            // The error is logged even when the row or sender is null and no client was replaced.
            LogDataGridClass jqbLogDataGridClass = new LogDataGridClass();
            jqbLogDataGridClass.jqbUInfo = error;
            jqbLogDataGridClass.jqbDateTimeInfo = DateTime.Now.ToString();
            JqbLogDataGridAdd(jqbLogDataGridClass);
        }

        // ---- from MainWindow.CloudTaskQueue.cs ----

        /// <summary>
        /// 将jqbZhiBiaoMoXingInfoDictFor*MoXing*字典写入文件。
        /// </summary>
        private void SerObrivexZhiBiaoMoxingNeiZhiAndDiy()
        {
            // Writes each dictionary back to the folder it was loaded from.
            ObrivexSerDictObrivexMoXingNamexSubSubAndTextForHead(obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi, obrivexAppStartPath + "obrivexMoXingNeiZhiDianLiu");
            ObrivexSerDictObrivexMoXingNamexSubSubAndTextForHead(obrivexZhiBiaoMoXingInfoDictForMoXingDiy, obrivexAppStartPath + "obrivexMoXingWeiTuoDianLiu");
        }


        /// <summary>
        /// 取消云服务客户端操作
        /// </summary>
        private void ObrivexSetClientWorkForCloundOnlyEsc()
        {
            for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
            {
                ObrivexCloundSetDataGrid obrivexCloundSetDataGrid = jqbCloundSetDataGridCollection[i];
                if (obrivexCloundSetDataGrid.FuLiXianShi == Visibility.Visible && obrivexCloundSetDataGrid.ObrivexCheckBoxForFuWu.IsChecked == true)
                {
                    for (int j = 0; j < clientForNeiWangList.Count; j++)
                    {
                        // Uses the same name rule as the timer, so cancelling reaches the same
                        // client that was given work.
                        if ((clientForNeiWangList[j].Name.Substring(5)) == obrivexCloundSetDataGrid.ObrivexTbForName.Text)
                        {
                            UseServiceChannleGetAccountDyF(clientForNeiWangList[j], macForLocalForNeiWangUse);
                            break;

                        }
                    }
                }
            }
        }

        // ---- from MainWindow.ParameterGridAndClosing.cs ----
		// 起DispatcherTimer来跑task查询
		private void DispatcherTimerForTask()
		{
			System.Windows.Threading.DispatcherTimer timerForTask = new global::System.Windows.Threading.DispatcherTimer();
			// This polls every 10 seconds on the UI thread, so the client calls below run on that
			// thread.
			timerForTask.Interval = new System.TimeSpan(0, 0, 10);
			timerForTask.Tick += new System.EventHandler((obj, eve) =>
			{
				if (MainWindow.youHuaWorkingBool == false)
				{
					// The cast needs IsChecked to be non-null. A null value from an indeterminate
					// state would throw inside the tick.
					if (((bool)this.ischeckedtogglebutton.IsChecked) == false)
					{
						this.WhenTasksAllHaveDone();
						timerForTask.Stop();
					}
					else
					{
						int countCanPlay = 0;
						// This indexes the first WpsCountInt clients, so clientForNeiWangList must
						// hold at least that many entries.
						for (int i = 0; i < this.WpsCountInt; i++)
						{
							countCanPlay = countCanPlay + this.clientForNeiWangList[i].JqbGetClientCanPlayCountClient();
						}
						// Completion means the counts add up to WpsCountInt. For example, 3
						// clients each reporting 1 gives 3.
						if (countCanPlay == this.WpsCountInt)
						{
							this.WhenTasksAllHaveDone();
							timerForTask.Stop();
						}
					}
				}
			});
			timerForTask.Start();
		}
		// 停止所有
		private void EscOrTasksFinished()
		{
			// The token is cancelled first, so running work sees the stop before the flag and
			// files change.
			MainWindow.tokenSource.Cancel();
			this.buttonForStart.IsEnabled = true;
			if (MainWindow.youHuaWorkingBool == true)
			{
				// The flag is cleared before writing, so a second call does not write the result
				// file again.
				MainWindow.youHuaWorkingBool = false;
				WriteYouHuaJieGuoFile();
			}
			RalneDex.NeiWangIpForShiYongClass.JqbNeiWangIpForShiYongChaXunClearStart();
			for (int inx = 0; inx < this.clientForNeiWangList.Count; inx++)
			{
				this.clientForNeiWangList[inx].JqbTestWpfMainOtherPCPortClientStart(MainWindow.macForLocalForNeiWangUse);
			}
			// Unlike Window_Closing, this call does not check the channel state first.
			this.clientForCloundTaskReq.JqbClientForCloundTaskJieGouGengXinMainStart(MainWindow.guid);
			RalneDex.NeiWangIpForShiYongClass.XianShiNeiWangIpZiYuanShiYong(this);
		}
		private void LordaZaInitForBenJi()
		{
			RalneDex.ClientArgsClass.JqbClientThreadArgs();
			RalneDex.ServiceForWpfReq2Class.JqbWpfReqServerBegin(this);
			RalneDex.NeiWangIpForShiYongClass.XianShiNeiWangIpZiYuanShiYong(this);
			RalneDex.ClientInitClass.LordaZaInitForBenJiBegin(this);
			RalneDex.NeiWangIpForShiYongClass.JqbNeiWangIpForShiYongUpdateBegin(this);
			// The first filter entry combines all three model extensions, and the other entries
			// narrow to one extension each.
			string filter = "JqbMoXing Files (*.jqbmx,*.jqbmxmj,*.jqbmxcsjson)|*.jqbmx;*.jqbmxmj;*.jqbmxcsjson|JqbMoXing Files (*.jqbmx)|*.jqbmx|JqbMoXing Files (*.jqbmxmj)|*.jqbmxmj|JqbMoXing Files (*.jqbmxcsjson)|*.jqbmxcsjson|All files (*.*)|*.*";
			RalneDex.OpenAndSaveClass.BtnOpenClick(this, filter);
			RalneDex.SaveCloudForAnYinSiAndChangOriginalTimerClass.SaveCloudChangOriginalTimerBegin(this, null);
			RalneDex.JqbNeiWangIpFileGetClass.JqbNetWorkGetTableOrInsertWarning(this);
			RalneDex.GetFileAndClientIpAddressStartClass.GetFileAndClientIPAddressStart(this);
			RalneDex.JqbReqGetJsonInterfaceClass.JqbReqGetJsonInterfaceBegin(this);
			RalneDex.QingChuWpsProcessClass.QingChuWpsProcess(this);
			RalneDex.JqbSelectXiangMuBianHaoMoXingAllClass.JqbSelectXiangMuBianHaoMoXingStart(this);
		}
		private void LordaZaInitForBackground()
		{
			RalneDex.NeiWangIpForShiYongClass.JqbNeiWangIpForShiYongUpdateBegin(this);
			// In the background path this marker string is passed where the desktop path passes a
			// file filter.
			string filter = "SaveCloudChangOriginalTimerBegin";
			RalneDex.OpenAndSaveClass.BtnOpenClick(this, filter);
			RalneDex.SaveCloudForAnYinSiAndChangOriginalTimerClass.SaveCloudChangOriginalTimerBegin(this, "SaveCloudChangOriginalTimerBegin");
			RalneDex.JqbNeiWangIpFileGetClass.JqbNetWorkGetTableOrInsertWarning(this);
			RalneDex.QingChuWpsProcessClass.QingChuWpsProcess(this);
			RalneDex.ClientInitClass.LordaZaInitForBackgroundBegin(this);
		}
		private void TitleAndAboutUpdate(SolbeTix.ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXing)
		{
			this.TitleAndUpdate(jqbZhiBiaoMoXing.defaultZhiBiaoMoXingName);
		}

        // ---- from MainWindow.CloudClientAndRunClosures.cs ----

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


        internal sealed class ComputeTaskState
        {
            public LargeComputeRun Parent;
            public int TickCount;

            public double GetElapsedSeconds()
            {
                return MainWindow.ComputeForTest(TickCount);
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

        // ---- from MainWindow.MachineGrid.cs ----





        public void CloundDataGridColAdd(ObrivexCloundSetDataGrid cloundSetDataGrid)
        {

            // A row is added only when its MAC is not yet in macDataGridColDict. A MAC is recorded
            // only when non-empty, so rows with an empty MAC are never matched against later rows.
            if (!macDataGridColDict.ContainsKey(cloundSetDataGrid.mac))
            {

                jqbCloundSetDataGridCollection.Add(cloundSetDataGrid);

                if (!cloundSetDataGrid.mac.JqbIsNullOrEmptyForString())
                {
                    macDataGridColDict.Add(cloundSetDataGrid.mac, cloundSetDataGrid.name);
                }
            }

        }

        // ---- from MainWindow.ReportListAndGenetic.cs ----



        // ---- from MainWindow.ParameterLoadAndModelChoice.cs ----

    /// <summary>
    /// Copies only valueCurrent, and only for names already in the current dictionary; loaded names
    /// the current model lacks are ignored and the rest keep their values.
    /// </summary>
    private void LoadCanShuUPdateDataGrid(ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXingInfoLoad)
    {
      try
      {
        foreach (CanShu c in jqbZhiBiaoMoXingInfoLoad.canShuDict.Values.ToList())
        {
          if (obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.ContainsKey(c.name))
          {
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict[c.name].valueCurrent = c.valueCurrent;
          }
        }

        //鍦ㄨ繖閲屾洿鏂扮晫闈㈡墍鏈夊弬鏁板€兼樉绀哄键
        CanShuDataGridUpdate(obrivexZhiBiaoMoXingInfoForYouHua.canShuDict);

      }

      catch (Exception ex)
      {

        ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());

      }
    }

        // ---- from MainWindow.CommissionAndProductBox.cs ----

        public static string JqbGetNameToShowForGrid(int label)
        {
            try
            {
                if (obrivexReportStuctsAllNewestDictionary.ContainsKey(label))
                {
                    // Stock names take precedence. A label found in both dictionaries gets the
                    // stock name.
                    return obrivexReportStuctsAllNewestDictionary[label].mszName;
                }
                else if (obrivexQihuoAllNewestDict.ContainsKey(label) || obrivexZhuLiLabelList.Contains(label))
                {
                    return label.JqbGetQiHuoName();
                }
                // An unknown label gives an empty name instead of throwing, so grid display does
                // not fail.
                return "";
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
                return "";
            }
        }

        // ---- from MainWindow.cs ----





        /// <summary>
        /// Each call wipes and redraws the result charts. The equity lines are drawn before the
        /// order details.
        /// </summary>
        private void ObrivexChartOthersShow(List<OrderMinXiDataGridClass> orderMinXiList,
            List<ObrivexHistory> obrivexQuanYiList, bool sortNeedBool)
        {
            try
            {
                dataSerForPoint.DataPoints.Clear();
                dataSerForYingKui.DataPoints.Clear();

                dataSerForMonthColumn.DataPoints.Clear();
                dataSerForJiaoYiLiang.DataPoints.Clear();
                dataSerForYingKuiDiy.DataPoints.Clear();
                dataSerForJiaoYiLiangDiy.DataPoints.Clear();
                dataSerForQuanYi.DataPoints.Clear();
                dataSerForPinZhong.DataPoints.Clear();
                dataSerForPointFenBu.DataPoints.Clear();
                dataSerForPointFenBu2.DataPoints.Clear();
                dataSerForYingKuiFenBu.DataPoints.Clear();
                dataSerForYingKuiFenBu2.DataPoints.Clear();

                // All series are cleared before this check. An empty order list therefore leaves
                // every chart blank instead of showing the previous run's results.
                if (orderMinXiList.Count < 1)//20160330
                {
                    return;
                }
                //权益
                QuanYiLinesShowInChart(obrivexQuanYiList);//线路图
                //详细信息
                OrdersShowInChart(orderMinXiList, sortNeedBool);
            }
            catch (Exception ex)
            {
                // Chart errors are logged and not rethrown, so a failed redraw can leave the
                // charts partly filled.
                ObrivexXiTongInHelp.ObrivexLastDllException(ex.ToString());
            }
        }

        /// <summary>
        /// 核心撮合函数
        /// </summary>
        private void ObrivexMoXingTestMoNiRecOrders模拟及时成交撮合(List<ObrivexOrderClass> obrivexOrderList, uint timeSend,
            Int32 label, List<ObrivexHistory> historyListAll, List<ObrivexHistory> historyList,
            List<ObrivexCangDanOpeningClass> obrivexCangDanOpeningList,
            Dictionary<string, List<ObrivexOrderMinXiClass>> obrivexOrderMinXiDict,
            Dictionary<string, CThostFtdcOrderField> obrivexOrderForCtpDict,
            Dictionary<string, CThostFtdcTradeField> obrivexTradeForCtpDict, 
            CThostFtdcTradingAccountField obrivexCtpAccount,
            Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp> obrivexZhangHaoCangDanDict,
            ref float balance, float balanceStart, ref int idForOrderMinXi,
            List<OrderMinXiDataGridClass> obrivexOrderMinXiList,//20160330
            int indexOfMoNiXunHuan,//代表在优化过程中第几次运行
            bool youHuaBool)
        {
            //函数放置到一个外部dll函数
            ObrivexMoXingYouHuaTplLib.MoXingYouHua.ObrivexMoXingTestMoNiRecOrders模拟及时成交撮合
                (obrivexOrderList,
                timeSend,
                label,
                historyListAll,
                historyList,
                obrivexCangDanOpeningList,
                obrivexOrderMinXiDict,
                obrivexOrderForCtpDict,
                obrivexTradeForCtpDict,
                obrivexCtpAccount,
                obrivexZhangHaoCangDanDict,
                ref balance,
                balanceStart,
                ref idForOrderMinXi,
                obrivexOrderMinXiList,
                indexOfMoNiXunHuan, youHuaBool, obrivexQuanYiList);
        }


        /// <summary>
        /// 最后一格检查是否需要清仓
        /// </summary>
        private void ObrivexLastTickClose最后一格检查清仓(float balanceStart, List<ObrivexHistory> historyListAll, int frontId,
            int sessionId, float shouXuFeiMeiShou, int dunShuMeiShou, string nameToShow,
            Dictionary<string, CThostFtdcOrderField> obrivexOrderForCtpDict,
            Dictionary<string, List<ObrivexOrderMinXiClass>> obrivexOrderMinXiDict,
            List<ObrivexCangDanOpeningClass> obrivexCangDanOpeningList,
            List<OrderMinXiDataGridClass> obrivexOrderMinXiList, 
            ref float balance, ref int idForOrderMinXi,
            List<ObrivexHistory> historyListTmp,
            uint timeSend,DateTime dateTimeSend, int indexOfMoNiXunHuan,
            bool youHuaBool)
        {
            //函数放置到一个外部dll函数
            ObrivexMoXingYouHuaTplLib.MoXingYouHua.ObrivexLastTickCloseDanCangZuiHouYiGeTickQingCang
                (balance, historyListAll, frontId, 
                sessionId, shouXuFeiMeiShou, dunShuMeiShou, nameToShow,
                obrivexOrderForCtpDict, obrivexOrderMinXiDict, obrivexCangDanOpeningList, obrivexOrderMinXiList,
                ref balance, ref idForOrderMinXi, historyListTmp, timeSend, 
                dateTimeSend, indexOfMoNiXunHuan,
                youHuaBool, obrivexQuanYiList);
        }




        /// <summary>
        /// 订单撮合函数
        /// </summary>
        private void ObrivexOrderCuoHe订单撮合判断是否可以成交(List<ObrivexHistory> historyListAll, List<ObrivexHistory> historyList,
            ref CThostFtdcOrderField orderWeiTuo, DateTime dateTimeSend, string keyForOrder, Boolean jiShiBool,
            List<ObrivexCangDanOpeningClass> obrivexCangDanOpeningList,
            Dictionary<string, List<ObrivexOrderMinXiClass>> obrivexOrderMinXiDict,
            Dictionary<string, CThostFtdcOrderField> obrivexOrderForCtpDict,
            Dictionary<string, CThostFtdcTradeField> obrivexTradeForCtpDict,
            Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp> obrivexZhangHaoCangDanDict,
            ref float balance, float balanceStart,
            List<OrderMinXiDataGridClass> obrivexOrderMinXiList, ref int idForOrderMinXi, 
            int indexOfMoNiXunHuan, bool youHuaBool)
        {
            // This passes straight through to the shared matching library, with the window's
            // obrivexQuanYiList added as the last argument. balance and idForOrderMinXi are passed
            // by ref and change in the caller.
            ObrivexMoXingYouHuaTplLib.MoXingYouHua.ObrivexOrdersCuoHeToOrderForCtp
                (historyListAll, historyList,
              ref orderWeiTuo, dateTimeSend, keyForOrder, jiShiBool,
            obrivexCangDanOpeningList,
            obrivexOrderMinXiDict,
            obrivexOrderForCtpDict,
            obrivexTradeForCtpDict,
            obrivexZhangHaoCangDanDict,
                ref balance, balanceStart,
                 obrivexOrderMinXiList, ref idForOrderMinXi, 
                indexOfMoNiXunHuan, youHuaBool, obrivexQuanYiList);
        }

        /// <summary>
        /// 账户数据导入回测模型
        /// </summary>
        private void BrineDorInZhangHaoDataToMoXingForCtpMoNi(ObrivexCtpZhangHaoClass obrivexCtpZhangHaoClass,
            Dictionary<string, CThostFtdcOrderField> obrivexOrderForCtpDict,
            Dictionary<string, CThostFtdcTradeField> obrivexTradeForCtpDict,
            CThostFtdcTradingAccountField obrivexCtpAccount,
            Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp> obrivexZhangHaoCangDanDict)
        {
            // This loads the account's orders, trades, funds and positions into the dictionaries
            // and account object supplied by the caller.
            ObrivexMoXingYouHuaTplLib.MoXingYouHua.ObrivexZhangHaoDataToMoXingForCtpMoNi
                (obrivexCtpZhangHaoClass, obrivexOrderForCtpDict, obrivexTradeForCtpDict,
                obrivexCtpAccount, obrivexZhangHaoCangDanDict);
        }

        // ---- from MainWindow.SharingSettings.cs ----
        /// <summary>
        /// Applies each strategy parameter by one of three routes picked by indexOfMoShi: 0 through
        /// the proxy client, 1 through the loaded assembly, 2 through the object instance. Any
        /// other value applies nothing. The label argument is not read here.
        /// </summary>
        private static void ZhiBiaoMoXingSetValue(int label, string brineDorNamespaceName, string brineDorClassName, List<CanShu> canShuList, JqbProxyClient proxyObj, Assembly assembly, object obj, int indexOfMoShi)
        {
            try
            {
                switch (indexOfMoShi)
                {
                    case 0:
                        foreach (var canshuItem in canShuList)
                        {
                            // A parameter with an empty current value is skipped, so its target
                            // keeps whatever value it already had rather than taking valueDefaul.
                            if (!string.IsNullOrEmpty(canshuItem.valueCurrent))
                            {
                                object objOut = JqbClientMethod.GetTypeFromStringForStrategy(canshuItem.type, canshuItem.valueCurrent, canshuItem.valueDefaul);
                                // The full type name is namespace plus "." plus class name, e.g.
                                // "Ns" and "Cls" give "Ns.Cls".
                                proxyObj.JqbSetValue(brineDorNamespaceName + "." + brineDorClassName, canshuItem.name, objOut);
                            }
                        }
                        break;
                    case 1:
                        foreach (var canshuItem in canShuList)
                        {
                            if (!string.IsNullOrEmpty(canshuItem.valueCurrent))
                            {
                                object objOut = JqbClientMethod.GetTypeFromStringForStrategy(canshuItem.type, canshuItem.valueCurrent, canshuItem.valueDefaul);
                                LorvaRiaClass.AssemblyDllSetValue(assembly, brineDorNamespaceName + "." + brineDorClassName, canshuItem.name, objOut);
                            }
                        }
                        break;
                    case 2:
                        foreach (var canshuItem in canShuList)
                        {
                            if (!string.IsNullOrEmpty(canshuItem.valueCurrent))
                            {
                                object objOut = JqbClientMethod.GetTypeFromStringForStrategy(canshuItem.type, canshuItem.valueCurrent, canshuItem.valueDefaul);
                                LorvaRiaClass.GetValue(obj, brineDorNamespaceName + "." + brineDorClassName, canshuItem.name, objOut);
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // One bad parameter throws out of the loop, so the parameters after it in the list
                // are not applied either.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Passes every argument straight through, unchanged and in the same order, to the shared
        /// routine that feeds market, order, trade and account data to the strategy module.
        /// </summary>
        private void JqbAddDataToDllForZhiBiaoAndMoXingDiy(int label,
            List<ObrivexHistory> jqbHistoryKShowList,
            uint zhouQi,
            List<ObrivexHistory> minuteOneDateListToday,
            List<ObrivexHistory> minuteOneDateListBeforeToday,
            ObrivexBuySellClass jqbBuySell,
            BrineDorPanKou jqbPanKou,
            List<object> listObjectIn,
            Dictionary<string, CThostFtdcOrderField> jqbOrderForCtpDict,
            Dictionary<string, CThostFtdcTradeField> jqbTradeForCtpDict,
            CThostFtdcTradingAccountField jqbCtpAccount,
            Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp> jqbZhangHaoCangDanDict,
            bool newBarBool
            )
        {
            LorvaRiaAddDataAndSetXYBoolFun.JqbAddDataToDllForZhiBiaoAndMoXingDiy(label,
                jqbHistoryKShowList,
                zhouQi,
                minuteOneDateListToday,
                minuteOneDateListBeforeToday,
                jqbBuySell,
                jqbPanKou,
                listObjectIn,
                jqbOrderForCtpDict,
                jqbTradeForCtpDict,
                jqbCtpAccount,
                jqbZhangHaoCangDanDict,
                newBarBool);
        }

        // ---- from MainWindow.LocalServerClient.cs ----

        /// <summary>
        /// Shows the label and fills the commission box from the matching fee model. The first
        /// positive field wins, in this order: meiShouJiaGe, the margin ratio, baoZhengJin, then
        /// shouXuFei_ping.
        /// </summary>
        private void LabelForShangPingContentChange(int label)
        {
            try
            {
                labelForShangPing.Content = label.ToString();

                bool labelIsExist = false;
                // The loop does not stop at the first match, so a later duplicate label overwrites
                // the text set by an earlier one.
                foreach (var model in shouXuFeiObservColl)
                {
                    if (model.label == label.ToString())
                    {
                        labelIsExist = true;
                        if (model.meiShouJiaGe > 0)
                        {
                            comboBoxForShouXuFei.Text = model.meiShouJiaGe.ToString();
                        }
                        else if (model.jiaoYiFangShiBaoZhengJinZhanBi_ZuiDiYuJinKouBi > 0)
                        {
                            comboBoxForShouXuFei.Text = model.jiaoYiFangShiBaoZhengJinZhanBi_ZuiDiYuJinKouBi.ToString();
                        }
                        else if (model.baoZhengJin > 0)
                        {
                            comboBoxForShouXuFei.Text = model.baoZhengJin.ToString();
                        }
                        else if (model.shouXuFei_ping > 0)
                        {
                            comboBoxForShouXuFei.Text = model.shouXuFei_ping.ToString();
                        }
                    }
                }
                // With no matching fee model, the box falls back to the application name.
                if (labelIsExist == false)
                {
                    comboBoxForShouXuFei.Text = MyGlobalClass.obrivexAppName;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Counts are read and the parameter collection is cleared before the database is sent. The
        /// send is asynchronous, and its completion is reported in
        /// client1ForLocal_SendDataBaseCompleted.
        /// </summary>
        void ClientsInit(YouHuaDataBaseNeed youHuaDataBaseNeed)
        {
            int countInt = 0, countOfSquence = 0, countOfPc = 0, countOfCloud = 0;
            this.GetCountForContagories(out countInt, out countOfSquence, out countOfPc, out countOfCloud);
            this.CanShuObserCollClear();

            client1ForLocal.SendDataBaseAsync(youHuaDataBaseNeed, "deGuo");
            if (countInt + countOfSquence + countOfPc + countOfCloud > 0)
            {
                Task.Factory.StartNew(() =>
                {

                }).ContinueWith(None =>
                {

                }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, UiScheduler);

            }
        }

        /// <summary>
        /// Nothing is sent when the requested count is zero or negative, or when the cache yields
        /// an empty batch.
        /// </summary>
        void ObrivexClient1SendCanShuList(int countOfSend)
        {
            if (countOfSend > 0)
            {
                List<List<CanShu>> canShuListList = GetMoShiCanShuListListCollCache(countOfSend);
                if (canShuListList.Count > 0)
                {
                    client1ForLocal.SendCanShuListListAsync(canShuListList);
                }
            }

        }

        /// <summary>
        /// Returns at once on an empty list, so dateTimeForLastJieGuo only moves forward when real
        /// results arrive.
        /// </summary>
        void ObrivexClientsGetYouHuaJieGuo(List<YouHuaReturnClass> youHuaReturnList, string diYu)
        {
            if (youHuaReturnList.Count < 1)
            {
                return;
            }
            dateTimeForLastJieGuo = DateTime.Now;
            if (clientIsCloundTiGongBool == false)
            {
                //保存获得的优化结果数据-只有非云服务端做此功能 共同被调函数
                for (int f = 0; f < youHuaReturnList.Count; f++)
                {
                    // If any result carries a youHuaBaseInfo that does not match the current
                    // project key, the whole batch is dropped and nothing is saved. This keeps
                    // results from an earlier optimization run out of the grids.
                    if (VsString.DuiBi_NotEqual(youHuaReturnList[f].youHuaBaseInfo.ToString(), keyForYouHuaProjectAndDirPath))
                    {
                        return;
                    }
                }

                // The project key is written to client.rcs only after the batch has passed the key
                // check.
                File.WriteAllText(obrivexAppStartPath + @"\client.rcs", keyForYouHuaProjectAndDirPath);
                for (int f = 0; f < youHuaReturnList.Count; f++)
                {
                    youHuaReturnList[f].youHuaReturnZiDuan.diYu = diYu;
                }

                GetClientSuiJiChuShiZhiFromConfigForFiles(ref youHuaReturnList);
                for (int f = 0; f < youHuaReturnList.Count; f++)
                {
                    // The equity list and the order-detail strings are cleared once the config
                    // values have been applied and before the results reach the grids. This keeps
                    // the large per-result data out of the stored rows.
                    youHuaReturnList[f].obrivexQuanYiList = null;
                    youHuaReturnList[f].orderMinXiDataGridStringSzList = null;
                }

                DataGridChange.ObrivexOptimizationResultReceived(youHuaReturnList);
                ObservCollClear();
                // When the grid has not been changed, the results go to the live grids. Otherwise
                // they are only saved through SaveDataGridViewYouHuaJieGuo.
                if (!DataGridChange.dataGridChangedBool)
                {
                    OptimizationResultReceived(youHuaReturnList);
                    ReceivedOptimizationResult(youHuaReturnList);
                }
                else
                {
                    SaveDataGridViewYouHuaJieGuo(youHuaReturnList);
                }
            }
            else
            {
                // A cloud provider client only forwards the results and does not save them.
                DataGridChange.ObrivexOptimizationResultReceived(youHuaReturnList);
            }
        }

        // ---- from MainWindow.CloudProviderResultsAndModelWatcher.cs ----

        private void OthersChartShowTpl(System.Collections.Generic.List<OrderMinXiDataGridClass> orderMinXiList, bool sortNeedBool)
        {
            //20150325 给折线,饼图等准备数据
            List<float> pointList = new List<float>();
            List<float> yingKuiList = new List<float>();
            //20150325 给折线月图表准备数据
            Dictionary<DateTime, List<float>> monthYingKuiDict = new Dictionary<DateTime, List<float>>();
            List<float> yingKuiMonthList = new List<float>();
            Dictionary<DateTime, float> monthVolDict = new Dictionary<DateTime, float>();

            //20150318 zs改编为自定义模型
            Dictionary<DateTime, List<float>> monthYingKuiDictDiy = new Dictionary<DateTime, List<float>>();
            List<float> yingKuiMonthListDiy = new List<float>();
            Dictionary<DateTime, float> monthVolDictDiy = new Dictionary<DateTime, float>();

            //20150318 品种统计图表准备数据
            string leiXingForDiy = EnumHelper.ToStr(ClientMethod.JqbComboxGetSelectedItem(comboBoxForShiDuan));
            Dictionary<string, float> pinZhongDict = new Dictionary<string, float>();

            // Aggregation runs off the UI thread. The collections are only read by the
            // continuation after the task has finished.
            Task yingKuiTask = new Task(() =>
            {
                OthersChartShowDataZhunBei(orderMinXiList, sortNeedBool, pointList, yingKuiList, monthYingKuiDict, yingKuiMonthList, monthVolDict, monthYingKuiDictDiy, yingKuiMonthListDiy, monthVolDictDiy, leiXingForDiy, pinZhongDict);
            });

            // The charts are drawn on UiScheduler, and only if the preparation ran to completion.
            // If it throws, nothing is redrawn and the exception stays on the task.
            yingKuiTask.ContinueWith(resultTask =>
            {
                OthersChartShow(pointList, yingKuiList, monthYingKuiDict, yingKuiMonthList, monthVolDict, monthYingKuiDictDiy, yingKuiMonthListDiy, monthVolDictDiy, pinZhongDict);
            },
            CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, UiScheduler);

            yingKuiTask.Start();
        }
        private static void OthersChartShowDataZhunBei(List<OrderMinXiDataGridClass> orderMinXiList, bool sortNeedBool, List<float> pointList, List<float> yingKuiList, Dictionary<DateTime, List<float>> monthYingKuiDict, List<float> yingKuiMonthList, Dictionary<DateTime, float> monthVolDict, Dictionary<DateTime, List<float>> monthYingKuiDictDiy, List<float> yingKuiMonthListDiy, Dictionary<DateTime, float> monthVolDictDiy, string leiXingForDiy, Dictionary<string, float> pinZhongDict)
        {
            for (int i = 0; i < orderMinXiList.Count; i++)
            {
                OrderMinXiDataGridClass item = orderMinXiList[i];
                // When sortNeedBool is true the list is walked from last to first, so every
                // collection is filled in reverse list order.
                if (sortNeedBool)
                {
                    item = orderMinXiList[orderMinXiList.Count - 1 - i];
                }

                // Only closing records are counted, so every chart built from these collections
                // reflects closed trades and opening rows add nothing.
                if (OrderDataShuJuJieGou.OpenCloseEquals(item.OpenClose, "平仓"))//20150320 由于开仓平仓枚举细分到只有开多空或平多空才能表示平仓，所以，需要避免识别不出错误
                {
                    pointList.Add(item.Point);

                    yingKuiList.Add(item.YingKui);//20150325 由于只有共享文件夹下的数据才有盈亏统计的数据，所以只好继续利用共享文件夹下的数据，在远程服务器端可以再开一个容纳统计数据的数据表，可以减少资料扫描时间

                    DateTime dtKp = ClientMethodClass.DateTimeClass.DateTimeGetFromKaiPing(item.KaiPing);
                    // Periods are keyed by the exact DateTime returned for KaiPing, so two trades
                    // share a bucket only when that value is identical.
                    if (!monthYingKuiDict.ContainsKey(dtKp))
                    {
                        monthYingKuiDict.Add(dtKp, new List<float>());
                    }
                    monthYingKuiDict[dtKp].Add(item.YingKui);//20150325 折线月图表准备数据
                    if (!monthVolDict.ContainsKey(dtKp))
                    {
                        // The count starts at 1 for the first trade in a period and is incremented
                        // afterwards. For three closes in one month the value is 3.
                        monthVolDict.Add(dtKp, 1);

                    }
                    else
                    {
                        monthVolDict[dtKp] = monthVolDict[dtKp] + 1f;
                    }

                    //20150318 zs改编为自定义模型
                    DateTime dtKpDiy = new DateTime();
                    switch (leiXingForDiy)
                    {
                        case ConstValueClass.ConstForDiyMoXing.CalSumByLeiXing.Diy_MonthLeiXing:
                            dtKpDiy = ClientMethodClass.DateTimeClass.DateTimeMonthGetFromKaiPing(item.KaiPing);
                            break;
                        case ConstValueClass.ConstForDiyMoXing.CalSumByLeiXing.Diy_WeekLeiXing:
                            dtKpDiy = ClientMethodClass.DateTimeClass.DateTimeWeekGetFromKaiPing(item.KaiPing);
                            break;
                        case ConstValueClass.ConstForDiyMoXing.CalSumByLeiXing.Diy_DayLeiXing:
                            dtKpDiy = ClientMethodClass.DateTimeClass.DateTimeDayGetFromKaiPing(item.KaiPing);
                            break;
                        case ConstValueClass.ConstForDiyMoXing.CalSumByLeiXing.Diy_HourLeiXing:
                            dtKpDiy = ClientMethodClass.DateTimeClass.DateTimeHourGetFromKaiPing(item.KaiPing);
                            break;
                        // An unrecognised or empty period type falls back to weekly grouping, the
                        // same as Diy_WeekLeiXing.
                        default:
                            dtKpDiy = ClientMethodClass.DateTimeClass.DateTimeWeekGetFromKaiPing(item.KaiPing);
                            break;
                    }
                    if (!monthYingKuiDictDiy.ContainsKey(dtKpDiy))
                    {
                        monthYingKuiDictDiy.Add(dtKpDiy, new List<float>());
                    }
                    monthYingKuiDictDiy[dtKpDiy].Add(item.YingKui);//20150325 折线月图表准备数据
                    if (!monthVolDictDiy.ContainsKey(dtKpDiy))
                    {
                        monthVolDictDiy.Add(dtKpDiy, 1);

                    }
                    else
                    {
                        monthVolDictDiy[dtKpDiy] = monthVolDictDiy[dtKpDiy] + 1f;
                    }

                    //20150318 给品种统计图表准备数据
                    if (pinZhongDict.ContainsKey(item.GuiGe))
                    {
                        // This counts trades per instrument. It does not sum profit: two closes of
                        // one GuiGe give 2.
                        pinZhongDict[item.GuiGe] = pinZhongDict[item.GuiGe] + 1f;
                    }
                    else
                    {
                        pinZhongDict.Add(item.GuiGe, 1f);

                    }
                }
            }

            //20150523
            foreach (var item in monthYingKuiDict)
            {
                var tmpForVar = ClientMethodClass.Working.ListGetAverageFloat(monthYingKuiDict[item.Key]);
                // The per-period lists are replaced by one value each. Only list contents change,
                // never dictionary keys, so the foreach stays valid; afterwards each
                // monthYingKuiDict entry holds a single element.
                monthYingKuiDict[item.Key].Clear();
                monthYingKuiDict[item.Key].Add(tmpForVar);
                // yingKuiMonthList receives the values in the same enumeration order as
                // monthYingKuiDict, so the two stay aligned for the chart.
                yingKuiMonthList.Add(tmpForVar);
            }
            foreach (var item in monthYingKuiDictDiy)
            {
                // Same reduction for the period chosen in comboBoxForShiDuan; yingKuiMonthListDiy
                // stays aligned with monthYingKuiDictDiy.
                var tmpForVarDiy = ClientMethodClass.Working.ListGetAverageFloat(monthYingKuiDictDiy[item.Key]);
                monthYingKuiDictDiy[item.Key].Clear();
                monthYingKuiDictDiy[item.Key].Add(tmpForVarDiy);
                yingKuiMonthListDiy.Add(tmpForVarDiy);
            }
            //20150325 折线图表准备数据,结束
        }

        // ---- from MainWindow.SubscriptionAndCloudProvider.cs ----

        private static void ProcessKillComputerServerAndTuoPan()
        {
            // Both helper processes are killed by process name, so any other running instance with
            // the same name is ended too.
            ObrivexKillAllProcessFromProcessNameHelp.KillProcessFromName(
                "ComputerServerAndTuoPanForTestClient");
            ObrivexKillAllProcessFromProcessNameHelp.KillProcessFromName("YouHuaPipeForWin2");
        }

        // ---- from MainWindow.LanLoginGlobalSearchAndLog.cs ----

        #region 内网通信

        public void JqbClientForNeiWangLoginAsyncForDataGrid(ObrivexCloundSetDataGrid cloundDataGrid)
        {
            if (cloundDataGrid.MachineOS != null)
            {
                if (cloundDataGrid.MachineOS.Equals(Jqb_Client_Os.Win_Xp3))
                {
                    MachineStateForMoXingTestDictHelp.AddMachineStateForMoXingTestInDict();
                    // Only machines that were started, and that report both an IP and a name, are
                    // logged in. A row with an empty IP or name is skipped without any message.
                    if (macStartedList.Contains(cloundDataGrid.MachineMAC)
                        && !string.IsNullOrEmpty(cloundDataGrid.MachineIP)
                        && !string.IsNullOrEmpty(cloundDataGrid.MachineName))
                    {
                        for (int i = 0; i < clientForNeiWangList.Count; i++)
                        {
                            // Clients are matched to the row by endpoint host. Only the first
                            // client with that host is used, because the loop breaks after it.
                            if (string.Equals(clientForNeiWangList[i].Endpoint.Address.Uri.Host,
                                cloundDataGrid.MachineIP))
                            {
                                //保存数据，在最后结果进行过滤
                                NeiWangMachineIpAndMac knowClient = new NeiWangMachineIpAndMac();
                                knowClient.MachineIP = cloundDataGrid.MachineIP;
                                knowClient.MachineMAC = cloundDataGrid.MachineMAC;

                                // The IP and MAC pair is recorded before the async login, so it is
                                // already stored when LoginCompleted runs.
                                NeiWangMachineIpAndMacHelp.AddNeiWangMachineIpAndMac(this,
                                    clientForNeiWangList, i, knowClient, cloundDataGrid);

                                // The grid row goes in as user state. The completion handlers
                                // recover it from e.UserState and drop the event when it is not a
                                // ObrivexCloundSetDataGrid.
                                clientForNeiWangList[i].JqbClientForNeiWangLoginAsync(
                                        macForLocalForNeiWangUse,
                                        userNameguest, HuoQuGongXiangJiaMiActHelp.HuoQuGongXiangJiaMiAct(this,
                                   cloundDataGrid.MachineName),
                                       cloundDataGrid);

                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion 并行测试


        #region 日志显示与管理模块
        ///<summary>
        ///测试用日志插入
        /// </summary>
        ///<param name="content">日志内容</param>
        ///<param name="dateTimeSend">纯时间</param>
        private void JqbMoXingTestLogDataListInsert(string content,
            DateTime dateTimeSend)
        {

            RalneDex.JqbTestClientLib.JqbLogDataListInsert(content,
            dateTimeSend);
        }

        /// <summary>
        /// 测试用jqbLogInsertDispatcher
        /// </summary>
        private void JqbMoXingTestLogInsertDispatcher()
        {
            try
            {
                //页面二次刷新时i有可能大于等于jqbLogDataList.Count，所以必须写i<jqbLogDataList.Count
                for (int i = 0; i < JqbTestClientLib.jqbLogDataList.Count; i++)
                {
                    obrivexLogDataGridObsCollection.Insert(0,
                    JqbTestClientLib.jqbLogDataList[i]);
                }

                JqbTestClientLib.jqbLogDataList.Clear();
            }
            catch (Exception err)
            {
                JqbLogInsert(
                    ExceptionToJqbLogClassHelp.ExceptionToJqbLogClass(err));
            }
        }

        #endregion 日志显示与管理模块

        /// <summary>
        /// 涉及到自定义datagrid的数据插入
        /// </summary>
        /// <param name="orderMinXi"></param>
        /// <param name="jqbOrderMinXiList"></param>
        private void JqbOrderMinXiDataGridObsInsert(
           OrderMinXiDataGridClass orderMinXi,
           List<OrderMinXiDataGridClass> jqbOrderMinXiList)
        {
            RalneDex.JqbTestClientLib.
              JqbOrderMinXiDataGridObsInsertToOrderMinXiDataGrid(orderMinXi,
                jqbOrderMinXiList);
        }

        /// <summary>
        /// 涉及到自定义datagrid进行线程安全化
        /// </summary>
        /// <param name="jqbOrderMinXiList"></param>
        private void JqbOrderMinXiDataGridObsInsertDispatcher(
           List<OrderMinXiDataGridClass> jqbOrderMinXiList)
        {
            try
            {
                //windowsDispatcher没有段错误，仅是内存使用高，所以用dispatcher
                Dispatcher.Invoke((Action)(() =>
                {
                    // Passing null with the list asks the helper to insert the whole list in a
                    // single call.
                    JqbOrderMinXiDataGridObsInsert(
                       null, jqbOrderMinXiList);
                }), DispatcherPriority.SystemIdle);
            }
            catch (Exception err)
            {
                JqbLogInsert(
                    ExceptionToJqbLogClassHelp.ExceptionToJqbLogClass(err));
            }
        }

        /// <summary>
        /// progressbar更新，不需要dispatcher显示，后将progressbar更新涉及到的
        /// 代码合并,应该区分开，此函数提供无参的校验iscompleted
        /// </summary>
        private void JqbProgressBarUpdate()
        {
            JqbTestClientLib.JqbProgressBarUpdate(this,
                    CanShuZhuHeCreateHelp.sumForCanShuZhuHe,
                YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Count);
        }

        /// <summary>
        /// progressbar更新,调用时注意由于两个datagird会重复更新progressbar，
        /// 所以只在主datagird更新progressbar
        /// </summary>
        public void JqbProgressBarUpdateDispatcher(int countOfAll,
            int indexOfCurrent)
        {
            try
            {
                //进度条显示部分
                //进入主线程才能更新UI

                //windowsDispatcher没有段错误，仅是内存使用高，所以用dispatcher
                Dispatcher.Invoke((Action)(() =>
                {
                    JqbTestClientLib.JqbProgressBarUpdate(this,
                      countOfAll, indexOfCurrent);
                }), DispatcherPriority.Send);
            }
            catch (Exception err)
            {
                JqbLogInsert(
                    ExceptionToJqbLogClassHelp.ExceptionToJqbLogClass(err));
            }
        }

        /// <summary>
        /// 使线程安全
        /// </summary>
        /// <param name="youHuaReturnList"></param>
        public void JqbDataGridForYouHuaJieGuoAddDispatcher(
            List<YouHuaReturnClass> youHuaReturnList)
        {
            try
            {
                //windowsDispatcher没有段错误，仅是内存使用高，所以用dispatcher
                Dispatcher.Invoke((Action)(() =>
                {
                    JqbDataGridForYouHuaJieGuoAdd(youHuaReturnList);
                }), DispatcherPriority.Send);
            }
            catch (Exception err)
            {
                JqbLogInsert(
                    ExceptionToJqbLogClassHelp.ExceptionToJqbLogClass(err));
            }
        }

        // ---- from MainWindow.LanPcDiscovery.cs ----

        /// <summary>
        /// 内网中其它计算机在datagrid中显示
        /// </summary>
        public void NeiWangPcsDataGridInit()
        {
            try
            {
                List<NeiWangMachineIpAndMac> neiWangList = JqbLoginClass.GetNeiWangPcList();
                if (neiWangList.Count > 0)
                {
                    foreach (NeiWangMachineIpAndMac neiWangl in neiWangList)
                    {
                        Client2ForNeiWangCreateNewAndAddToList(neiWangl);
                    }
                }
                // Logins are attempted only after every discovered machine has a client in the
                // list.
                Client2ForNeiWangInitForStartYouHua();
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(JqbExceptionInfoClass.getMyDetailExceptionInfo(ex));
            }
        }

        public void Client2ForNeiWangInitForStartYouHua()
        {
            if (jqbCloundSiYouQiYongBool == true)
            {
                // A snapshot is taken so the loop does not read the live observable collection.
                List<ObrivexCloundSetDataGrid> cloundDataGridCollection = jqbCloundSetDataGridCollection.ToList();
                Dictionary<string, ObrivexCloundSetDataGrid> cloundDataGridDic = new Dictionary<string, ObrivexCloundSetDataGrid>();
                for (int j = 0; j < cloundDataGridCollection.Count; j++)
                {
                    if (cloundDataGridCollection[j].Cloundisuse && cloundDataGridCollection[j].Cloundtype == JqbStrLogInfoClass.YuanChengGongXiangZi)
                    {
                        // Dictionary.Add throws ArgumentException if two rows in use share an
                        // address. When this is called from NeiWangPcsDataGridInit, that exception
                        // is caught and logged there, and no login is sent.
                        cloundDataGridDic.Add(cloundDataGridCollection[j].Cloundaddress, cloundDataGridCollection[j]);                            
                    }
                }
                for (int i = 0; i < clientForNeiWangList.Count; i++)
                {
                    string macget = clientForNeiWangList[i].Endpoint.Address.Uri.Host;

                    // Only clients whose endpoint host equals a key from a row that is in use and
                    // of the remote-share type get a login.
                    if (cloundDataGridDic.ContainsKey(macget))
                    {
                        ObrivexCloundSetDataGrid cloundDataGrid = cloundDataGridDic[macget];
                        // The row is passed as the async user state, so
                        // clientForNeiWang_LoginCompleted can tell which machine answered. The
                        // row's password goes through Client2ForNeiWangInitBackFunc before it is
                        // sent.
                        clientForNeiWangList[i].LoginAsync(macForLocalForNeiWangUse, userNameguest, Client2ForNeiWangInitBackFunc(cloundDataGrid.Cloundpassword), cloundDataGrid);
                        LogDataGridClass logDataGridClass = new LogDataGridClass();
                        logDataGridClass.LogType = Tools.StrConnect("尝试发送登录信息", macget);
                        logDataGridClass.LogTime = System.DateTime.Now.ToString();
                        WriteLogOrMessageToLog(logDataGridClass);
                    }                
                }
            }
            else
            {
                // With private cloud sharing turned off, no login is sent and only a notification
                // is shown.
                ShowNotificationInfoOrActionStatus(JqbStrLogInfoClass.QiCiShaiXuanClearAllbuGongXiang);
            }
        }

        // ---- from MainWindow.SettingsAndMachineGridClosures.cs ----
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

        // ---- from MainWindow.4.xaml.cs, which held nothing else and is gone ----
        /// <param name="label">标签</param>
        /// <param name="zhiBiaoMoxingInfoDict">
        /// 指标模型信息字典
        /// </param>
        /// <param name="moXingName">模型名称</param>
        /// <param name="directory">数据录取目录</param>
        void JqbMoXingTestForDataAndTest(int label, Dictionary<string, SolbeTix.ObrivexZhiBiaoMoXingInfoForYouHuaClass> zhiBiaoMoxingInfoDict, string moXingName, string directory)
        {
            try
            {
                #region >>>> 1. 完成从客户端传入的数据
                int indexOfYouHua;
                bool youHuaBool = false;

                #region _____ 优化模式设定 _____
                DateTime lastWriteDataTime;
                uint start;
                uint end;
                string direction;
                int indexOfMoShi = 0;
                List<SolbeTix.ObrivexHistory> hisQihuoListTemp = new List<SolbeTix.ObrivexHistory>();
                List<SolbeTix.ObrivexHistory> hisQihuoListDB = new List<SolbeTix.ObrivexHistory>();
                List<SolbeTix.ObrivexHistory> historyListAll = new List<SolbeTix.ObrivexHistory>();
                List<SolbeTix.ObrivexHistory> historyListForJingXi = new List<SolbeTix.ObrivexHistory>();
                int countOfHistory = 0; // 数据库历史数据条数

                indexOfYouHua = comboBoxForYouHua.SelectedIndex;
                // Any index other than 0–2 leaves youHuaBool false and the progress label
                // unchanged.
                switch (indexOfYouHua)
                {
                    case 0:
                        youHuaBool = false;
                        labelForJinDu.Content = TestClient.Language1.测试暂停();
                        break;
                    case 1:
                        youHuaBool = true;
                        labelForJinDu.Content = TestClient.Language1.正在优化();
                        break;
                    case 2:
                        youHuaBool = true;
                        yiChuanBool = true;
                        labelForJinDu.Content = TestClient.Language1.正在优化();
                        break;
                }

                indexOfMoShi = comboBoxForMoShi.SelectedIndex;
                if (youHuaBool)
                {
                    // Both optimization modes force replay mode 1 and also change the visible
                    // combo box to match.
                    comboBoxForMoShi.SelectedIndex = 1;
                    indexOfMoShi = 1;
                }

                // The last character of the capital text is dropped as a unit suffix and the
                // number is scaled by 10000. For example, "50" plus a one-character suffix gives
                // 500000. Text that is not numeric throws, and the outer catch logs it.
                float balanceStart = 10000f * Convert.ToSingle(comboBoxForZiJin.Text.Remove(comboBoxForZiJin.Text.Length - 1, 1));
                // 暂存起始资金数
                this.balanceStart = balanceStart;
                progressBar1.Value = 0d;

                // 指标模型和其所在 Dll 的类名： 
                string brineDorPahtAndFullName = zhiBiaoMoxingInfoDict[moXingName].dllPath;
                string brineDorNamespaceName = zhiBiaoMoxingInfoDict[moXingName].nameSpace;
                string brineDorClassName = zhiBiaoMoxingInfoDict[moXingName].className;
                lastWriteDataTime = zhiBiaoMoxingInfoDict[moXingName].lastWriteDataTime;
                // A non-numeric interval text throws here, before any data is loaded.
                uint zhouQi = (uint)Convert.ToInt32(comboBoxForZhouQi.Text);

                // Casting a null SelectedDate throws when no date is picked. The run then ends in
                // the outer catch.
                start = ZendeVo.ZendeVo.dateTimeLastWriteTicks((DateTime)datePickerForStart.SelectedDate);
                end = ZendeVo.ZendeVo.dateTimeLastWriteTicks((DateTime)datePickerForEnd.SelectedDate);
                direction = comboBoxForDirect.Text;
                #endregion _____ 优化模式设定 _____

                #region _____ 复盘模式设定，将所有不可变的数据在这设定 _____
                // The interval is in seconds and picks the data source. Below 60 seconds, bars
                // come from "categories" records. From 60 seconds up to just under one day, they
                // come from "secondDatas". Anything longer is built from daily data.
                if (zhouQi < 60)
                {
                    List<SolbeTix.ObrivexReportForClientDict> queryhisQi = new List<SolbeTix.ObrivexReportForClientDict>();
                    SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "categories", queryhisQi, null, null, null);

                    historyListAll = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, zhouQi, queryhisQi);

                    if (fuPanMoXing == "mtime")
                    {
                        /// 复盘 精细
                        if (zhouQi > 5)
                        {
                            // The finer replay series uses about a fifth of the interval, rounded.
                            // For example, 30 → 6 and 8 → 1.6 → 2. The zhouQi > 5 guard keeps the
                            // rounded result at 1 or more, so it is never a zero interval.
                            historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 5f, 0), queryhisQi);
                        }
                    }
                    else if (fuPanMoXing == "close")
                    {
                        /// 复盘 分组
                        if (zhouQi > 12)
                        {
                            // The grouped replay series uses about a twelfth of the interval,
                            // rounded. For example, 30 → 2.5 → 2 and 13 → 1. The zhouQi > 12 guard
                            // keeps the result at 1 or more.
                            historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 12f, 0), queryhisQi);
                        }
                    }
                }
                // 秒复盘
                else if (zhouQi < 24 * 3600 - 1)
                {
                    List<SolbeTix.ObrivexReportForClientDict> queryhisQi;
                    SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "secondDatas", null, hisQihuoListTemp, null, null);

                    // One minute is the native resolution of the second-level records, so no
                    // regrouping is done. The finer series must then come from "categories",
                    // because 60/5 = 12 and 60/12 = 5 are below one minute.
                    if (zhouQi == 60)
                    {
                        // 就是原始数据。
                        historyListAll = hisQihuoListTemp;

                        if (fuPanMoXing == "mtime")
                        {
                            /// 复盘 精细
                            queryhisQi = new List<SolbeTix.ObrivexReportForClientDict>();
                            SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "categories", queryhisQi, null, null, null);
                            historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 5f, 0), queryhisQi);
                        }
                        else if (fuPanMoXing == "close")
                        {
                            queryhisQi = new List<SolbeTix.ObrivexReportForClientDict>();
                            SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "categories", queryhisQi, null, null, null);
                            historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 12f, 0), queryhisQi);
                        }
                    }
                    else
                    {
                        historyListAll = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, zhouQi, hisQihuoListTemp);

                        if (fuPanMoXing == "mtime")
                        {
                            /// 复盘 精细
                            if (zhouQi < 300)
                            {
                                queryhisQi = new List<SolbeTix.ObrivexReportForClientDict>();
                                SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "categories", queryhisQi, null, null, null);

                                historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 5f, 0), queryhisQi);
                            }
                            else
                            {
                                historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 5f, 0), hisQihuoListTemp);
                            }
                        }
                        else if (fuPanMoXing == "close")
                        {
                            // This uses the same cut-off logic as the fine mode, with 12 as the
                            // divisor: 720 / 12 = 60 is the first interval the second-level list
                            // can serve.
                            if (zhouQi < 720)
                            {
                                queryhisQi = new List<SolbeTix.ObrivexReportForClientDict>();
                                SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "categories", queryhisQi, null, null, null);
                                historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 12f, 0), queryhisQi);
                            }
                            else
                            {
                                historyListForJingXi = SolbeTix.JqbGetHistoryLibClass.SelectHistory(label, (uint)Math.Round((float)zhouQi / 12f, 0), hisQihuoListTemp);
                            }
                        }
                    }
                }
                else
                {
                    // 天的复盘
                    if (JqbTestClientLib.useMTimeDayData(label))
                    {
                        SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "mtime", null, null, hisQihuoListDB, null);
                    }
                    else
                    {
                        List<JqbQiHuoClass.JqbQiHuoDayClass> cd = new List<JqbQiHuoClass.JqbQiHuoDayClass>();
                        SolbeTix.JqbGetHistoryLibClass.GetHistoryByTime(label, start, end, "chenghe", null, null, null, cd);

                        hisQihuoListDB = SolbeTix.JqbSuanFaModelHelpClass.ChengJiAddColseToJqbHistory(cd);
                    }

                    if (zhouQi == 24 * 3600)
                    {
                        historyListAll = hisQihuoListDB;
                    }
                    else
                    {
                        Dictionary<int, SolbeTix.JqbFenZhongDateCreateHelpClass> fenZhongDateDict = new Dictionary<int, SolbeTix.JqbFenZhongDateCreateHelpClass>();
                        Dictionary<int, List<SolbeTix.ObrivexHistory>> historyDict = new Dictionary<int, List<SolbeTix.ObrivexHistory>>();
                        SolbeTix.JqbSuanFaModelHelpClass.HuanChengZhouQi(label, fenZhongDateDict, historyDict, (int)zhouQi, hisQihuoListDB);

                        // If the regrouping produced nothing for this label, historyListAll stays
                        // empty. The count check below then stops the run.
                        if (historyDict.ContainsKey(label))
                        {
                            historyListAll = historyDict[label];
                        }
                    }
                }
                #endregion _____ 复盘模式设定 _____

                // 日期段内 数据库中数据图。
                countOfHistory = historyListAll.Count;
                // This check must stay ahead of First()/Last() below, which throw on an empty
                // list. It also returns before the start button is disabled and before any task or
                // token is created.
                if (countOfHistory < 1)
                {
                    LogDataGridClass model = new LogDataGridClass();
                    model.SeriesofLogData = DateTime.Now.ToString();
                    model.logDataString = "[1] 数据库中没有该类型数据，无法进行测试。";
                    obrivexLogDataGridObsCollection.Add(model);

                    return;
                }
                else
                {
                    LogDataGridClass model = new LogDataGridClass();
                    model.SeriesofLogData = DateTime.Now.ToString();
                    model.logDataString = "   [1] 载入期货历史数据的条数： " + countOfHistory.ToString() + " ， [2] 复盘过渡数据的条数： " + historyListForJingXi.Count.ToString() + "。";
                    obrivexLogDataGridObsCollection.Add(model);
                }

                int countOfDataNeed = Convert.ToInt32(comboBoxForCountOfDataNeed.Text);
                // A zero or negative count falls back to 100. Text that is not numeric still
                // throws.
                if (countOfDataNeed < 1)
                {
                    countOfDataNeed = 100;
                }

                bool tabitemForChartUpdateBool = false;
                if (tabItemForChart.IsSelected)
                {
                    if (tabitemForBalance1.IsSelected || tabitemForBalance2.IsSelected || tabitemForBalance3.IsSelected)
                    {
                        tabitemForChartUpdateBool = true;
                    }
                }

                // The first and last bar times become the reported test range. This can be
                // narrower than the picked dates when the data has gaps at either end.
                dateTimeStar = Convert.ToDateTime(historyListAll.First().mtime);
                dateTimeEnd = Convert.ToDateTime(historyListAll.Last().mtime);
                volForData = countOfHistory;
                volForTick = 10000f;
                zhiLiangData = 88f;

                buttonForStart.IsEnabled = false;
                // A new token source is made for every run. The same instance is handed to the
                // optimization through youHuaDataBaseNeed, so one cancel reaches either path.
                tokenSource = new CancellationTokenSource();
                tasks = new List<Task>();

                // 新任务数量
                int countOfNewTask = 1;

                List<List<SolbeTix.CanShuForYouHua>> canShuListList = new List<List<SolbeTix.CanShuForYouHua>>();
                canShuListList.Add(new List<SolbeTix.CanShuForYouHua>());
                // Insert at 0 puts the model's current parameter list first and leaves the empty
                // list second. The array passed to the tasks keeps that order.
                canShuListList.Insert(0, new List<SolbeTix.CanShuForYouHua>(zhiBiaoMoxingInfoDict[brineDorClassName].canShuDict.Values.ToList()));

                // 0 表示测试模式。
                if (indexOfYouHua == 0)
                {
                    for (int i = 0; i < countOfNewTask; i++)
                    {
                        // The loop variable is copied so that each task lambda captures its own
                        // index and not the shared i.
                        int indexOfTask = i;
                        // All the data lists are shared with the task, not copied. They must not
                        // be changed on the UI thread while it runs.
                        Task<bool> ta = Task.Factory.StartNew<bool>(() => JqbMoNiForYouHuaHistoryClass.TestRunning(
                            new outStruct(),
                            historyListAll, historyListForJingXi,
                            indexOfTask,
                            balanceStart, zhouQi, dateTimeStar, dateTimeEnd, volForData, volForTick, zhiLiangData,
                            canShuListList.ToArray(),
                            ".\\test1_Whole Data\\", indexOfMoShi, brineDorClassName,
                            JqbTestClientLib.nameToShow, JqbTestClientLib.jiaoYiCode, JqbTestClientLib.pinZhong,
                            JqbTestClientLib.dunShuMeiShou, JqbTestClientLib.shouXuFeiMeiShou, JqbTestClientLib.danwei), tokenSource.Token);

                        tasks.Add(ta);
                    }

                    // The continuation is scheduled on the ui scheduler, so anything added to its
                    // body may touch controls. It runs after all tasks end, including faulted or
                    // cancelled ones.
                    Task.Factory.ContinueWhenAll(tasks.ToArray(), (previous) =>
                    {

                    }, CancellationToken.None, TaskContinuationOptions.None, ui);
                }
                else
                {
                    //  优化设定：
                    YouHuaDataBaseNeed youHuaDataBaseNeed = new YouHuaDataBaseNeed();

                    // 模型设定：
                    youHuaDataBaseNeed.youHuaBaseInfo = new YouHuaBaseInfo();
                    youHuaDataBaseNeed.youHuaBaseInfo.brineDorPahtAndFullName = brineDorPahtAndFullName;
                    youHuaDataBaseNeed.youHuaBaseInfo.brineDorNamespaceName = brineDorNamespaceName;
                    youHuaDataBaseNeed.youHuaBaseInfo.brineDorClassName = brineDorClassName;
                    youHuaDataBaseNeed.youHuaBaseInfo.moXingLastChangedTime = ZendeVo.ZendeVo.dateTimeLastWriteTicks(lastWriteDataTime);

                    youHuaDataBaseNeed.youHuaBaseInfo.label = label;
                    youHuaDataBaseNeed.youHuaBaseInfo.balanceStart = balanceStart;
                    youHuaDataBaseNeed.youHuaBaseInfo.zhouQi = zhouQi;

                    youHuaDataBaseNeed.youHuaBaseInfo.nameToShow = JqbTestClientLib.nameToShow;
                    youHuaDataBaseNeed.youHuaBaseInfo.jiaoYiCode = JqbTestClientLib.jiaoYiCode;
                    youHuaDataBaseNeed.youHuaBaseInfo.pinZhong = JqbTestClientLib.pinZhong;
                    youHuaDataBaseNeed.youHuaBaseInfo.dunShuMeiShou = JqbTestClientLib.dunShuMeiShou;
                    youHuaDataBaseNeed.youHuaBaseInfo.shouXuFeiMeiShou = JqbTestClientLib.shouXuFeiMeiShou;
                    youHuaDataBaseNeed.youHuaBaseInfo.danwei = JqbTestClientLib.danwei;

                    youHuaDataBaseNeed.youHuaBaseInfo.fuPanMoXing = comboBoxForFuPanMoXing.Text;
                    youHuaDataBaseNeed.youHuaBaseInfo.direction = direction;

                    // These are computed the same way as start and end above, from the same
                    // pickers.
                    youHuaDataBaseNeed.youHuaBaseInfo.dateTimeStart = ZendeVo.ZendeVo.dateTimeLastWriteTicks((DateTime)datePickerForStart.SelectedDate);
                    youHuaDataBaseNeed.youHuaBaseInfo.dateTimeEnd = ZendeVo.ZendeVo.dateTimeLastWriteTicks((DateTime)datePickerForEnd.SelectedDate);

                    // 客户端获取的所需数据条数
                    youHuaDataBaseNeed.youHuaBaseInfo.countOfHistory = historyListAll.Count;
                    youHuaDataBaseNeed.youHuaBaseInfo.countOfNeed = countOfDataNeed;
                    youHuaDataBaseNeed.youHuaBaseInfo.youHuaMuBiao = comboBoxForMuBiao.Text;

                    // 暂存历史数据给优化后复盘用
                    youHuaDataBaseNeed.historyListAll = historyListAll;
                    youHuaDataBaseNeed.historyListForJingXi = historyListForJingXi;

                    youHuaDataBaseNeed.canShuList = new List<SolbeTix.CanShuForYouHua>();
                    youHuaDataBaseNeed.indexOfTask = 0;
                    youHuaDataBaseNeed.tokenSource = tokenSource;

                    // This flag is set before the optimization call starts.
                    youHuaWorkingBool = true;

                    List<ObservableClass.ZhiBiaoMoXingShuXingDataGridClassForTest> SuCollerction = new List<ObservableClass.ZhiBiaoMoXingShuXingDataGridClassForTest>();
                    SuCollerction = this.ExchangeSuCol();

                    YouHuaParaTestChengTangSuoClass.ChengTanSuoShengChangYiChuanJiZhi(this, directory, SuCollerction, youHuaDataBaseNeed);
                }
                #endregion >>>> 1. 完成从客户端传入的数据
            }
            catch (Exception ex)
            {
                // Every failure in loading or setup is only logged here and is not rethrown.
                ZendeVo.ZendeVo.EchoExceptionMethod(ex.ToString());
            }
        }

        // ---- from MainWindow.OfMoXingYunXing.cs ----

        private void JqbMoXingTestAfterRecOrdersShowOrderListLog(List<ObrivexOrderClass> jqbOrderList,
            DateTime dateTimeSend)
        {
            try
            {
                // An empty order list writes no log entry.
                if (jqbOrderList.Count > 0)
                {
                    AddItemToJqbLogCRC(@"Status=" + dateTimeSend + @" RecordNo=" + jqbOrderList.Count +
                                       Environment.NewLine, dateTimeSend);
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.ToString());
            }
        }

        public bool IsNewDay新的一天否(uint timeLast, ref uint timeTmp)
        {
            return JqbDateTime.ZhiLingKongXingTime.IsNewDay(timeLast, ref timeTmp);
        }

        private void JqbMoXingTestBalanceUpdateDispatcher()
        {
            var tmpVar = new BalanceListSaver();
            tmpVar.mainWindow = this;
            tmpVar.balanceDataTimeList = new List<ObrivexDateTimeBalanceClass>();
            int b;

            // Copies each balance entry into a fresh list before clearing the shared one, so the
            // save below works on a snapshot and new entries can accumulate meanwhile.
            for (b = 0; b < JqbTestClientLib.jqbBalanceList.Count; b++)
            {
                tmpVar.balanceDataTimeList.Add(new ObrivexDateTimeBalanceClass());
                tmpVar.balanceDataTimeList.Last().balance = JqbTestClientLib.jqbBalanceList[b].balance;
                tmpVar.balanceDataTimeList.Last().dateTime = JqbTestClientLib.jqbBalanceList[b].dateTime;
            }

            // The shared list is cleared before the save runs, so a save that throws loses these
            // entries; the catch only reports the error.
            JqbTestClientLib.jqbBalanceList.Clear();
            try
            {
                // Invoke blocks the calling thread until SaveBalanceList runs at SystemIdle
                // priority, which waits for all other pending dispatcher work.
                Dispatcher.Invoke(new Action(tmpVar.SaveBalanceList), DispatcherPriority.SystemIdle, null);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }

        // ---- from MainWindow.Summary.cs ----
        /// <summary>
        /// Builds a new list of parameter rows from the grid collection, so later edits to the grid
        /// do not change the copies. The rows are copied in grid order, and an empty grid gives an
        /// empty list.
        /// </summary>
        private List<ZhiBiaoMoXingShuXingDataGridClassForTest> JqbCanShuDataGridListGetAndJiaoZheng()
        {
            List<ZhiBiaoMoXingShuXingDataGridClassForTest> jqbzhibiaoMoXingzDataGridListTemp = new List<ZhiBiaoMoXingShuXingDataGridClassForTest>() { };
            foreach (ZhiBiaoMoXingShuXingDataGridClassForTest item in jqbZhiBiaoMoXingDataGridObervalCollection)
            {
                ZhiBiaoMoXingShuXingDataGridClassForTest jqbzhibiaoMoXingzDataGridTemp = new ZhiBiaoMoXingShuXingDataGridClassForTest() { };

                jqbzhibiaoMoXingzDataGridTemp.id = item.id;
                jqbzhibiaoMoXingzDataGridTemp.Name = item.Name;
                jqbzhibiaoMoXingzDataGridTemp.canShuIsBool = item.canShuIsBool;
                jqbzhibiaoMoXingzDataGridTemp.ValueUp = item.ValueUp;
                // The minimum comes from zhengShu when it has text. Otherwise it falls back to the
                // maximum, so that parameter's range collapses to one value.
                if (!string.IsNullOrEmpty(item.zhengShu))
                {
                    jqbzhibiaoMoXingzDataGridTemp.ValueDown = item.zhengShu;
                }
                else
                {
                    jqbzhibiaoMoXingzDataGridTemp.ValueDown = item.ValueUp;
                }
                jqbzhibiaoMoXingzDataGridTemp.ValueBuChang = item.ValueBuChang;
                jqbzhibiaoMoXingzDataGridTemp.startTimingOfCounting = item.startTimingOfCounting;
                jqbzhibiaoMoXingzDataGridTemp.ValueDefaul = item.ValueDefaul;
                jqbzhibiaoMoXingzDataGridTemp.canShuBeiZhu = item.canShuBeiZhu;
                jqbzhibiaoMoXingzDataGridListTemp.Add(jqbzhibiaoMoXingzDataGridTemp);
            }
            return jqbzhibiaoMoXingzDataGridListTemp;
        }

        /// <summary>
        /// Runs one back-test over historyListAll, bar by bar. It feeds each bar to the strategy,
        /// builds accounts and trades from the returned orders, and then computes the final
        /// statistics. indexOfMoShi 0 calls the strategy through a proxy in a separate AppDomain; 1
        /// calls it directly through InterfaceForDll.
        /// </summary>
        private bool JqbMoXingTestMethod(int label, int indexOfMoShi, float balanceStart, string brineDorPahtAndFullName, string brineDorNamespaceName, string brineDorClassName, uint zhouQi, List<ObrivexHistory> historyListAll, int countOfDataNeed, int countOfNewTask,
            List<CanShu> canShuList, int indexOfTask, CancellationTokenSource tokenSource, float danwei, int frontId, int sessionId, float shouXuFeiMeiShou, int dunShuMeiShou, string nameToShow, bool youHuaBool, bool tabitemForChartUpdateBool,
                string directory, string direction, List<ObrivexHistory> historyListForJingXi)
        {
            try
            {    
                // Create application Domain
                AppDomain appDomain = AppDomain.CreateDomain("EmptyDomain" + label.ToString());
                // Only mode 0 replaces this proxy with one created inside the new domain. Mode 1
                // never calls it.
                JqbProxyClient proxy = new JqbProxyClient();
                if(indexOfMoShi==0)
                {
                    proxy = (JqbProxyClient)appDomain.CreateInstanceFromAndUnwrap(typeof(JqbProxyClient).Assembly.Location, typeof(JqbProxyClient).FullName);
                    proxy.LoadDllFromBytes(directory + obrivexFilesWatcherForTest.jqbDllsNowFullName, brineDorPahtAndFullName);
                }
                // This loads the assembly into the current domain in both modes. In mode 1 it
                // supplies the instance that is run directly.
                BrineDorBytesLoadhelpClass loader = new BrineDorBytesLoadhelpClass();
                System.Reflection.Assembly jqbFile = loader.LoadDllFromBytes(directory + obrivexFilesWatcherForTest.jqbDllsNowFullName, brineDorPahtAndFullName);
                Type brineDorTypeCheck = jqbFile.GetType(brineDorNamespaceName + "." + brineDorClassName);
                var testInstanceMethodExample = Activator.CreateInstance(brineDorTypeCheck);
                var iJqb = testInstanceMethodExample as InterfaceForDll;
                if(iJqb==null) MessageBox.Show("被装入程序集的接口继承存在致命构建错误");


                List<object> messageListSingle = new List<object>() { };
                List<object> jqbCanShuAndJiaoYiJieGuoList = new List<object>() {};//
                Dictionary<string, CThostFtdcOrderField> accountsOrderInformationOpeningAllList = new Dictionary<string, CThostFtdcOrderField>() { };
                Dictionary<string, List<ObrivexOrderMinXiClass>> accountsOrderMinXiInformationOpeningAllList = new Dictionary<string, List<ObrivexOrderMinXiClass>>() { };//存放1分钟每根K线持仓的名细数据用来计算浮动权益和保证金；开仓名细
                Dictionary<string, CThostFtdcTradeField> accountsTradeInformationList = new Dictionary<string, CThostFtdcTradeField>() { };
                Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp> accountsPcsPositionListAndMethod = new Dictionary<string, ObrivexZhangHaoCangDanObservableClassForCtp>() { };
                List<ObrivexCangDanOpeningClass> accountCPositionOpenningList = new List<ObrivexCangDanOpeningClass>() { };//持仓记录，确保账户信息都在事后计算；
                List<OrderMinXiDataGridClass> orderMinXiDataGridArrayEachCycle = new List<OrderMinXiDataGridClass>() { };//这里放的全部是日级别的一天的交易；
                float moXingHandFundSum = balanceStart;
                int orderEachCyclaOfTheDayCount = 1;//每种模型每天的交易构造的ID所计入的总数，它的数额增长是按每个任务来增长一次的，但无论每个任务的资金规模如果，然后这个总数受伪信号计数限定，在一个任务的多账户构造之间进行流转；
                CThostFtdcTradingAccountField moXingTradingAccountField = new CThostFtdcTradingAccountField() { };
                // The account starts with Balance and Available both equal to the starting fund.
                moXingTradingAccountField.Balance = moXingHandFundSum;
                moXingTradingAccountField.Available = moXingHandFundSum;

                Dictionary<uint, Dictionary<uint, ObrivexHistory>> hisDir = CreatHisDicTIME_CYCLE(zhouQi, historyListForJingXi); //全局字段，策略运行中都要用到这些东西，并非重复作用

                uint lastBarMtimeSuperReal = 0;//计算两个记录的前后，交替出错的记录计数差值补消零值，因为收盘推送消息导致一次收报价的时间重复，但数据是往后的；
                List<ObrivexHistory> JqbDicArray = new List<ObrivexHistory>() { };
                // DicHour and dateEach are passed by ref to the preprocessing step, which keeps
                // them up to date across bars.
                uint DicHour = DateTimeToUint(DateTime.Now);//这个东西防止重新进入历史记录字典缓存一次
                DateTime dateEach = DateTime.Now;
                bool updateBool = false;
                JqbOrder.ObrivexBuySellClass jqbBuySellMonitor = new ObrivexBuySellClass() { };

                List<ObrivexHistory> histListPosition_PositiveSuccessedEnd4 = new List<ObrivexHistory>() { };//1500点后强制平仓列表--正逆向都有；
                List<ObrivexHistory> histList_SuccessedCondition4 = new List<ObrivexHistory>() { };//方向开仓信号列表统计--正逆向都有；
                BrineDorPanKou brineDorPanKou = new BrineDorPanKou() { };
                int allCount = historyListAll.Count;
                int numberFor = 20;//，这个统计乘以20倍就是刷新的速度；
                // This is the refresh interval. Progress and tables update about 20 times per run,
                // e.g. 1000 bars / 20 = every 50 bars. With fewer than 20 bars, Math.Max keeps it
                // at 1, so the modulo below never divides by zero.
                int count = Math.Max(1, allCount / numberFor);
                #region 尝试20次多次输入参数，基本完成此
                // The parameters are passed to the strategy once, before the bar loop. Mode 0 does
                // this only if the DLL path exists on disk.
                switch (indexOfMoShi)
                {
                    case 0:
                        if (File.Exists(brineDorPahtAndFullName))
                        {
                            JqbESPollingMethodForStatistics(label, brineDorNamespaceName, brineDorClassName, canShuList, proxy, null, null, indexOfMoShi);
                        }
                        break;
                    case 1:
                        JqbESPollingMethodForStatistics(label, brineDorNamespaceName, brineDorClassName, canShuList, null, jqbFile, null, indexOfMoShi);
                        break;
                }
                #endregion

                for (int j = 0; j < allCount; j++)
                {
                    #region
                    CancellationToken cancellationToken = tokenSource.Token;
                    // Cancellation is checked once per outer bar. The OperationCanceledException
                    // it throws is not an AggregateException, so the catch below does not handle
                    // it and it leaves this method.
                    cancellationToken.ThrowIfCancellationRequested();
                    int i = j;
                    // Compares this bar's mtime with the last one seen, which is kept in
                    // lastBarMtimeSuperReal. The result decides whether order and trade state is
                    // reset on this bar.
                    updateBool = JqbBuySeBuyTickThroughAndUpdateBool(this, historyListAll[i].mtime, ref lastBarMtimeSuperReal);
                    #endregion

                    int realindexnew = 0;
                    // realindexnew is the number of sub-records stored under this bar's mtime.
                    // When the mtime is not in hisDir, it stays 0 and the inner loop runs exactly
                    // once.
                    if (hisDir.ContainsKey(historyListAll[i].mtime)) { realindexnew = Convert.ToInt32(hisDir[historyListAll[i].mtime].Count); }//这个累加是真正的指标的计算及时性的真实反应，未来其他指标都是计算在双分钟的合并行情里的；
                    for (int j2 = 0; j2 < realindexnew + 1; j2++) //从自造1分钟数据了
                    {
                        #region 第一，预处理数据，准备各种结构体参数
                        messageListSingle.Clear();
                        jqbCanShuAndJiaoYiJieGuoList.Clear();
                        JqbIDataKernelCalculatorOfPublicFormat(fuPanMoXing, zhouQi, historyListAll, countOfDataNeed, danwei, hisDir, JqbDicArray, ref DicHour, ref dateEach, jqbBuySellMonitor, i, updateBool, realindexnew, j2);//预处理数据 
                        jqbBuySellMonitor.zhuJianTimeKeeping(100f);
                        jqbBuySellMonitor.jiaoYiMethodTimeKeeping(100f);
                        // Order and trade dictionaries are cleared only on bars flagged for
                        // update. Otherwise they carry over to the next pass.
                        if (updateBool)//,类似一个指标刷新频率的设定;
                        {
                            accountsOrderInformationOpeningAllList.Clear();
                            accountsTradeInformationList.Clear();
                        }
                        #endregion

                        bool backTestModeHandlerBool = false;//下面是发送实际指标数据了
                        // Only the first inner pass (j2 == 0) is marked as the back-test mode
                        // pass.
                        if (j2 < 1) { backTestModeHandlerBool = true; }
                        JqbSendingDataToTPLPack(this, label, JqbDicArray, zhouQi, histListPosition_PositiveSuccessedEnd4, histList_SuccessedCondition4, jqbBuySellMonitor, brineDorPanKou, jqbCanShuAndJiaoYiJieGuoList, accountsOrderInformationOpeningAllList, accountsTradeInformationList, moXingTradingAccountField, accountsPcsPositionListAndMethod, backTestModeHandlerBool);

                        switch (indexOfMoShi)
                        {
                            case 0:
                                string methodToCall = "run";
                                proxy.InvokeMethod(brineDorNamespaceName + "." + brineDorClassName, ref messageListSingle, methodToCall, new object[] { jqbCanShuAndJiaoYiJieGuoList });
                                //下面是开仓和开仓的账户构造，和获取发送出来的委托以及成交；
                                break;
                            case 1:
                                messageListSingle = iJqb.run(jqbCanShuAndJiaoYiJieGuoList);//下面是开仓和开仓的账户构造，和获取发送出来的委托以及成交；
                                break;
                        }
                        // An empty reply means the strategy produced no message on this pass. In
                        // that case no orders are handled.
                        if (messageListSingle.Count > 0)
                        {
                            string orderRef = "";
                            List<JqbOrder.ObrivexOrderClass> jqbOrderClassCustomerList = new List<ObrivexOrderClass>() { };
                            // The reply layout is fixed by position: index 6 holds the order
                            // reference string and index 7 holds the order list. A reply shorter
                            // than 8 items, or with other types at those indexes, throws here.
                            int indexOrders = 6;
                            orderRef = (string)messageListSingle[indexOrders];
                            indexOrders = indexOrders + 1;
                            jqbOrderClassCustomerList = MessageListSingleToOrderListConvert((List<JqbOrder.ObrivexOrderClass>)messageListSingle[indexOrders], direction);
                            //事后对返回计算了委托和成交信号进行账户构造等;
                            accountsStatisticsMannageMethodAndPosionConstructedForBrineDorTestMode(this, jqbOrderClassCustomerList, dateEach);
                            JqbOrderHandler1(this, jqbOrderClassCustomerList, DicHour, label, historyListAll, JqbDicArray, accountCPositionOpenningList, accountsOrderMinXiInformationOpeningAllList, accountsOrderInformationOpeningAllList, accountsTradeInformationList, moXingTradingAccountField, accountsPcsPositionListAndMethod, ref moXingHandFundSum, balanceStart, ref orderEachCyclaOfTheDayCount, orderMinXiDataGridArrayEachCycle, i, youHuaBool);

                            // Sending an order does not guarantee a response from the engine. Only
                            // orders still open are passed on for matching.
                            if (accountsOrderInformationOpeningAllList.Count > 0)//委托可以发，但不一定获得引擎有无成功响应
                            {
                                for (int jordercount = 0; jordercount < accountsOrderInformationOpeningAllList.Count; jordercount++)
                                {
                                    // The value list is rebuilt on each iteration, so each index
                                    // is read against the dictionary as it is at that moment.
                                    CThostFtdcOrderField jqbOrderNewJinJieZhangHu = accountsOrderInformationOpeningAllList.Values.ToList()[jordercount];

                                    // Orders that are AllTraded or Canceled are finished and
                                    // skipped. Every other status goes through matching again on
                                    // this bar.
                                    if (jqbOrderNewJinJieZhangHu.OrderStatus != CTPOrderStatusType.AllTraded && jqbOrderNewJinJieZhangHu.OrderStatus != CTPOrderStatusType.Canceled)
                                    {
                                        // The account key is FrontID, SessionID and OrderRef
                                        // joined as text with no separator.
                                        string indexForAccountQuanJu = jqbOrderNewJinJieZhangHu.FrontID.ToString() + jqbOrderNewJinJieZhangHu.SessionID.ToString() + jqbOrderNewJinJieZhangHu.OrderRef.ToString();
                                        JqbOrderHandler2(this, historyListAll, JqbDicArray, ref jqbOrderNewJinJieZhangHu, dateEach, //委托器核心；
                                            indexForAccountQuanJu, false, accountCPositionOpenningList, accountsOrderMinXiInformationOpeningAllList, accountsOrderInformationOpeningAllList, accountsTradeInformationList, accountsPcsPositionListAndMethod, ref moXingHandFundSum, balanceStart, orderMinXiDataGridArrayEachCycle, ref orderEachCyclaOfTheDayCount, i, youHuaBool);//计算收益权益，保证金等这些指标；
                                    }

                                }
                            }
                            if (!String.IsNullOrEmpty(orderRef))
                            {
                                SendJuHeRealTimeOrdersDetialMessageToStautus(this, "_Order" + orderRef, dateEach);
                            }
                        }

                        // Progress and result tables refresh on bars whose index is a multiple of
                        // count. Because this sits inside the inner loop, a qualifying bar
                        // refreshes once per inner pass.
                        if ((i) % count == 0)
                        {
                            // The result table is refreshed only when the chart tab requests it.
                            // The progress bar always updates.
                            if (tabitemForChartUpdateBool)
                            {
                                ResultFormBindingMethod(this);//刷新表格
                            }
                            SetProgress(this, allCount, i);//刷新进度条
                        }
                    }
                }//模拟指标计算完毕;       

            #region 引擎和任务计算完毕，剩下收尾工作
            // Final statistics run after the loop, using allCount - 1 as the last bar index.
            JqbStaticsBackTestMethodHandlerIgnoreSurplus(this, balanceStart, historyListAll,
            frontId, sessionId,
            shouXuFeiMeiShou, dunShuMeiShou,
            nameToShow, accountsOrderInformationOpeningAllList, accountsOrderMinXiInformationOpeningAllList, accountCPositionOpenningList, orderMinXiDataGridArrayEachCycle, ref moXingHandFundSum, ref orderEachCyclaOfTheDayCount, JqbDicArray,
            DicHour, dateEach, allCount - 1, youHuaBool);//回测完毕后，进行对此次回测的微观/中观/宏观数据进行统计；
            ResultFormBindingMethod(this);
            RetrieveData(balanceStart, orderMinXiDataGridArrayEachCycle);
            SetHandFundEquity(this, orderMinXiDataGridArrayEachCycle);
                if (indexOfMoShi == 0)
                {
                    // Only mode 0 created an instance inside the separate domain, so only that
                    // mode unloads it.
                    AppDomain.Unload(appDomain);
                }
                #endregion

            }
            catch (AggregateException ae)
            {
                // Each inner exception is shown in its own message box, tagged with the task
                // index.
                foreach (var e in ae.InnerExceptions)
                {
                    MessageBox.Show("回测任务" + indexOfTask + "异常(MainWindow.JqbMoXingTestMethod):" + e.ToString() + Environment.NewLine);
                    continue;
                }
                // Both the error path and the normal path return true.
                return true;
            }
            return true;
        }

        // ---- from MainWindow.StatusAndResultsGrid.cs ----
        
        public void YouHuaReturnChartAddDispatcher(System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList) {
            try {
                // The chart update is queued at SystemIdle on the UI thread, so callers on other
                // threads can pass batches. Points then appear only when the dispatcher is idle.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.SystemIdle, ((System.Delegate)(new System.Action(() => this.YouHuaReturnChartAdd(youHuaReturnList)))));
            }
            catch (System.Exception ex) {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        // ---- from MainWindow.MachineGrid.cs ----

        public void JqbCloundSetNeiWangPcAdd(NeiWangMachineIpAndMac machine, ObrivexMachineInfo machineInfo)
        {
            ObrivexCloundSetDataGrid jqbCloundSetDataGrid = new ObrivexCloundSetDataGrid();

            // The index is 1-based and follows the row count; with 3 rows present the new row gets
            // 4. It is set before CloundDataGridColAdd, which may still reject the row as a
            // duplicate MAC.
            jqbCloundSetDataGrid.index = jqbCloundSetDataGridCollection.Count() + 1;

            jqbCloundSetDataGrid.name = machineInfo.name;
            jqbCloundSetDataGrid.no = "内网计算";
            jqbCloundSetDataGrid.ip = machine.MachineIP;
            jqbCloundSetDataGrid.mac = machine.MachineMAC;
            jqbCloundSetDataGrid.isHaveUri = false;

            jqbCloundSetDataGrid.cpuDoubleOne = machineInfo.cpuUserStatus;
            jqbCloundSetDataGrid.cpuAllStatus = machineInfo.cpuPinLv;
            jqbCloundSetDataGrid.cpuHeXin = machineInfo.cpuHeXinCount;
            jqbCloundSetDataGrid.cpuJinCheng = machineInfo.cpuJinChengCount;
            jqbCloundSetDataGrid.cpuAllPingLvAll = machineInfo.pinLvSum;
            jqbCloundSetDataGrid.infoList = machineInfo.machineInfoStrings;

            CloundDataGridColAdd(jqbCloundSetDataGrid);
        }

        /// <summary>
        /// Adds a network machine that could not be queried, so only IP and MAC are filled and the
        /// CPU columns keep their defaults.
        /// </summary>
        public void JqbCloundSetNeiWangPcAddForTestJieKouNotOk(NeiWangMachineIpAndMac machine)
        {
            ObrivexCloundSetDataGrid jqbCloundSetDataGrid = new ObrivexCloundSetDataGrid();

            jqbCloundSetDataGrid.index = jqbCloundSetDataGridCollection.Count() + 1;

            jqbCloundSetDataGrid.no = "内网计算";
            jqbCloundSetDataGrid.ip = machine.MachineIP;
            jqbCloundSetDataGrid.mac = machine.MachineMAC;
            jqbCloundSetDataGrid.isHaveUri = false;

            CloundDataGridColAdd(jqbCloundSetDataGrid);
        }

        // ---- from MainWindow.ReportSaveAndJpgExport.cs ----


        private void SaveNewChartTimerMethod(bool unionBool)
        {
            // The save context carries unionBool and this window into the tick handler, which runs
            // after this method has already returned.
            ChartSaveContext saveContext = new ChartSaveContext();
            saveContext.unionBool = unionBool;
            saveContext.mainWindow = this;
            try
            {
                Chart chartTmp = new Chart();
                Grid gridTmp = new Grid();
                bool lastBool = false;//最后一个的时候要打开决策页标志
                string nameForChart = "";
                string nameForGrid = "";
                switch (indexOfTabcontrolChart)
                {
                    case 0:
                        chartTmp = chartForBalance1;
                        gridTmp = gridForChartBalance1;
                        nameForChart = "权益结果";
                        nameForGrid = "";
                        break;
                    case 1:
                        chartTmp = chartForBalance2;
                        gridTmp = gridForChartBalance2;
                        nameForChart = "胜负利润";
                        nameForGrid = "";
                        break;
                    case 2:
                        chartTmp = chartForBalanceColumn;
                        gridTmp = gridForChartBalanceColumn;
                        nameForChart = @"全量或均线";
                        nameForGrid = "";
                        break;
                    case 3:
                        chartTmp = chartForPoint;
                        gridTmp = gridForChartPoint;
                        nameForChart = @"走势图";
                        nameForGrid = "";
                        break;
                    case 4:
                        chartTmp = chartForPointFenBu;
                        gridTmp = gridForChartPointFenBu;
                        nameForChart = "";
                        nameForGrid = "账号分布";
                        break;
                    case 5:
                        chartTmp = chartForYingKui;
                        gridTmp = gridForChartYingKui;
                        nameForChart = "账号风险测试";
                        nameForGrid = "";
                        break;
                    case 6:
                        chartTmp = chartForYingKuiFenBu;
                        gridTmp = gridForChartYingKuiFenBu;
                        nameForChart = "";
                        nameForGrid = "时比例布";
                        break;
                    case 7:
                        chartTmp = chartForMonthColumn;
                        gridTmp = gridForChartMonthColumn;
                        nameForChart = "月份结果";
                        nameForGrid = "";
                        break;
                    case 8:
                        chartTmp = chartForJiaoYiLiang;
                        gridTmp = gridForChartJiaoYiLiang;
                        nameForChart = "每日交易量";
                        nameForGrid = "";
                        break;
                    case 9:
                        chartTmp = chartForYingKuiDiy;
                        gridTmp = gridForChartYingKuiDiy;
                        nameForChart = "胜负定制";
                        nameForGrid = "";
                        break;
                    case 10:
                        chartTmp = chartForJiaoYiLiangDiy;
                        gridTmp = gridForChartJiaoYiLiangDiy;
                        nameForChart = "产出曲线";
                        nameForGrid = "";
                        break;
                    case 11:
                        chartTmp = chartForQuanYi;
                        gridTmp = gridForChartQuanYi;
                        nameForChart = "平均指标";
                        nameForGrid = "";
                        break;
                    case 12:
                        chartTmp = chartForPinZhong;
                        gridTmp = gridForChartPinZhong;
                        nameForChart = "品种结果";
                        nameForGrid = "";
                        lastBool = true; //最后一个的时候要打开决策页标志
                        break;
                }
                // The tab is selected first so the chart becomes visible and gets laid out before
                // the timer fires and exports it.
                tabControlForChart.SelectedIndex = indexOfTabcontrolChart;
                // Turning animation off and back on makes the chart animate again. The export
                // waits one timer interval (timeSpan) so it captures the finished drawing.
                chartTmp.AnimationEnabled = false;
                chartTmp.AnimationEnabled = true;
                chartTmp.UpdateLayout();

                ChartExportHandler chartExport = new ChartExportHandler();
                chartExport.unionState = saveContext;
                chartExport.chartTmp = chartTmp;
                chartExport.gridTmp = gridTmp;
                chartExport.lastBool = lastBool;
                chartExport.nameForChart = nameForChart;
                chartExport.nameForGrid = nameForGrid;
                chartExport.timeForBalColumn = new DispatcherTimer();
                chartExport.timeForBalColumn.Interval = timeSpan;
                chartExport.timeForBalColumn.Tick += chartExport.OnExportTick;
                chartExport.timeForBalColumn.Start();
                // Each call exports the chart at the current index and then moves the index on by
                // one. Index 12 sets lastBool to mark the final chart, and any index above 12
                // matches no case, so an empty new Chart and Grid are used.
                indexOfTabcontrolChart++;
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        // ---- from MainWindow.LanLoginGlobalSearchAndLog.cs ----




        /// <summary>
        /// progressbar线程安全实现
        /// </summary>
        public void JqbProgressBarUpdateDispatcher()
        {
            // The total is the number of parameter combinations and the position is the number of
            // results received so far. For example, 40 of 200 combinations gives progress 40/200.
            JqbProgressBarUpdateDispatcher(
                     CanShuZhuHeCreateHelp.sumForCanShuZhuHe,
                YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Count);
        }

        // ---- from MainWindow.StatusAndResultsGrid.cs ----
        
        public void YouHuaReturnChartInit(System.Collections.Generic.List<YouHuaReturnClass> youHuaReturnList) {
            this.dataSerForYouHua.DataPoints.Clear();
            ((Visifire.Charts.Axis)(this.axesyForYouHua)).AxisMinimum = ((Visifire.Charts.Axis)(this.axesyForBanlance1)).AxisMinimum;
            ((Visifire.Charts.Axis)(this.axesyForYouHua)).AxisMaximum = ((Visifire.Charts.Axis)(this.axesyForBanlance1)).AxisMaximum;
            this.YouHuaReturnChartAddDispatcher(youHuaReturnList);
        }

        // ---- from MainWindow.StartTest.cs ----

        /// <summary>
        /// 启动云服务管理客户端
        /// </summary>
        private void StartCloundManageClient()
        {
            Title = "云服务管理";

            tabitemForSet.Visibility = Visibility.Collapsed;
            tabItemForCanShu.Visibility = Visibility.Collapsed;
            tabitemForChengJiaoMinXi.Visibility = Visibility.Collapsed;
            tabItemForChart.Visibility = Visibility.Collapsed;
            tabitemForReport.Visibility = Visibility.Collapsed;
            tabitemForReportViewAndUnion.Visibility = Visibility.Collapsed;
            tabItemForChartYouHua.Visibility = Visibility.Collapsed;
            tabitemForYouHuaJieGuo.Visibility = Visibility.Collapsed;
            tabitemForAbout.Visibility = Visibility.Collapsed;
            tabItemForShouXuFei.Visibility = Visibility.Collapsed;

            buttonForStart.Visibility = Visibility.Collapsed;
            buttonForEsc.Visibility = Visibility.Collapsed;
            progressBar1.Visibility = Visibility.Collapsed;
            labelForJinDu.Visibility = Visibility.Collapsed;


            // The timer is only a local variable, but the dispatcher holds it while it runs, so
            // ticks keep coming every 10 seconds.
            System.Windows.Threading.DispatcherTimer timerForTest = new System.Windows.Threading.DispatcherTimer();

            timerForTest.Interval = new TimeSpan(0, 0, 10);

            timerForTest.Tick += new EventHandler(timerForSetClientsWorkForCloundOnly_Tick);

            timerForTest.Start();

            // The clients are started after the timer, and the first tick comes 10 seconds later,
            // so they have that long to come up before they are given work.
            StartSomeClientsForMyService(this);
            StartSomeClientsForObrivexTradeSimulator(this);
            ObrivexSetClientReceiveLogServiceAllNoCallBack();
        }

        /// <summary>
        /// 计时器,定时为已选中的云服务客户端设置工作
        /// </summary>
        private void timerForSetClientsWorkForCloundOnly_Tick(object sender, EventArgs e)
        {
            for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
            {
                ObrivexCloundSetDataGrid obrivexCloundSetDataGrid = jqbCloundSetDataGridCollection[i];
                // Only rows that are both visible and checked are given work.
                if (obrivexCloundSetDataGrid.FuLiXianShi == Visibility.Visible && obrivexCloundSetDataGrid.ObrivexCheckBoxForFuWu.IsChecked == true)
                {
                    for (int j = 0; j < clientForNeiWangList.Count; j++)
                    {
                        // Substring(5) throws if a client name is shorter than five characters;
                        // the rest of the name, such as "node1" from "ABCDEnode1", must equal the
                        // grid row's name text exactly.
                        if ((clientForNeiWangList[j].Name.Substring(5)) == obrivexCloundSetDataGrid.ObrivexTbForName.Text)
                        {
                            ObrivexSetClientWorkForCloundOnly(clientForNeiWangList[j], macForLocalForNeiWangUse, userNameguest, obrivexCloundSetDataGrid.ObrivexTbForIP.Text, obrivexCloundSetDataGrid);
                            // Only the first client whose name matches gets work for this row on
                            // each tick.
                            break;
                        }
                    }
                }
            }
        }
    }
}
