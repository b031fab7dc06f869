using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Data.SqlClient;
using System.ServiceModel;//对partial class Form1里面的serviceInstanceContext对象的实例化，为了向后台发送命令或数据，前台服务器
using RalneDex.Service3ForSubDataBase;
using ZendeVo;
using SolbeTix;
using ZenraRel;
using ObrivexOrder;
using ObrivexQiHuoClass;
using RenveNix;
using ObservableClass;

using System.Windows.Controls;

using CTPInterop;
using LorvaRia;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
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
                        appData.dateTimeStart = DateTimeToUint(datePickerForStart.SelectedDate.GetValueOrDefault()).ToString();
                        appData.dateTimeEnd = DateTimeToUint(datePickerForEnd.SelectedDate.GetValueOrDefault()).ToString();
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
                        Task.Factory.StartNew(() => appData.SaveSettings());

                        Task.Factory.StartNew(() => SaveCanShuStatus(this));

                    }                
                    Task.Factory.StartNew(() => SaveCommonStatus(this));
        }
    }
}
