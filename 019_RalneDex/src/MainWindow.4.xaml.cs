using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Threading;

using ZendeVo;
using RalneDex.Service3ForSubDataBase;
using System.Threading.Tasks;

namespace RalneDex
{
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
        #region <<<=== 主函数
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
        #endregion <<<=== 主函数
    }
}
