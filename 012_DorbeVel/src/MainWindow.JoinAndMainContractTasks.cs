using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using SolbeTix;
using ObrivexQiHuoClass;
using RenveNix;
using ClientMethodClass;
using ZendeVo;
using LorvaRia;
using System.ServiceModel;
using Microsoft.Win32;
using App.Holders;

namespace DorbeVel
{
    public partial class MainWindow : Window
    {
#if OTHER_VERSION // closures of another version that nothing uses: out of the build (README)
        /// <summary>
        /// 读取选中文件的历史，判断周期后显示，并把历史加入导入列表
        /// </summary>
        internal sealed partial class HistoryLoader
        {
            public void LoadHistory()
            {
                historyList = AnalysisClientFileData.getJqbHistoryFromFile(Options.dlg.FileName, Options.dateTimeStyle, Options.columnsStyle, Options.splitStyle, Options.columnsContainsBool);

                zhouQiPanDuan = MainWindow.JqbGetZhouQiFromHistoryList(historyList);
                // On a period mismatch the method stops here: nothing is displayed, nothing is
                // added to the import list, and zhouQiOkBool stays false.
                if (Period != zhouQiPanDuan)
                {
                    // The message names both the expected Period and the period detected from the
                    // file.
                    Owner.ObrivexStatusShowDispatcher(StringResources.ReadString(6020) + Period.ToString() + StringResources.ReadString(6041) + zhouQiPanDuan.ToString() + StringResources.ReadString(6058));
                    return;
                }
                zhouQiOkBool = true;
                Owner.根据历史数据构建周期数据显示(historyList);
                // The copy into the import list runs in the background and is not awaited, so the
                // status message and chart below go ahead without waiting for it.
                Task.Factory.StartNew(new Action(() =>
                {
                    foreach (ObrivexHistory jqbHistory in historyList)
                    {
                        Owner.obrivexHistoryForImportList.Add(jqbHistory);
                    }
                }));
                // The bar count is formatted with resource 1848 as its format string.
                Owner.ObrivexStatusShowDispatcher(StringResources.ReadString(6065)
                    + Options.dlg.SafeFileName
                    + StringResources.ReadString(6076) + zhouQiPanDuan.ToString()
                    + StringResources.ReadString(6085) + historyList.Count.ToString(StringResources.ReadString(1848)));
                //获取过程显示
                historyListForChartShow = MainWindow.筛选周期(historyList, Period, Options.label);
                if (zhouQiOkBool)
                {
                    //显示图形界面为：指定的合约名称，指定的周期类型,读取的本地文件数据
                    Owner.QuanYiChartShowDispatcher(historyListForChartShow, false);
                }
            }
        }

        /// <summary>
        /// 按周期把导入列表的历史加入数据字典，并记录加入前后的数量
        /// </summary>
        internal sealed class ApplyWorker
        {
            public int label;
            public uint Period;
            public int countOld;
            public int countAtferInsert;
            public MainWindow Window;

            public void InsertForPeriod()
            {
                switch (Period)
                {
                    case 1:
                        countOld = toolFunction.getJqbHistoryCountByLabel(label, StringResources.ReadString(1902));
                        // Each period passes its bars in a different argument slot. The second
                        // store gets a copy of the import list, the minute store gets the list
                        // itself, and the day store gets day bars built from it.
                        toolFunction.contentJqbHistoryDict(label, StringResources.ReadString(1902), new List<ObrivexHistory>(Window.obrivexHistoryForImportList), null, null, null);
                        // The count is read before and after the insert so the report can show the
                        // growth. For example, 1200 before and 1500 after is reported as 300.
                        countAtferInsert = toolFunction.getJqbHistoryCountByLabel(label, StringResources.ReadString(1902));
                        break;
                    case 60:
                        countOld = toolFunction.getJqbHistoryCountByLabel(label, StringResources.ReadString(1855));
                        toolFunction.contentJqbHistoryDict(label, StringResources.ReadString(1855), null, Window.obrivexHistoryForImportList, null, null);
                        countAtferInsert = toolFunction.getJqbHistoryCountByLabel(label, StringResources.ReadString(1855));
                        break;
                    // 24 * 60 * 60 = 86400, so Period is counted in seconds here: 1, 60 and 86400
                    // pick the second, minute and day stores. Any other value matches no case,
                    // which leaves both counts at their previous values, zero on a fresh worker.
                    case 24 * 60 * 60:
                        countOld = toolFunction.getJqbHistoryCountByLabel(label, StringResources.ReadString(1936));
                        toolFunction.contentJqbHistoryDict(label, StringResources.ReadString(1936), null, null, null, toolFunction.toJqbQiHuoDayDict(Window.obrivexHistoryForImportList).Values.ToList());
                        countAtferInsert = toolFunction.getJqbHistoryCountByLabel(label, StringResources.ReadString(1936));
                        break;
                }
            }

