/*
 * Converts, exports and downloads price history for the main window. Conversion and export read
 * their settings from the controls on the UI thread, ask for a .txt file under the application
 * start folder, and then run a JqbUpDownPrice sequence on a background task. Each step that
 * touches controls is sent back through Dispatcher.Invoke. Download checks the item and the date
 * range and then calls LoginTestAsync on clientOfService7HistoryDataForQihuo, which
 * JqbRequestClientInit creates with its handlers. Its completion handler builds a list of start
 * times for the chosen period, and a one-second DispatcherTimer sends one request per start time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using Microsoft.Win32;

using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

using SolbeTix;
using ObrivexQiHuoClass;

using LorvaRia;
using ZendeVo;
using ZendeVo.UpDownPrice;
using RenveNix;


namespace DorbeVel
{
    ///<summary>
    /// MainWindow.xaml 的交互逻辑
    ///</summary>
    public partial class MainWindow : Window
    {
        //将1分钟数据集合转化为实时数据集合
        internal static List<ObrivexReportForClientDict> JqbHistoryListToReportList(List<ObrivexHistory> historyList)
        {
            // Each history bar becomes one report entry, and the bar's open price is used as the
            // new price. For example, a bar with mtime T and open 10.5 gives a report with mtime T
            // and mfNewPrice 10.5. Report fields that are not assigned keep their defaults, and an
            // empty input gives an empty list.
            List<ObrivexReportForClientDict> reportList = new List<ObrivexReportForClientDict>();
            foreach (var item in historyList)
            {
                ObrivexReportForClientDict reportTemp = new ObrivexReportForClientDict();
                reportTemp.mtime = item.mtime;
                reportTemp.mfNewPrice = item.mfOpen;
                reportTemp.mfVolume = item.mfVolume;
                reportTemp.mfAmount = item.mfAmount;
                reportList.Add(reportTemp);
            }
            return reportList;
        }

        //数据转换
        private void buttonForZhouQiConvert_Click(object sender, RoutedEventArgs e)
        {
            // Only the synchronous part is covered by this catch, which means parsing, the period
            // check and the dialog. Exceptions thrown inside the task started below stay in that
            // task and do not reach this handler.
            try
            {
                int label;
                uint zhouQiForDes;
                uint zhouQiforSource;
                string filePath = "同花顺服务器文件";
                // This relative path resolves against the current working directory, while the
                // dialog below opens under obrivexAppStartPath.
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                SaveFileDialog dlg = new SaveFileDialog();
                // Convert.ToInt32 throws a FormatException when the item text is not numeric, and
                // the catch below shows it.
                label = Convert.ToInt32(comboBoxForShangPing.textBox.Text);
                zhouQiForDes = (uint)Convert.ToInt32(comboBoxForZhouQiForConvert.Text);
                zhouQiforSource = JqbGetZhouQi(comboBoxForZhouQi);
                // The destination period must be at least the source period. For example, a source
                // of 60 with a destination of 300 continues. A source of 300 with a destination of
                // 60 shows the message and returns before any dialog opens.
                if (zhouQiForDes < zhouQiforSource)
                {
                    this.JqbShowMsgOpertationAnalyse("来源周期需大于等于目的周期！\n" + "来源周期为：" + zhouQiforSource + "，目的周期为：" + zhouQiForDes);
                    return;
                }
                // The suggested name is the item code and the destination period, so item 1001
                // with period 300 gives "1001-300", and DefaultExt adds ".txt".
                dlg.FileName = label + "-" + zhouQiForDes;
                dlg.DefaultExt = ".txt";
                dlg.Filter = "Text documents(*.txt)|*.txt";
                dlg.InitialDirectory = obrivexAppStartPath + "\\" + filePath;
                if (dlg.ShowDialog() == true)
                {
                    //清空数据
                    obrivexDataGridObsCollection.Clear();
                    this.dataSerForQuanYi.DataPoints.Clear();

                    //初始化服务器参数
                    string dateTimeStyle = comboBoxForDateTimeStyle.Text;
                    string columnsStyle = comboBoxForColumnsStyle.Text;
                    string splitStyle = comboBoxForSplit.Text;
                    bool columnsContainsBool = (bool)checkBoxForColumnsHave.IsChecked;
                    string fileName = dlg.FileName;
                    Dictionary<uint, ObrivexHistory> jqbHistoryDictTmp = new Dictionary<uint, ObrivexHistory>();
                    List<ObrivexHistory> jqbHistoryListForConvert = new List<ObrivexHistory>();
                    List<ObrivexHistory> historyListForChartShow = new List<ObrivexHistory>();
                    Task.Factory.StartNew(() =>
                    {
                        bool bReturn;
                        ZendeVo.JqbFunctionStruct jqbFunctionStruct;
                        JqbUpDownPrice jqbUpDownPriceTmp = new JqbUpDownPrice();

                        // The count passed here is always 0, because historyListForChartShow was
                        // just created. The list itself is passed by ref so the call can fill it.
                        jqbFunctionStruct = jqbUpDownPriceTmp.JqbdownPriceHistory(label, zhouQiForDes, zhouQiforSource, (uint)historyListForChartShow.Count, ref historyListForChartShow);

                        // Clearing the grid is sent to the thread that owns the chart series,
                        // because the grid collection is bound to UI controls.
                        this.dataSerForQuanYi.Dispatcher.Invoke(new System.Action(() =>
                        {
                            jqbUpDownPriceTmp.JqbClearDataGrid(obrivexDataGridObsCollection);

                        }));


                        // When this returns false, a message box tells the user to check the log.
                        // When it returns true but the converted list is empty, nothing further
                        // happens, so no chart is drawn and the client is not recreated.
                        bReturn = jqbUpDownPriceTmp.JqbConvertToVarityList(this, ref historyListForChartShow, ref jqbHistoryListForConvert);
                        if (bReturn == true)
                        {
                            if (jqbHistoryListForConvert.Count > 0)
                            {
                                // Invoke is synchronous, so the format and write step finishes on
                                // the UI thread before the chart step below starts.
                                this.Dispatcher.Invoke(
                    (ThreadStart)delegate ()
                    {
                            jqbUpDownPriceTmp.JqbConvertFormat(this, ref jqbHistoryListForConvert, ref dateTimeStyle, ref columnsStyle, ref splitStyle, ref columnsContainsBool, ref fileName);
                    });
                                this.dataSerForQuanYi.Dispatcher.Invoke(new System.Action(() =>
                                {
                                    jqbUpDownPriceTmp.JqbShowToChartForData(this, historyListForChartShow);

                                }));
                                // The result of JqbQingQiuDataFinish decides whether the service
                                // client is rebuilt through JqbRequestClientInit on the UI thread.
                                bReturn = jqbUpDownPriceTmp.JqbQingQiuDataFinish(obrivexLogDataGridObsCollection, this);
                                if (bReturn == true)
                                {
                                    this.Dispatcher.Invoke(new System.Action(() =>
                                    {
                                        this.JqbRequestClientInit();
                                    }));
                                }
                            }
                        }
                        else
                        {
                            this.Dispatcher.Invoke(new System.Action(() =>
                            {
                                MessageBox.Show(this, "数据请求失败，请校验日志信息！");
                            }));
                        }
                    })
                    ;
                }
            }
            catch (Exception ee)
            {
                JqbShowErrorToMessageBox(ee.ToString()); 
            }
        }
        //以某种格式导出数据
        private void buttonForExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export uses the same relative folder name as conversion and creates it when it
                // is absent.
                string filePath = "同花顺服务器文件";
                if (!Directory.Exists(filePath))
                {
                    Directory.CreateDirectory(filePath);
                }
                SaveFileDialog dlg = new SaveFileDialog();
                // Unlike conversion, the suggested name uses the raw period text from
                // comboBoxForZhouQi and not a parsed number.
                dlg.FileName = Convert.ToInt32(comboBoxForShangPing.textBox.Text) + "-" + comboBoxForZhouQi.Text;
                dlg.DefaultExt = ".txt";
                dlg.Filter = "Text documents(*.txt)|*.txt";
                dlg.InitialDirectory = obrivexAppStartPath + "\\" + filePath;

                if (dlg.ShowDialog() == true)
                {
                    JqbDataGrid dataGridTmp;
                    SolbeTix.ObrivexHistory jqbHistoryTmp;
                    string dateTimeStyle = comboBoxForDateTimeStyle.Text;
                    string columnsStyle = comboBoxForColumnsStyle.Text;
                    string splitStyle = comboBoxForSplit.Text;
                    bool columnsContainsBool = (bool)checkBoxForColumnsHave.IsChecked;
                    string fileName = dlg.FileName;
                    Dictionary<uint, ObrivexHistory> jqbHistoryDictTmp = new Dictionary<uint, ObrivexHistory>();
                    // prepare for dictionary
                    if (dataGridForData.Items.Count > 1)
                    {
                        // Rows are collected into a dictionary keyed by mtime. Only the first row
                        // for each time is kept, and items that are not JqbDataGrid are skipped by
                        // the as cast. When the grid has one item or none, the else branch below
                        // is taken instead.
                        for (int j = 0; j < dataGridForData.Items.Count; j++)
                        {
                            dataGridTmp = dataGridForData.Items.GetItemAt(j) as JqbDataGrid;
                            if (dataGridTmp != null)
                            {

                                jqbHistoryTmp = JqbDataGridHelp.JqbGetHistoryFromDataGrid(dataGridTmp);
                                if (!jqbHistoryDictTmp.ContainsKey(jqbHistoryTmp.mtime))
                                {
                                    jqbHistoryDictTmp.Add(jqbHistoryTmp.mtime, jqbHistoryTmp);
                                }
                            }
                        }
                        Task.Factory.StartNew(() =>
                        {
                            // The dictionary values are copied into a list on the background
                            // thread. A null window is passed here, whereas conversion passes the
                            // window.
                            List<ObrivexHistory> historyListForExport = jqbHistoryDictTmp.Values.ToList();
                            new JqbUpDownPrice().JqbConvertFormat(null, ref historyListForExport, ref dateTimeStyle, ref columnsStyle, ref splitStyle, ref columnsContainsBool, ref fileName);
                        });
                    }
                    else
                    {
                        // The period is read on the UI thread before the task starts, and the
                        // lambda captures that value.
                        uint zhouQiforDictDict = JqbGetZhouQi(comboBoxForZhouQi);
                        Task.Factory.StartNew(() => new JqbUpDownPrice().remotingConvertMin(null, this, Convert.ToInt32(comboBoxForShangPing.textBox.Text), zhouQiforDictDict));

                    }
                }
            }
            catch (Exception ee)
            {
                JqbShowErrorToMessageBox(ee.ToString());
            }
        }


        private void buttonForDown_Click(object sender, RoutedEventArgs e)
        {
            // The log is cleared first so that this download's messages start in an empty log.
            obrivexLogDataGridObsCollection.Clear();//清空日志数据

            JqbShowMsgUpDownPrice(this, "一、开始查找");
            try
            {
                if (!string.IsNullOrWhiteSpace(comboBoxForShangPing.textBox.Text))
                {
                    int label = Convert.ToInt32(comboBoxForShangPing.textBox.Text);

                    // Downloads go ahead only for labels that ObrivexIsNotedLabel accepts. Any
                    // other label shows a message and returns.
                    if (ObrivexIsNotedLabel(label))
                    {
                        DateTime dateStart, dateEnd;
                        // Casting a null SelectedDate to DateTime throws InvalidOperationException
                        // when no date is picked, and the catch below reports it.
                        dateStart = (DateTime)datePickerForStart.SelectedDate;
                        dateEnd = (DateTime)datePickerForEnd.SelectedDate;
                        TimeSpan tt = dateEnd - dateStart;
                        // The same start and end day gives zero days and passes this check. Only
                        // an end date before the start date is rejected.
                        if (tt.TotalDays < 0)
                        {
                            JqbShowMsgUpDownPrice(this, "截止时间必须晚于开始时间！");
                            return;
                        }

                        // LoginTestAsync returns at once, so the message after it appears while
                        // the actual requests still wait for client_LoginTestCompleted.
                        clientOfService7HistoryDataForQihuo.LoginTestAsync();
                        JqbShowMsgUpDownPrice(this, "三、完成下载");
                    }
                    else
                    {

                        JqbShowMsgUpDownPrice(this, "商品不存在！" + label);
                        return;

                    }
                }
                else
                {
                    JqbShowMsgUpDownPrice(this, "商品为空！");
                    return;

                }

            }
            catch (Exception ee)
            {
                JqbShowErrorToMessageBox(ee.ToString()); 
            }
        }


        #region 话机服务逻辑
        /// <summary>
        /// A new client is created on each call, and both completion handlers are attached to that
        /// instance.
        /// </summary>
        public void JqbRequestClientInit()
        {
            clientOfService7HistoryDataForQihuo = new Service7ForDataCenterQiHuo.Service7ForHistoryDateClient();
            clientOfService7HistoryDataForQihuo.LoginTestCompleted +=
    new EventHandler<Service7ForDataCenterQiHuo.LoginTestCompletedEventArgs>(client_LoginTestCompleted);
            clientOfService7HistoryDataForQihuo.RequestHistoryDateCompleted +=
                new EventHandler<Service7ForDataCenterQiHuo.RequestHistoryDateCompletedEventArgs>(clientOfService7HistoryDataForQihuo_RequestHistoryDateCompleted);
            // The user name and password are set on the client before any call is made.
            clientOfService7HistoryDataForQihuo.ClientCredentials.UserName.UserName = "CREDENTIAL_PLACEHOLDER";
            clientOfService7HistoryDataForQihuo.ClientCredentials.UserName.Password = "CREDENTIAL_PLACEHOLDER";
        }

        private void client_LoginTestCompleted(object sender, Service7ForDataCenterQiHuo.LoginTestCompletedEventArgs e)
        {
            // A null Error means the login test succeeded. Otherwise only the error message is
            // shown and nothing is requested. The handler reads controls directly, because the
            // event-based async pattern raises the completed event through the synchronization
            // context captured when the UI click called LoginTestAsync.
            if (e.Error == null)
            {
                JqbShowMsgUpDownPrice(this, "网络异常：" + Thread.CurrentThread.ManagedThreadId);
                try
                {
                    int label = Convert.ToInt32(comboBoxForShangPing.textBox.Text);

                    uint zhouQiSel = JqbGetZhouQi(comboBoxForZhouQi);

                    DateTime dataTimeStart, dataTimeEnd;
                    dataTimeStart = (DateTime)datePickerForStart.SelectedDate;
                    dataTimeEnd = (DateTime)datePickerForEnd.SelectedDate;

                    List<uint> timeStartToDownList;

                    // The period chooses which in-memory dictionary's keys go into building the
                    // start list: 1 uses obrivexReportDict, 60 uses obrivexHistoryDict, and 86400
                    // uses the daily dictionary with month start times. Any other period matches
                    // no case, so nothing is requested.
                    switch (zhouQiSel)
                    {
                        case 1:
                            timeStartToDownList = ObrivexGetTimeDayStartListForDownMinutesOrSeconds(dataTimeStart, dataTimeEnd, obrivexReportDict.Keys.ToList<uint>());
                            JqbQingQiuDataDispatcherTimer(label, timeStartToDownList, "t_quote_agqian");
                            break;
                        case 60:
                            timeStartToDownList = ObrivexGetTimeDayStartListForDownMinutesOrSeconds(dataTimeStart, dataTimeEnd, obrivexHistoryDict.Keys.ToList<uint>());
                            JqbQingQiuDataDispatcherTimer(label, timeStartToDownList, "t_quote_agqian");
                            break;
                        case 86400:
                            timeStartToDownList = ObrivexGetTimeMonthStartListForDownDays(dataTimeStart, dataTimeEnd, obrivexHistoryDayOneDictQiHuo.Keys.ToList<uint>());
                            // When the value from JqbgetMaxMin is in the list, a message reports
                            // it and it is removed, so that start time is not requested.
                            uint dayStart = JqbgetMaxMin();
                            if (timeStartToDownList.Contains(dayStart))
                            {
                                this.JqbShowMsgOpertationAnalyse(label, dayStart, "开始", false, label);
                                timeStartToDownList.Remove(dayStart);
                            }                          
                            // Daily data is requested under its own table name,
                            // t_quote_agqian_day.
                            JqbQingQiuDataDispatcherTimer(label, timeStartToDownList, "t_quote_agqian_day");
                            break;

                    }
                }
                catch (Exception ee)
                {
                    JqbShowErrorToMessageBox(ee.ToString());
                }
            }
            else
            {
                JqbShowMsgUpDownPrice(this, e.Error.Message);
            }
        }

        private void JqbQingQiuDataDispatcherTimer(int label, List<uint> timeStartToDownList, string tableName)
        {
            // The category is looked up once, and every tick reuses it.
            var leiXing = ObrivexGetLabelAndName.ObrivexGetLeiBie(label);
            // timerForDown is replaced on each call. DispatcherTimer ticks on the UI thread, so
            // the handler can change buttonForDown directly.
            timerForDown = new DispatcherTimer();//计时器，异步进行
            timerForDown.Interval = new TimeSpan(0, 0, 1);//一秒钟触发一次
            // The ticks share indexOfReq and send one request per tick. With three start times,
            // ticks one to three request indices 0, 1 and 2, and the fourth tick stops the timer
            // and re-enables the button.
            int indexOfReq = 0;
            timerForDown.Tick += delegate(object o, EventArgs t)
            {
                try
                {
                    // Each tick handles the t_quote_agqian and t_quote_agqian_day table names.
                    switch (tableName)
                    {
                        case "t_quote_agqian":
                        case "t_quote_agqian_day":
                            if (indexOfReq < timeStartToDownList.Count)
                            {
                                // The index is increased only after the request returns. If the
                                // request throws, the catch reports it and the next tick retries
                                // the same index.
                                ObrivexQingQiuDataForZhuLiMinuteAndReport(label, timeStartToDownList, tableName, leiXing, indexOfReq);
                                indexOfReq++;
                            }
                            else
                            {
                                timerForDown.Stop();
                                buttonForDown.IsEnabled = true;
                                JqbShowMsgUpDownPrice(this, "下载完成！");
                            }
                            break;
                    }

                }
                catch (Exception e)
                {
                    JqbShowErrorToMessageBox(e.ToString());
                }
            };
            // Once the timer has started, the button is disabled and relabelled until the last
            // tick re-enables it.
            timerForDown.Start();//开始计时器
            buttonForDown.IsEnabled = false;//关闭下载
            buttonForDown.Content = "下载中";
        }
        #endregion
    }
}
