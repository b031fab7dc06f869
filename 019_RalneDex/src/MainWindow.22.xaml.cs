using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using RalneDex.Service3ForSubDataBase;
using System.Windows.Markup;
using ZendeVo;
using ObservableClass;
using ObrivexQiHuoClass;
using ClientMethodClass;
using LorvaRia;
using System.Data.SqlClient;//20150203
using System.Security.Principal;
using System.Security.Cryptography;//20150319
using System.Threading.Tasks;
using System.Data.Common;
using RenveNix;

using ZenraRel;//20150910 增加一个用于获得版本信息的DLL,这样其他DLL可以有版本信息

namespace RalneDex
{
    public partial class MainWindow : System.Windows.Window, Service3ForSubDataBase.IMySubscriptionService3Callback, System.Windows.Markup.IComponentConnector
    {

        //20150412 专用于订阅主函数云端提供函数添加,回调函数(只有请求参数返回时)
        private void clientForCloundTiGong_RequestCanShuListListCompleted(object sender, ServiceForCloundTiGongClient.RequestCanShuListListCompletedEventArgs e)//20150527 WCF由自带的变为自定义代理
        {
            // Errors and null results are dropped here without a log entry, unlike the SendJieGuo
            // callback.
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    // Sort the returned parameter lists before the local configuration is read and
                    // written back.
                    OrderDataForUser.SortCanShuList(e.Result);

                    List<YouHuaReturnClass> youHuaReturnList = OrderDataRead.ReadJqbPeiZhiFileToYouHuaList();

                    LogDataGridClass log = new LogDataGridClass();
                    Working.AddListLog(log, (QiHuoTime.GetBeiJingTime()).ToString());
                    // dt refers to the same object as log, so both messages end up in the single
                    // entry added below.
                    LogDataGridClass dt=log;
                            Working.AddListLog(dt, "RequestYouHuaList:" + e.Result.Count.ToString() + " LastCanShuList:" + youHuaReturnList.Count.ToString());
                        MoXingLogAdd(log);
                        // A local file is written only when the local configuration yielded at
                        // least one parameter set. An empty list skips the write.
                        if (youHuaReturnList.Count > 0)
                        {
                                ClientMethodClassForEa.WriteLocalFile(clientForCloundTiGong, guid, OrderDataCommon.PasswordBoxGet(passwordBoxForCloundShouQuan), jqbTaskWorkingBiaoShi, youHuaReturnList);
                        }
                }
            }

        }

        //20150527 WCF替换 专用于提交优化主函数及其参数的数据库，回调函数
        private void clientForCloundTiGong_SendJieGuoCompleted(object sender, ServiceForCloundTiGongClient.SendJieGuoCompletedEventArgs e)
        {
            // Success and failure both create a log entry stamped with Beijing time. Only the
            // message text differs.
            if (e.Error == null)
            {
                LogDataGridClass log = new LogDataGridClass();
                Working.AddListLog(log, (QiHuoTime.GetBeiJingTime()).ToString());
                Working.AddListLog(log, "Sendjieguo8888888" + e.Result.ToString());
                MoXingLogAdd(log);
            }
            else
            {
                LogDataGridClass log = new LogDataGridClass();
                Working.AddListLog(log, (QiHuoTime.GetBeiJingTime()).ToString());
                // The error message goes on a new line after the failure marker.
                Working.AddListLog(log, "Sendjieguo Failed!"+"\n" + e.Error.Message.ToString());//20150924
                MoXingLogAdd(log);
            }
        }

        /// <summary>
        /// The watchers are set up first and then the change handler is attached. Each reported
        /// change rebinds the model combo box.
        /// </summary>
        private void JqbFileWatchersInit()
        {
            ClientMethod.JqbInitFileWatchers(obrivexFilesWatcherForTest);
            ClientMethod.JqbAddEventHandlerForJqbFileWatchers(obrivexFilesWatcherForTest, jqbFilesWatcher_ChangeEvent);
        }

        private void jqbFilesWatcher_ChangeEvent(object sender, EventArgs e)
        {
            Task task = new Task(() =>
                {
                YouHuaDllControlForh.ListBindMoXingToComboBox(comboBoxForEa, obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi, obrivexZhiBiaoMoXingInfoDictForMoXingDiy);
                });

            // This runs on UiScheduler only after the rebinding task completes successfully. If
            // binding faults, neither the selection check nor JqbWorkMoXingPeiZhiChanged runs.
            task.ContinueWith(resultTask =>
                {
                    string eaSelectedStr = (string)ClientMethod.JqbComboxGetSelectedItem(comboBoxForEa);
                    bool eaFound = false;
                    if(obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi.ContainsKey(eaSelectedStr))
                    {
                        eaFound = true;
                    }
                    else if (obrivexZhiBiaoMoXingInfoDictForMoXingDiy.ContainsKey(eaSelectedStr))
                    {
                        eaFound = true;
                    }
                    // A model that is in neither the built-in nor the custom dictionary after a
                    // refresh must not stay selected, so the selection is set to the Invalid
                    // index.
                    if (!eaFound)
                    {
                        //20150212 使用WCF后添加的
                        ClientMethod.JqbComboxSelectIndexSet(comboBoxForEa, (int)ConstValueClass.ConstComboBoxSetSelect.Invalid);

                    }
                    // This runs on every successful refresh, whether or not the selection was
                    // reset.
                    JqbWorkMoXingPeiZhiChanged();//20150625 将本函数的代码移动到它下面定义的方法内
                },
                CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, UiScheduler);

            task.Start();
        }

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
    }
}