            /// <summary>
            /// This takes a Task, so it can be called off the UI thread. The label update is
            /// therefore posted to the Dispatcher at Send, the highest priority, ahead of other
            /// queued UI work.
            /// </summary>
            public void ReportInsertResult(Task resultTask)
            {
                Window.Dispatcher.BeginInvoke(new Action(() =>
                {
                    Window.ObrivexStatusShowDispatcher(StringResources.ReadString(6098)
                        + Window.obrivexHistoryForImportList.Count.ToString()
                        + StringResources.ReadString(6115)
                        + countOld.ToString()
                        + StringResources.ReadString(6134)
                        + countAtferInsert.ToString()
                        + StringResources.ReadString(6139)
                        + (countAtferInsert - countOld).ToString()
                        + StringResources.ReadString(6146));
                }), DispatcherPriority.Send, null);
            }
        }

        internal sealed class ContentSaver
        {
            public MainWindow Window;
            public string content;

            public void Save()
            {
                EchoHelper.echo(content);
            }
        }

        /// <summary>
        /// 显示被执行的状态
        /// </summary>
        internal sealed class StatusShowContext
        {
            public MainWindow Window;
            public string content;

            public void SetStatus()
            {
                // The label shows the local time of the update, formatted with the current
                // culture.
                Window.labelForStatus.Content = content + StringResources.ReadString(1014) + DateTime.Now.ToString();
            }
        }

        /// <summary>
        /// 显示执行的结果
        /// </summary>
        internal sealed class ResultStatusUpdater
        {
            public MainWindow Window;
            public string content;

            public void SetResultStatus()
            {
                Window.labelForStatusJieGuo.Content = content;
            }
        }

        internal sealed class HistoryGridContext
        {
            public MainWindow Window;
            public List<ObrivexHistory> historyList;

            public void SaveHistory()
            {
                Window.repeatHistoryShowInForm(historyList);
            }
        }

        internal sealed class ReportGridContext
        {
            public MainWindow Window;
            public List<ObrivexReportForClientDict> reportList;

            public void SaveReports()
            {
                Window.repeatReportShowInForm(reportList);
            }
        }

        internal sealed class QiHuoDaySaver
        {
            public MainWindow Window;
            public List<ObrivexQiHuoDayClass> qiHuoDayOneList;

            public void SaveQiHuoDays()
            {
                Window.sendQiHuoDayOneListToForm(qiHuoDayOneList);
            }
        }

        /// <summary>
        /// 存储应用的查询参数：周期，合约，品种，开始和结束日期
        /// </summary>
        internal sealed class ExportLauncher
        {
            public string PeriodText;
            public string label;
            public string pinZhongZhongWen;
            public string dateTimeStart;
            public string dateTimeEnd;

            public void Launch()
            {
                // Entries are written in a fixed order: PeriodText, label, pinZhongZhongWen,
                // dateTimeStart, dateTimeEnd. Whatever reads this file back must expect the same
                // five positions.
                string path = MainWindow.obrivexAppStartPath + StringResources.ReadString(27);
                List<string> arrList = new List<string>();
                arrList.Add(PeriodText);
                arrList.Add(label);
                arrList.Add(pinZhongZhongWen);
                arrList.Add(dateTimeStart);
                arrList.Add(dateTimeEnd);
                ToolFileFactory.toolFile(path, arrList);
            }
        }

