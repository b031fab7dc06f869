using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Win32;
using SolbeTix;
using ObrivexQiHuoClass;

namespace DorbeVel
{
    public partial class MainWindow : Window
    {
        internal sealed class ImportSettings
        {
            public bool showFirstBool;
            public MainWindow Window;
            public OpenFileDialog dlg;
            public int label;
            public string dateTimeStyle;
            public string columnsStyle;
            public string splitStyle;
            public bool columnsContainsBool;
        }

        /// <summary>
        /// 读选中的文件, 加入缓存后显示表格和图形
        /// </summary>
        internal sealed class CacheLoadState
        {
            public ImportSettings Settings;
            public List<ObrivexHistory> historyList;
            public List<ObrivexHistory> historyListForChartShow;
            public uint zhouQi;

            public void ImportHistoryData()
            {
                historyList = AnalysisClientFileData.getJqbHistoryFromFile(Settings.dlg.FileName, Settings.dateTimeStyle, Settings.columnsStyle, Settings.splitStyle, Settings.columnsContainsBool);
                Settings.Window.根据历史数据构建周期数据显示(historyList);
                historyListForChartShow = MainWindow.JqbHistoryListHuanCunToDictDictAndCreateChartData(historyList, zhouQi, Settings.label);
                Settings.Window.QuanYiChartShowDispatcher(historyListForChartShow, Settings.showFirstBool);
            }
        }

        /// <summary>
        /// 本地历史库的日数据载入缓存并显示
        /// </summary>
        internal sealed class DayOneRefresh
        {
            public HistoryRefresh HistoryRefresher;
            public LocalDataLoadState Context;
            public List<ObrivexQiHuoDayClass> jqbQiHuoDayOneList;

            public void RefreshDayOneView()
            {
                List<ObrivexHistory> historyList = LoadHistory.ObrivexHistoryByTableGet(Context.label.ToString(), Context.Period);
                jqbQiHuoDayOneList.AddRange(ObrivexQiHuoDayClass.JqbHistoryListConvertToQiHuoList(historyList));
                Context.Window.ObrivexDataGridShowDispatcher(jqbQiHuoDayOneList);
                Context.obrivexHistoryDayOneDictQiHuo.JqbToAddAsingNewDict(jqbQiHuoDayOneList);
                Context.Window.QuanYiChartShowDispatcher(historyList, Context.showFirstBool);
            }
        }

        internal sealed partial class HistoryRefresh
        {
            /// <summary>
            /// 本地历史库的分钟数据载入缓存并显示
            /// </summary>
            public void RefreshHistoryView()
            {
                historyList.AddRange(LoadHistory.ObrivexHistoryByTableGet(Context.label.ToString(), Context.Period));
                Context.Window.根据历史数据构建周期数据显示(historyList);
                Context.obrivexHistoryDict.JqbToAddAsingNewDict(historyList);
                Context.Window.QuanYiChartShowDispatcher(historyList, Context.showFirstBool);
            }
        }
    }
}
