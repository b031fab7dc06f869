/*
 * Loads a trading model's inputs into the MATLAB global workspace before the model is run.
 * JqbPutDataToMatlab first pushes the 15-minute period data. It then walks the parameter names
 * registered for the model and, for each recognised name, either writes a value or price matrix
 * directly or delegates to a helper that does its own pushing. The `matlab` automation object is
 * the shared target for every write. The bar history dictionary keyed by chart label is the main
 * data source for the price arrays.
 */
using ZendeVo;
using SolbeTix;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Action = System.Action;
using Application = System.Windows.Application;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using FileMode = System.IO.FileMode;
using ListBox = System.Windows.Controls.ListBox;
using Path = System.Windows.Shapes.Path;
using Point = System.Windows.Point;
using Thread = System.Threading.Thread;
using Timer = System.Timers.Timer;
using TrackBar = System.Windows.Controls.Slider;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 注释 工具方法调用处
        /// <summary>
        /// Pushes one MATLAB global per recognised parameter name of the model `moXingName`, and
        /// ignores names it does not recognise. `label` feeds the bar-marker value and most
        /// delegated helpers. `labelForTuXing` selects the chart's bar history, the 15-minute and
        /// 15-second data, and the period-type lookup. `receivingData` and `newBarBool` are passed
        /// straight through as MATLAB logicals. Any exception, including a model name with no
        /// registered parameters, is reported in a message box and not rethrown. Globals written
        /// before the failure therefore stay in the workspace.
        /// </summary>
        private void JqbPutDataToMatlab(int label,string labelForTuXing,  string moXingName,bool receivingData,bool newBarBool)
        {
            try
            {
                // This flag is set only when the model has an entry in the related-label
                // dictionary. It is handed unchanged to every helper below, so the lookup happens
                // once per call.
                bool eyeBool=false;
                
                if (jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict.ContainsKey(moXingName))
                {
                    eyeBool = true;
                }
                //先把zhouqi结构数据传入matlab
                JqbAddZhouQiDataToMatlab(labelForTuXing, moXingName, eyeBool, jqbHistoryMinute15Dict, "15分钟");
                // The row count for all price matrices is the number of bars stored for this chart
                // label, or zero when the label has none. For example, 120 stored bars make each
                // single-column array 120×1. A missing label yields empty 0×1 arrays, which are
                // still pushed.
                int n = jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing) ? jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count() : 0;
                //把matlab中封装的输入参数转为C#参数
                IEnumerator<KeyValuePair<string,string>> enumerator=jqbJiaoYiMoXingNameAndClassNameDict[moXingName].GetEnumerator();
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, string> k = enumerator.Current;
                    switch (k.Key)
                    {

                        // Writes the boolean as-is: true when the call comes from live data
                        // reception, false when it comes from drawing.
                        case "接收数据1还是画图0":
                            if (receivingData)
                                matlab.PutWorkspaceData(k.Key, "global", true);
                            else
                                matlab.PutWorkspaceData(k.Key, "global", false);
                            break;
                        case "K线标记":
                            matlab.PutWorkspaceData(k.Key, "global", label);
                            break;
                        // The next six cases share one pattern. Each allocates an n×1 column,
                        // fills it from one field of each bar in stored order, and pushes it. When
                        // the label has no history, the column stays zero-length, because n was
                        // already zero.
                        case "K线开盘价历史数据":
                            double[,] jqbHistoryOpen = new double[n, 1];
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                            {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++)
                                {
                                    jqbHistoryOpen[i, 0] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfOpen;
                                }
                                
                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryOpen);
                            break;
                        case "K线收盘价历史数据":
                            double[,] jqbHistoryClose = new double[n, 1];
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                            {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++)
                                {
                                    jqbHistoryClose[i, 0] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfClose;
                                }

                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryClose);
                            break;
                        case "K线最高价历史数据":
                            double[,] jqbHistoryHigh = new double[n, 1];
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                            {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++)
                                {
                                    jqbHistoryHigh[i, 0] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfHigh;
                                }

                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryHigh);
                            break;
                        case "K线最低价历史数据":
                            double[,] jqbHistoryLow = new double[n, 1];
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                            {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++)
                                {
                                    jqbHistoryLow[i, 0] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfLow;
                                }

                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryLow);
                            break;
                        case "K线成交量历史数据":
                            double[,] jqbHistoryVolume = new double[n, 1];
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                            {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++)
                                {
                                    jqbHistoryVolume[i, 0] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfVolume;
                                }

                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryVolume);
                            break;
                        case "K线成交额历史数据":
                            double[,] jqbHistoryAmount = new double[n, 1];
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                            {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++)
                                {
                                    jqbHistoryAmount[i, 0] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfAmount;
                                }

                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryAmount);
                            break;
                        // The bar time field is copied into a double column, so the model receives
                        // whatever numeric time encoding the bar objects hold.
                        case "K线时间历史数据":
                            double[,] jqbHistoryTime = new double[n, 1];
                            if (jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing))
                            {
                                for (int i = 0; i < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; i++)
                                {
                                    jqbHistoryTime[i, 0] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mtime;
                                }

                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryTime);
                            break;
                        // Unlike the single-field cases, this one pushes nothing at all when the
                        // label has no history. Any previous value of this global therefore
                        // remains in MATLAB.
                        case "K线整个历史数据":
                            if (!jqbHistoryDateOfShowForRectsDateDict.ContainsKey(labelForTuXing)) break;
                            // Builds one row per bar with fixed column order: time, open, high,
                            // low, close, volume, amount. For example, with 3 bars the result is a
                            // 3×7 matrix. Row 0 is the first stored bar: column 0 holds its time
                            // and column 4 holds its close. A model indexing columns depends on
                            // this order.
                            double[,] jqbHistory = new double[n, 7];
                            for (int i = 0; i < n; i++)
                            {
                                for (int j = 0; j < 7; j++)
                                {
                                    switch (j)
                                    {
                                        case 0:
                                            jqbHistory[i, j] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mtime;
                                            break;
                                        case 1:
                                            jqbHistory[i, j] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfOpen;
                                            break;
                                        case 2:
                                            jqbHistory[i, j] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfHigh;
                                            break;
                                        case 3:
                                            jqbHistory[i, j] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfLow;
                                            break;
                                        case 4:
                                            jqbHistory[i, j] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfClose;
                                            break;
                                        case 5:
                                            jqbHistory[i, j] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfVolume;
                                            break;
                                        case 6:
                                            jqbHistory[i, j] = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfAmount;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistory);
                            break;
                        // The two 1-minute cases pass the integer `label` rather than the chart
                        // label, together with a today or before-today dictionary. The last
                        // argument names the target variable.
                        case "K线1分钟周期当日历史数据":
                            JqbAddZhouQiDataToMatlab(label, moXingName, eyeBool, jqbHistoryMinuteOneZhouQiDataDictOfListOfToday, "K线1分钟周期当日历史数据");
                            break;
                        case "K线1分钟周期非当日历史数据":
                            JqbAddZhouQiDataToMatlab(label, moXingName, eyeBool, jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday, "K线1分钟周期非当日历史数据");
                            break;
                        // The 15-second data is keyed by the chart label and passes an empty
                        // variable name, leaving naming to the helper.
                        case "K线15秒默认查询的历史数据":
                            JqbAddZhouQiDataToMatlab(labelForTuXing, moXingName, eyeBool, jqbHistorySecond15Dict,"");
                            break;
                        // The report-summary variants delegate to a separate helper with today's
                        // or earlier report dictionaries. They do not write this key themselves.
                        case "K线1分钟周期当日与行情汇总数据":
                            ObrivexAddReportHisToMatlab(label, moXingName, eyeBool, jqbReportForClientDictToday);
                            break;
                        case "K线1分钟周期非当日与行情汇总数据":
                            ObrivexAddReportHisToMatlab(label, moXingName, eyeBool, jqbReportForClientDictBeforeToday);
                            break;
                        //关于股票的日数据
                        case "K线1日周期默认查询的股票历史数据":
                            // Converts each stock's inner dictionary into a list ordered by its
                            // key. For example, inner keys 3, 1, 2 yield values in the order 1, 2,
                            // 3. The reshaped dictionary is built anew on every call in which this
                            // parameter is present.
                            JqbAddZhouQiDataToMatlab(label, moXingName, eyeBool, jqbHistoryDayOneDictForGuPiao.ToDictionary(p => p.Key, p => p.Value.OrderBy(b => b.Key).Select(b => b.Value).ToList()), "K线1日周期默认查询的股票历史数据");
                            break;
                        case "K线类型标记": 
                            // Starts from 1 and pushes whatever the period lookup returns for the
                            // chart label as an unsigned value.
                            uint jqbHistoryDayOne = 1;
                            jqbHistoryDayOne = ObrivexZhouQiJSForDll(labelForTuXing, jqbHistoryDayOne);
                            matlab.PutWorkspaceData(k.Key, "global", jqbHistoryDayOne);
                            break;
                        //match实时计算和动态画图的跳出标志
                        case "K线是否实时是否直接画图显示":
                            // These two cases only delegate. The buy/sell helper and the
                            // order-book helper decide which variables they write.
                            JqbAddBuySellTodToMatlab(label, moXingName, eyeBool);
                            break;
                        case "K线是否实时是否交互式":
                            JqbAddPanKouTodToMatlab(label, moXingName, eyeBool);
                            break;
                        //下面是各自的模型训练和预测过程
                        case "模型训练和预测函数是否开启早晨提醒和报告":
                            // Account, positions, trades and orders are pushed in this fixed
                            // sequence, each by its own method with no arguments. A failure in one
                            // skips the rest, because the surrounding catch ends the whole call.
                            BrineDorInPutCtpAccountDataToMatlab();
                            BrineDorInPutCtpCangDanDataToMatlab();
                            BrineDorInPutCtpTradeDataToMatlab();
                            BrineDorInPutCtpOrderDataToMatlab();
                            break;
                        //开关新建K线条的bool标记
                        case "开关新建K线条":
                            // Tells the model whether a new bar should be started; the caller's
                            // flag is written unchanged.
                            matlab.PutWorkspaceData(k.Key, "global", newBarBool);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text, including the stack trace, then returns normally.
                // Callers cannot tell that the push was incomplete.
                MessageBox.Show(ex.ToString());
            }
        }

       

        #endregion
    }
}