        /// <summary>
        /// 定时逐个类别处理期货日数据，全部处理后保存并停止定时器
        /// </summary>
        internal sealed class CategoryTimerHandler
        {
            public Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> jqbHistoryDayOneDictDictAll;
            public List<string> leiBieList;
            public string smart;
            public DispatcherTimer timer;
            public int index;
            public MainWindow Window;

            public void OnTick(object sender, EventArgs e)
            {
                Window.ObrivexStatusShowDispatcher(StringResources.ReadString(6149));
                // Each tick handles one category and returns. The dictionary is saved only once,
                // on the tick after the last category. With an empty leiBieList, the first tick
                // saves and stops.
                if (index < leiBieList.Count)
                {
                    string leiBie = leiBieList[index];
                    Window.showQiHuoDayByLeiBie(smart, leiBie, jqbHistoryDayOneDictDictAll);
                    index++;
                    return;
                }
                ToolFileFactory.saveQiHuoDayDict(jqbHistoryDayOneDictDictAll, StringResources.ReadString(99));
                Window.ObrivexStatusShowDispatcher(StringResources.ReadString(6178));
                // timer must be the timer that raises this handler, or the ticks keep coming after
                // the save.
                timer.Stop();
            }
        }
#endif

        /// <summary>
        /// 定时逐个周期读取历史文件，插入jqbHistoryDayOneDictDictAll中，并且做过程显示
        /// </summary>
        internal sealed class ExportState
        {
            public List<string> filesNameList;
            public string dateTimeStyle;
            public string columnsStyle;
            public string splitStyle;
            public bool columnsContainsBool;
            public DispatcherTimer timer;
            public int index;
            public MainWindow Window;
            public string pinZhong;
            public Dictionary<int, Dictionary<uint, ObrivexQiHuoDayClass>> jqbHistoryDayOneDictDictAll;

            public void OnTick(object sender, EventArgs e)
            {
                Window.ObrivexStatusShowDispatcher(StringResources.ReadString(6249));
                // Exactly twelve files are read, one per tick, so filesNameList needs at least
                // twelve entries. The label comes from index + 1, that is 1 to 12.
                if (index < 12)
                {
                    int label = ObrivexGetLabelAndName.GetQiHuoLabel(pinZhong, index + 1);
                    // A missing file is reported in the log with its path.
                    if (!System.IO.File.Exists(filesNameList[index]))
                    {
                        Window.ObrivexLogInsertDispatcher(StringResources.ReadString(6278) + filesNameList[index]);
                    }
                    List<ObrivexHistory> historyList = AnalysisClientFileData.getJqbHistoryFromFile(filesNameList[index], dateTimeStyle, columnsStyle, splitStyle, columnsContainsBool);
                    if (!jqbHistoryDayOneDictDictAll.ContainsKey(label))
                    {
                        jqbHistoryDayOneDictDictAll.Add(label, new Dictionary<uint, ObrivexQiHuoDayClass>());
                    }
                    foreach (ObrivexHistory jqbHistory in historyList)
                    {
                        // Bars are keyed by mtime and the first one seen is kept. A later bar with
                        // the same mtime, in this file or a later one, never replaces it.
                        if (!jqbHistoryDayOneDictDictAll[label].ContainsKey(jqbHistory.mtime))
                        {
                            jqbHistoryDayOneDictDictAll[label].Add(jqbHistory.mtime, new ObrivexQiHuoDayClass(jqbHistory));
                        }
                    }
                    Window.根据历史数据构建周期数据显示(historyList);
                    index++;
                    return;
                }
                // The timer stops only on the tick after the twelfth file, so that tick shows one
                // more status message and does nothing else.
                timer.Stop();
            }
        }

        internal sealed class ImportOptions2
        {
            public bool showFirstBool;
            public OpenFileDialog Dialog;
            public int label;
            public string dateTimeStyle;
            public string columnsStyle;
            public string splitStyle;
            public bool columnsContainsBool;
            public MainWindow Window;
        }

