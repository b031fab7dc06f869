#region 引用

using SolbeTix;
using ZendeVo;
using ZenraRel;
using RalneDex.ServiceForClientTaskReq;
using LorvaRia;
using System;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : System.Windows.Window, RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback, System.Windows.Markup.IComponentConnector {
        
        private void StatusLoadAndShow() {
            try {
                // Saved settings are restored only when the client is not the cloud-provided one.
                // The chart theme below is applied in both cases.
                if ((MainWindow.clientIsCloundTiGongBool == false)) {
                    System.Collections.Generic.List<string> status = ZendeVo.StringWriteHelpUtf8.ReadString(System.IO.Path.Combine(MainWindow.obrivexAppStartPath, "TestResult\\ObtemexTestClientStatus.txt"));
                    // Fields 0 through 16 are read by position, so a status file with fewer than
                    // 17 entries leaves all controls at their defaults. Field 17 is optional.
                    if ((status.Count < 17)) {
                        return;
                    }
                    // The saved model name is applied only if it still exists in either model
                    // dictionary; otherwise the combo box shows the "IsNotSelect" placeholder.
                    if (((System.Linq.Enumerable.Contains(MainWindow.obrivexZhiBiaoMoXingInfoDictForMoXingDiy.Keys, status[0]) == true) 
                                || (System.Linq.Enumerable.Contains(MainWindow.obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi.Keys, status[0]) == true))) {
                        this.comboBoxForEa.Text = status[0];
                    }
                    else {
                        this.comboBoxForEa.Text = "IsNotSelect";
                    }
                    this.comboBoxForZhouQi.Text = status[1];
                    this.comboBoxForShangPing.textBox.Text = status[2];
                    this.labelForShangPing.Content = status[3];
                    this.comboBoxForZiJin.Text = status[4];
                    this.comboBoxForFuPanMoXing.Text = status[5];
                    this.comboBoxForDirect.Text = status[6];
                    // Parsing the date, formatting it as yyyy-MM-dd and parsing it again drops the
                    // time of day. A malformed date throws and skips every field after this one.
                    this.datePickerForStart.SelectedDate = System.DateTime.Parse(System.DateTime.Parse(status[7]).ToString("yyyy-MM-dd"));
                    this.datePickerForEnd.SelectedDate = System.DateTime.Parse(System.DateTime.Parse(status[8]).ToString("yyyy-MM-dd"));
                    this.comboBoxForShouXuFei.Text = status[9];
                    this.comboBoxForMoShi.Text = status[10];
                    this.comboBoxForCountOfDataNeed.Text = status[11];
                    this.comboBoxForYouHua.Text = status[12];
                    this.comboBoxForMuBiao.Text = status[13];
                    // The current target is cached from the combo box text, not from the raw
                    // field, so it matches what the control accepted.
                    muBiao = this.comboBoxForMuBiao.Text;
                    this.comboBoxForTheme.Text = status[14];
                    this.comboBoxForShiDuan.Text = status[15];
                    this.comboBoxForSeriType.Text = status[16];
                    if ((status.Count > 17)) {
                        MainWindow.miForShowWuXiaoJieGuoBool = System.Convert.ToBoolean(status[17]);
                    }
                }
                ObrivexSetChartTheme.SetChartTheme(this);
            }
            catch (System.Exception ex) {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }
        
        private void dataGridForYouHuaJieGuo_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            try {
                // The bounds check on SelectedIndex covers the -1 "no selection" value. The file
                // checks below return silently when either CSV for the run is missing.
                if (((this.dataGridForYouHuaJieGuo.SelectedIndex > -1) 
                            && (this.dataGridForYouHuaJieGuo.SelectedIndex < this.dataGridForYouHuaJieGuo.Items.Count))) {
                    System.Collections.Generic.List<string> selectedList = this.ObrivexGetCanShuKeyFromDataGridSelected();
                    if ((selectedList.Count > 0)) {
                        System.Collections.Generic.List<CanShu> keyDictCon = new System.Collections.Generic.List<CanShu>();
                        System.Collections.Generic.List<CanShuForYouHua> optimizationCanShuList = System.Linq.Enumerable.ToList<CanShuForYouHua>(MainWindow.obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.Values);
                        for (int i = 0; (i < optimizationCanShuList.Count); i++) {
                            keyDictCon.Add(new CanShu());
                            System.Linq.Enumerable.Last<CanShu>(keyDictCon).name = optimizationCanShuList[i].name;
                            // Only the last columns of the selected row hold optimization
                            // parameter values, one per entry of canShuDict in its enumeration
                            // order. The lookup key therefore depends on that order matching the
                            // grid's trailing column order.
                            System.Linq.Enumerable.Last<CanShu>(keyDictCon).valueCurrent = selectedList[((selectedList.Count - optimizationCanShuList.Count) 
                                        + i)];
                        }
                        // The key of the name/value list must match the key format used when
                        // youHuaReturnDictCon was filled. A key that is not present throws
                        // KeyNotFoundException, which the outer catch only writes to debug output.
                        string keyForYouHuaReturnDictCon = YouHuaReturnClassDictConHelp.ObrivexGetKeyForYouHuaReturnDict(keyDictCon);
                        string youHuaDirectory = YouHuaReturnClassDictConHelp.youHuaReturnDictCon[keyForYouHuaReturnDictCon].directoryName;
                        string fileNameForOrderMinXicsv = System.IO.Path.Combine(youHuaDirectory, "order-xi\\订单-min-图.csv");
                        string fileNameForQuanYi = System.IO.Path.Combine(youHuaDirectory, "权益\\权益-图.csv");
                        if ((System.IO.File.Exists(fileNameForOrderMinXicsv) == false)) {
                            return;
                        }
                        if ((System.IO.File.Exists(fileNameForQuanYi) == false)) {
                            return;
                        }
                        // The report is loaded from a one-shot timer rather than inline, so the
                        // double-click handler returns first. The timer stops itself after its
                        // first tick.
                        System.Windows.Threading.DispatcherTimer timeForBalColumn = new System.Windows.Threading.DispatcherTimer();
                        timeForBalColumn.Interval = this.timeSpan;
                        timeForBalColumn.Tick += ((System.EventHandler)((timerSender, timerArgs) => {
                                    this.LoadAndShowYouHuaReturnInfo(keyForYouHuaReturnDictCon, fileNameForOrderMinXicsv, fileNameForQuanYi);
                                    ((System.Windows.Threading.DispatcherTimer)(timerSender)).Stop();
                                }));
                        timeForBalColumn.Start();
                    }
                }
            }
            catch (System.Exception ex) {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }
        
        private void LoadAndShowYouHuaReturnInfo(string keyForYouHuaReturnDictCon, string fileNameForOrderMinXicsv, string fileNameForQuanYi) {
            // The equity list is cleared first so the report shows only the selected run's orders.
            MainWindow.obrivexQuanYiList.Clear();
            float tmpLots;
            System.Collections.Generic.List<ObrivexHistory> historyList;
            System.Collections.Generic.List<OrderMinXiDataGridClass> youHuaJieGuoDataGridList;
            this.LoadOrderMinXi(fileNameForOrderMinXicsv, fileNameForQuanYi, out youHuaJieGuoDataGridList, out tmpLots, out historyList, false);
            ReportHomeJiShuanHelp.JqbJiShuanSummaryEndValue(tmpLots, youHuaJieGuoDataGridList);
            // Commission per lot times the total trade count from the report summary. Integer
            // multiplication can overflow for very large counts.
            int oldShanYingGuanJinNumberTrade = (int)(JqbTestClientLib.shouXuFeiMeiShou * ReportHomeJiShuanHelp.SummaryTrades交易总数);
            ObrivexMoXingBaoGaoMainShow(JqbTestClientLib.nameToShow, this.zhouQiString, this.dateTimeStar, this.dateTimeEnd, this.fuPanMoXing, volForData, volForTick, this.zhiLiangData, JqbTestClientLib.shouXuFeiMeiShou, oldShanYingGuanJinNumberTrade, false);
        }
        
        private System.Collections.Generic.List<string> ObrivexGetCanShuKeyFromDataGridSelected() {
            System.Collections.Generic.List<string> selectedList = new System.Collections.Generic.List<string>();
            try {
                System.Data.DataRowView row;
                // Rows that are not DataRowView give an empty list, which the caller treats as no
                // selection. Null cells would throw on ToString and also end with a partial or
                // empty list.
                if (((row = (this.dataGridForYouHuaJieGuo.SelectedItem as System.Data.DataRowView)) 
                            != null)) {
                    System.Collections.Generic.List<object> rowVauleList = System.Linq.Enumerable.ToList<object>(row.Row.ItemArray);
                    for (int i = 0; (i < rowVauleList.Count); i++) {
                        selectedList.Add(rowVauleList[i].ToString());
                    }
                }
            }
            catch (System.Exception ex) {
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
            return selectedList;
        }
        
        public static void Send(string excString) {
            ZendeVo.ObrivexLog.WriteExceptionLogFile(excString);
        }
        
        public void ObrivexCloundTaskReqClientInit() {
            this.ClientForCloundTaskReqCreateNew();
        }
        
        private void ClientForCloundTaskReqCreateNew() {
            clientForCloundTaskReq = new Service2ForClientTaskReqClient();
            // Every completion handler is attached before ObrivexOpen, so no asynchronous reply
            // arrives without a subscriber.
            this.clientForCloundTaskReq.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompletedEventArgs>(this.clientForCloundTaskReq_ObrivexTaskReqClientLoginAndGetCountBeforeMeAndMachinesInfoListCompleted);
            this.clientForCloundTaskReq.ReqTaskPaiDuiCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.ReqTaskPaiDuiCompletedEventArgs>(this.clientForCloundTaskReq_ReqTaskPaiDuiCompleted);
            this.clientForCloundTaskReq.SendDataBaseCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.SendDataBaseCompletedEventArgs>(this.clientForCloundTaskReq_SendDataBaseCompleted);
            this.clientForCloundTaskReq.SendBytesCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.SendBytesCompletedEventArgs>(this.clientForCloundTaskReq_SendBytesCompleted);
            this.clientForCloundTaskReq.GetCountForCanSheToCacheCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.GetCountForCanSheToCacheCompletedEventArgs>(this.clientForCloundTaskReq_GetCountForCanSheToCacheCompleted);
            this.clientForCloundTaskReq.SendCanShuListListCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.SendCanShuListListCompletedEventArgs>(this.clientForCloundTaskReq_SendCanShuListListCompleted);
            this.clientForCloundTaskReq.GetJieGuoCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.GetJieGuoCompletedEventArgs>(this.clientForCloundTaskReq_GetJieGuoCompleted);
            this.clientForCloundTaskReq.GetWaiWangIpAndPortCompleted += new System.EventHandler<RalneDex.ServiceForClientTaskReq.GetWaiWangIpAndPortCompletedEventArgs>(this.clientForCloundTaskReq_GetWaiWangIpAndPortCompleted);
            this.clientForCloundTaskReq.Open();
            // Two independent 10-second UI-thread timers: one drives periodic task requests and
            // one checks the channel state. Each call to this method creates a new client and
            // starts two more timers.
            System.Windows.Threading.DispatcherTimer timerForCloundTaskReq = new System.Windows.Threading.DispatcherTimer();
            timerForCloundTaskReq.Interval = new System.TimeSpan(0, 0, 10);
            timerForCloundTaskReq.Tick += new System.EventHandler(this.timerForCloundTaskReq_Tick);
            timerForCloundTaskReq.Start();
            System.Windows.Threading.DispatcherTimer timerForCheckFaulted = new System.Windows.Threading.DispatcherTimer();
            timerForCheckFaulted.Interval = new System.TimeSpan(0, 0, 10);
            timerForCheckFaulted.Tick += new System.EventHandler(this.timerForCheckFaulted_Tick);
            timerForCheckFaulted.Start();
        }//模型供应

        private void StatusSave()
        {
                    // The combo-box choices and the parameter state are saved only when
                    // clientIsCloundTiGongBool is false. The common status is saved in every case.
                    if (!clientIsCloundTiGongBool)
                    {
                        // All values are read into appData on the calling thread first, so the
                        // background save does not read the controls.
                        SettingsSaver appData = new SettingsSaver();
                        appData.nameForEa = comboBoxForEa.Text;
                        appData.zhouQi = comboBoxForZhouQi.Text;
                        appData.label = comboBoxForShangPing.textBox.Text;
                        appData.pinZhongZhongWen = labelForShangPing.Content.ToString();
                        appData.blanceStar = comboBoxForZiJin.Text;
                        appData.fuPanMoXing = comboBoxForFuPanMoXing.Text;
                        appData.orderDirect = comboBoxForDirect.Text;
                        // With no date selected, GetValueOrDefault passes the default DateTime to
                        // the conversion.
                        appData.dateTimeStart = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(datePickerForStart.SelectedDate.GetValueOrDefault()).ToString();
                        appData.dateTimeEnd = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(datePickerForEnd.SelectedDate.GetValueOrDefault()).ToString();
                        appData.shouXuFei = comboBoxForShouXuFei.Text;
                        appData.xiaoLvMoShi = comboBoxForMoShi.Text;
                        appData.countOfNeed = comboBoxForCountOfDataNeed.Text;
                        appData.youHua = comboBoxForYouHua.Text;
                        appData.muBiao = comboBoxForMuBiao.Text;
                        appData.tuBiaoZhuTi = comboBoxForTheme.Text;
                        appData.tuBiaoZhouQiDiy = comboBoxForShiDuan.Text;
                        appData.tuBiaoChartStyle = comboBoxForSeriType.Text;

                        // The three saves run as independent tasks, so their order and completion
                        // are not awaited or guaranteed.
                        System.Threading.Tasks.Task.Factory.StartNew(() => appData.SaveSettings());

                        System.Threading.Tasks.Task.Factory.StartNew(() => global::ClientMethodClass.ClientMethodClass.SaveDataToJsonFile(@"jqbZhiBiaoMoXingYouHua", @"jqbZhiBiaoMoXingYouHua00.json", obrivexZhiBiaoMoXingInfoForYouHua, System.IO.Path.Combine(obrivexAppStartPath, @"ServerWeb3/zhibiaojson/")));

                    }                
                    System.Threading.Tasks.Task.Factory.StartNew(() => ObrivexCloundQiYongBoolSer());
        }
    }
}
