using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using SolbeTix;
using ObrivexQiHuoClass;
using ClientMethodClass;

namespace DorbeVel
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑: 界面显示, 本地文件, 下载时间段
    /// </summary>
    public partial class MainWindow : Window
    {
        //服务器的表名: 分钟, 报表, 日线, 秒
        const string labelKlineMinute = "t_quote_agqian";
        const string labelKlineReport = "t_quote_agqian_report";
        const string labelKlineDays = "t_quote_agqian_day";
        const string labelForMoFangZhiBo = "t_quote_agqian_second";

        #region 状态与消息

        private static void JqbShowMsgUpDownPrice(MainWindow window, string content)
        {
            window.ObrivexStatusJieGuoShowDispatcher(content);
            window.ObrivexLogInsertDispatcher(content);
        }

        private void JqbShowMsgOpertationAnalyse(string content)
        {
            MessageBox.Show(this, content);
        }

        private void JqbShowMsgOpertationAnalyse(int label, uint time, string content, bool reDrawBool, int labelForZhuLi)
        {
            ObrivexLogInsertDispatcher(label + " " + ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(time) + " " + content + " " + labelForZhuLi);
        }

        private void JqbShowErrorToMessageBox(string content)
        {
            Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(this, content)));
        }

        private string JqbGetTitleForShow()
        {
            return Title + " " + obrivexVerForClient;
        }

        #endregion

        #region 表格与图形

        /// <summary>
        /// 清空图形
        /// </summary>
        internal void JqbChartClear()
        {
            Dispatcher.Invoke(new Action(() => dataSerForQuanYi.DataPoints.Clear()));
        }

        internal void 根据历史数据构建周期数据显示(List<ObrivexHistory> historyList)
        {
            Dispatcher.Invoke(new Action(() => obrivexDataGridObsCollection.Clear()));
            ObrivexDataGridShowDispatcher(historyList);
        }

        internal void 根据Report数据构建周期数据显示(List<ObrivexReportForClientDict> reportList)
        {
            Dispatcher.Invoke(new Action(() => obrivexDataGridObsCollection.Clear()));
            ObrivexDataGridShowDispatcher(reportList);
        }

        /// <summary>
        /// K线字节: 解析后显示在表格和图形中
        /// </summary>
        private static void ObrivexCandleSetXianMethodMul(MainWindow window, byte[] bytesGet, int label, bool labelIsCurrentBool)
        {
            List<ObrivexHistory> historyList = ObrivexHistoryToBytesHelp.ObrivexBytesToHistoryList(bytesGet);
            window.ObrivexDataGridShowDispatcher(historyList);
            window.QuanYiChartShowDispatcher(historyList, labelIsCurrentBool);
        }

        private void YingKuiDispatcherHandle(int label, string kind, List<ObrivexReportForClientDict> reportList,
            List<ObrivexHistory> historyList, object state = null, List<ObrivexQiHuoDayClass> qiHuoDayList = null)
        {
            int count = reportList != null ? reportList.Count : historyList != null ? historyList.Count : qiHuoDayList != null ? qiHuoDayList.Count : 0;
            ObrivexStatusJieGuoShowDispatcher(label + " " + kind + " " + count);
        }

        /// <summary>
        /// 把选中商品的数据显示在表格中. 存储里的数据: 1为报价, 2为期货日数据
        /// </summary>
        private void ObrivexReportGridToClientShow(string columnsStyle, string dateTimeStyle, string splitStyle,
            bool columnsNotContainsBool, string label, uint zhouQi)
        {
            ObrivexDataGridShowDispatcher(JqbHistoryListToReportList(LoadHistory.ObrivexHistoryByTableGet(label, zhouQi)));
        }

        private void QiHuoHistoryDataFastInsert(string dateTimeStyle, string splitStyle, string columnsStyle,
            string label, uint zhouQi, bool columnsNotContainsBool, string text)
        {
            ObrivexDataGridShowDispatcher(ObrivexQiHuoDayClass.JqbHistoryListConvertToQiHuoList(LoadHistory.ObrivexHistoryByTableGet(label, zhouQi)).ToList());
        }

        /// <summary>
        /// 主力对照表新建时的表格: 清空表格和图形
        /// </summary>
        private void ModelCreateAndAddColumn(string pinZhong, int countOfColumns)
        {
            obrivexDataGridObsCollection.Clear();
            dataSerForQuanYi.DataPoints.Clear();
            ObrivexStatusShowDispatcher(pinZhong);
        }

        #endregion

        #region 文件

        private void ObrivexImportFile(out OpenFileDialog dlg, out string str, out bool? b)
        {
            dlg = new OpenFileDialog();
            dlg.DefaultExt = ".txt";
            dlg.Filter = "文本文档 (.txt)|*.txt|所有文档 (.*)|*.*";
            int label;
            if (int.TryParse(comboBoxForShangPing.textBox.Text, out label))
            {
                TestMainWindow.obrivexMainMY.confLabel = label;
            }
            b = dlg.ShowDialog();
            str = dlg.FileName;
        }

        /// <summary>
        /// 周期已校验过的历史, 按时间排序后显示
        /// </summary>
        internal static List<ObrivexHistory> 筛选周期(List<ObrivexHistory> historyList, uint zhouQi, int label)
        {
            return historyList.OrderBy(history => history.mtime).ToList();
        }

        /// <summary>
        /// 从本地缓存重新载入商品和周期
        /// </summary>
        private void FileReReLoop(int label, int zhouQi)
        {
            JqbClear();
            JqbDataGridAndChartUpdate(label, (uint)zhouQi);
        }

        /// <summary>
        /// 保存最新报价字典
        /// </summary>
        private void SerFactory()
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream stream = new FileStream(obrivexAppStartPath + @"\JqbReportStuctsAllNewestDictionary.jgn", FileMode.Create))
            {
                formatter.Serialize(stream, obrivexReportStuctsAllNewestDictionary);
            }
            using (FileStream stream = new FileStream(obrivexAppStartPath + @"\JqbQihuoAllNewestDict.jgn", FileMode.Create))
            {
                formatter.Serialize(stream, obrivexQihuoAllNewestDict);
            }
        }

        private void JqbSaveConfig()
        {
            JqbReadXmlConfig.JqbConfigXmlSave(this);
        }

        private void ConnectForLoadObrivexReport()
        {
            DesSerFactory();
            loadBool = true;
        }

        #endregion

        #region 下载

        /// <summary>
        /// 有效的商品标识
        /// </summary>
        private static bool ObrivexIsNotedLabel(int label)
        {
            return label > 0 && label < 999999;
        }

        /// <summary>
        /// 周期为周期框选中项的第一段
        /// </summary>
        private static uint JqbGetZhouQi(ComboBox comboBox)
        {
            return uint.Parse(comboBox.SelectedItem.ToString().Split(' ')[0]);
        }

        /// <summary>
        /// 已下载的最近一天
        /// </summary>
        private static uint JqbgetMaxMin()
        {
            return obrivexHistoryDayOneDictQiHuo.Count > 0 ? obrivexHistoryDayOneDictQiHuo.Keys.Max() : ObrivexGetDefaultTime();
        }

        private static uint ObrivexGetTimeStampOfDayStartFromDateTime(DateTime dateTime)
        {
            return ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(dateTime.Date);
        }

        private static DateTime ConvertDateTimeFromDateTimeToDateTimeForDay(DateTime dateTime)
        {
            return dateTime.Date;
        }

        private static uint ObrivexGetDefaultTime()
        {
            return 0;
        }

        #endregion
    }
}