        /// <summary>
        /// 真实执行的计算过程，先判断周期有效，再显示内容
        /// </summary>
        internal sealed class HistoryLoadState
        {
            public ImportOptions2 Options;
            public List<ObrivexHistory> historyList;
            public List<ObrivexHistory> historyListForChartShow;
            public uint zhouQiPanDuan;
            public uint Period;
            public bool zhouQiOkBool;

            /// <summary>
            /// These are the same steps as HistoryLoader.LoadHistory, except that the bars are not
            /// added to the import list and showFirstBool is passed through to the chart.
            /// </summary>
            public void Run()
            {
                historyList = AnalysisClientFileData.getJqbHistoryFromFile(Options.Dialog.FileName, Options.dateTimeStyle, Options.columnsStyle, Options.splitStyle, Options.columnsContainsBool);

                zhouQiPanDuan = MainWindow.JqbGetZhouQiFromHistoryList(historyList);
                if (Period != zhouQiPanDuan)
                {
                    Options.Window.ObrivexStatusShowDispatcher(StringResources.ReadString(6020) + Period.ToString() + StringResources.ReadString(6291) + zhouQiPanDuan.ToString() + StringResources.ReadString(6058));
                    return;
                }
                zhouQiOkBool = true;
                Options.Window.根据历史数据构建周期数据显示(historyList);
                //显示主次结果分类的界面内容
                Options.Window.ObrivexStatusShowDispatcher(StringResources.ReadString(6308)
                    + Options.Dialog.SafeFileName
                    + StringResources.ReadString(6076) + zhouQiPanDuan.ToString()
                    + StringResources.ReadString(6085) + historyList.Count.ToString(StringResources.ReadString(1848)));
                //获取过程显示
                historyListForChartShow = MainWindow.筛选周期(historyList, Period, Options.label);
                if (zhouQiOkBool)
                {
                    //显示图形界面为：指定的合约名称，指定的周期类型,读取的本地文件数据
                    Options.Window.QuanYiChartShowDispatcher(historyListForChartShow, Options.showFirstBool);
                }
            }
        }

        internal sealed class LocalDataLoadState
        {
            public bool showFirstBool;
            public MainWindow Window;
            public int label;
            public uint Period;
            public Dictionary<uint, Dictionary<uint, ObrivexReportForClientDict>> obrivexReportDict;
            public Dictionary<uint, Dictionary<uint, ObrivexHistory>> obrivexHistoryDict;
            public Dictionary<uint, Dictionary<uint, ObrivexQiHuoDayClass>> obrivexHistoryDayOneDictQiHuo;
        }

        /// <summary>
        /// 刷新Report数据后，更新字典并在界面显示
        /// </summary>
        internal sealed partial class HistoryRefresh
        {
            public LocalDataLoadState Context;
            public List<ObrivexReportForClientDict> reportList;
            public uint zhouQiNew;
            public List<ObrivexHistory> historyList;

            public void Refresh()
            {
                // The report store key is the same resource string that ApplyWorker uses for the
                // Period 1 case.
                toolFunction.contentJqbReportDict(Context.label, StringResources.ReadString(1902), reportList, null, null, null);
                Context.Window.ObrivexStatusShowDispatcher(StringResources.ReadString(6319)
                    + Context.label.ToString()
                    + StringResources.ReadString(6076) + Context.Period.ToString()
                    + StringResources.ReadString(6085) + reportList.Count.ToString(StringResources.ReadString(1848)));
                Context.Window.根据Report数据构建周期数据显示(reportList);
                Context.obrivexReportDict.JqbToAddAsingNewDict(reportList);
                // The new reports are merged into obrivexReportDict before its keys are read, so the
                // period chosen here takes the refreshed reports into account.
                zhouQiNew = MainWindow.JqbGetZhouQiNew(Context.obrivexReportDict.Count, Context.Period);
                Context.Window.QuanYiChartShowDispatcher(ObrivexZhouQiConvertHelp.ObrivexReportDateToZhouQiDate(Context.label, zhouQiNew, reportList), Context.showFirstBool);
            }
        }
    }

}
