/*
 * This part of the main window restores saved state at startup, fills the model dictionaries from
 * two formula folders, checks the start-button input, reports progress and saves the two cloud
 * toggles. DesSerFactory reloads two binary dictionaries and then redraws the order grid. The two
 * cloud flags go through one text file, one value per line, and ObrivexCloundQiYongBoolSer writes
 * them in the same order ObrivexCloundQiYongBoolDes reads them. buttonForStart_Click clears the
 * run counters and lists, parses the contract code, and validates the period, contract and model.
 * It then passes the dictionary holding the model, with its folder name, to obrivexConfigFileBase.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Data;
using System.IO;
using System.Dynamic;
using SolbeTix;
using System.Windows.Threading;
using ZendeVo;
using LorvaRia;
using ClientMethodClass;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using DataColumn = System.Data.DataColumn;
using System.Collections.Concurrent;
using RalneDex.Service3ForSubDataBase;

namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
        /// <summary>
        /// 反序列化初始化
        /// </summary>
        private void DesSerFactory()
        {
            try
            {
                // Each call takes the current dictionary and a path under obrivexAppStartPath, and
                // its return replaces the field; if the first read throws, the second file is not
                // read and the grid is not refreshed.
                obrivexReportStuctsAllNewestDictionary = DesReportInfoStuctObjByBinaryName(obrivexReportStuctsAllNewestDictionary, obrivexAppStartPath + "obrivexObjReportZhuangTaiList");
                obrivexQihuoAllNewestDict = DesQihuoInfoStuctObjByBinaryName(obrivexQihuoAllNewestDict, obrivexAppStartPath + "obrivexObjQihuoZhuangTaiList");
                RefreshWeiTuoDataGrid();
            }
            catch (Exception E)
            {
                // The exception is logged and swallowed, so any dictionary already reassigned
                // keeps its new value.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(E.ToString());
            }
        }

        /// <summary>
        /// 从文件读取云服务启用状态
        /// </summary>
        private void ObrivexCloundQiYongBoolDes()
        {
            if (File.Exists(jqbFileForCloundQiYongBoolTxt))
            {
                // Index 0 drives jqbCloundSiYouQiYongBool and checkBoxForCloundSiYou, index 1
                // drives jqbCloundQiYongBool and checkBoxForCloundGongYou, matching the order
                // ObrivexCloundQiYongBoolSer writes.
                List<string> listBool = StringWriteHelpUtf8.ReadString(jqbFileForCloundQiYongBoolTxt);
                if (listBool.Count > 0)
                {
                    // Convert.ToBoolean accepts "True"/"False" in any case, as bool.ToString
                    // produces; other text throws FormatException, which nothing here catches.
                    jqbCloundSiYouQiYongBool = Convert.ToBoolean(listBool[0]);
                    checkBoxForCloundSiYou.IsChecked = jqbCloundSiYouQiYongBool;
                }
                // A file with a single line leaves the second flag and its checkbox at their
                // current values.
                if (listBool.Count > 1)
                {
                    jqbCloundQiYongBool = Convert.ToBoolean(listBool[1]);
                    checkBoxForCloundGongYou.IsChecked = jqbCloundQiYongBool;
                }
            }
            else
            {
                // With no file, both flags and both checkboxes default to true.
                jqbCloundSiYouQiYongBool = true;
                checkBoxForCloundSiYou.IsChecked = jqbCloundSiYouQiYongBool;

                jqbCloundQiYongBool = true;
                checkBoxForCloundGongYou.IsChecked = jqbCloundQiYongBool;
            }
        }

        /// <summary>
        /// 将模型目录中的指标公式文件加到字典。
        /// </summary>
        private void ObrivexMoXingDictInitAndUpdate()
        {
            // Files is shared by reference across both calls.
            List<string> Files = new List<string>();
            // Both calls use the same watcher and "*.txt" pattern; the folder names match the
            // moXingDirectory values chosen in buttonForStart_Click.
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTest("obrivexMoXingNeiZhiDianLiu", "*.txt", ref obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi, obrivexAppStartPath + "obrivexMoXingNeiZhiDianLiu", obrivexFilesWatcherForTest, ref Files);
            ObrivexZhiBiaoMoXingInfoInitAndUpdateHelp.ObrivexZhiBiaoMoXingInfoDictInitInitAndUpdateForTest("obrivexMoXingWeiTuoDianLiu", "*.txt", ref obrivexZhiBiaoMoXingInfoDictForMoXingDiy, obrivexAppStartPath + "obrivexMoXingWeiTuoDianLiu", obrivexFilesWatcherForTest, ref Files);
        }
        /// <summary>
        /// 开始按钮:检查界面输入后启动测试
        /// </summary>
        private void buttonForStart_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DataGridChange.dataGridChangedBool = false;
                progressBar1.Value = 0;
                labelForJinDu.Content = "";
                jqbOrderMinXiDataGridObsCollection.Clear();
                obrivexLogDataGridObsCollection.Clear();
                JqbTestClientLib.jqbLogDataList = new List<LogDataGridClass>();

                JqbTestClientLib.orderRef = 1;//类似生成一个编号,单调递增
                JqbTestClientLib.orderSysId = 1;//类似生成一个编号,单调递增

                JqbTestClientLib.tradeId = 1;//类似生成一个编号,单调递增

                JqbTestClientLib.closeProfit = 0;
                obrivexQuanYiList.Clear();
                JqbTestClientLib.jqbBalanceList.Clear();
                JqbTestClientLib.orderWeiTuoId = 1;

                int shangPingXuHao = 0;
                try
                {
                    // The text is expected as a number, a space, then a name, e.g. "1001 X" splits
                    // to "1001" and gives 1001; if the box is blank, shangPingXuHao stays 0.
                    if (!string.IsNullOrWhiteSpace(comboBoxForShangPing.textBox.Text))
                    {
                        string[] stringTemp = comboBoxForShangPing.textBox.Text.Split(' ');
                        shangPingXuHao = Convert.ToInt32(stringTemp[0]);

                        JqbTestClientLib.jiaoYiCode = Convert.ToInt32(shangPingXuHao);
                        JqbTestClientLib.pinZhong = ObrivexGetLabelAndName.GetQihuoCodeLeiBie(JqbTestClientLib.jiaoYiCode);

                        JqbTestClientLib.dunShuMeiShou = EldeLio.ObrivexQiHuoHuanShan.GetQihuoAvlK(JqbTestClientLib.jiaoYiCode);

                        // A non-numeric fee throws here after jiaoYiCode and shangPingXuHao are
                        // already set, leaving the name, period and model fields from the previous
                        // run.
                        JqbTestClientLib.shouXuFeiMeiShou = Convert.ToSingle(comboBoxForShouXuFei.Text);


                        JqbTestClientLib.danwei = 0;
                        float mu = 1;

                        // danwei is reset to 0 just before, and the call fills it by ref; mu
                        // starts at 1 and is replaced by the returned value.
                        mu = (float)ObrivexGetObrivexPinZhongAndObrivexYunSuanXiShu(JqbTestClientLib.jiaoYiCode, mu, ref JqbTestClientLib.danwei);

                        nameToShow = JqbTestClientLib.nameToShow = ObrivexGetLabelAndName.GetQihuoName(shangPingXuHao);//取得中文名字用于显示

                        zhouQiString = comboBoxForZhouQi.Text;
                        fuPanMoXing = comboBoxForFuPanMoXing.Text;
                    }
                }
                catch (Exception E)
                {
                    // Parse failures are only logged; the checks below still run with whatever
                    // shangPingXuHao holds.
                    ZendeVo.ObrivexLog.WriteExceptionLogFile(E.ToString());
                }

                if (string.IsNullOrWhiteSpace(comboBoxForEa.Text))
                { MessageBox.Show("選擇指標模型!"); return; }
                if ((string)comboBoxForEa.SelectedItem == "加載指標模型")
                { MessageBox.Show("該選項只用于提示客戶加載指標模型!"); return; }

                // Only the exact strings 1, 5, 15, 30, 60 and 1440 pass; an empty or other value
                // stops the run.
                if (comboBoxForZhouQi.Text != "1" && comboBoxForZhouQi.Text != "5" && comboBoxForZhouQi.Text != "15" && comboBoxForZhouQi.Text != "30" && comboBoxForZhouQi.Text != "60" && comboBoxForZhouQi.Text != "1440")
                {
                    MessageBox.Show("金融期货周期只能为:1;5;15;30;60 !"); return;
                }


                // The code passes if any one of the three collections holds it; a code left at 0
                // passes only if some collection contains 0.
                if (!obrivexReportStuctsAllNewestDictionary.ContainsKey(shangPingXuHao) &&
                    !obrivexQihuoAllNewestDict.ContainsKey(shangPingXuHao) &&
                    !obrivexZhuLiLabelList.Contains(shangPingXuHao))
                { MessageBox.Show("只支持股票，期权,数字货币,期货幅图数据,在交易所网络上成功注册交易合约代码!"); return; }


                // The Diy lookup runs second, so a name present in both dictionaries is treated as
                // user-defined.
                string str = (string)comboBoxForEa.SelectedItem;
                int int_Test = 0;
                if (obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi.ContainsKey(str))
                    int_Test = (int)ObrivexMoXingSource.obrivexMoXingSourceMoRenNeiZhi;
                if (obrivexZhiBiaoMoXingInfoDictForMoXingDiy.ContainsKey(str))
                    int_Test = (int)ObrivexMoXingSource.obrivexMoXingSourceYongHuDiy;

                // int_Test still holds its starting 0 when neither lookup matched, and this guard
                // compares it against the two source values.
                if (int_Test != (int)ObrivexMoXingSource.obrivexMoXingSourceMoRenNeiZhi && int_Test != (int)ObrivexMoXingSource.obrivexMoXingSourceYongHuDiy)
                { MessageBox.Show("指标模型不存在!"); return; }

                switch (int_Test)
                {
                    case (int)ObrivexMoXingSource.obrivexMoXingSourceMoRenNeiZhi:
                        // The folder name is the same one ObrivexMoXingDictInitAndUpdate scanned
                        // for this dictionary.
                        moXingDirectory = "obrivexMoXingNeiZhiDianLiu";
                        obrivexConfigFileBase.ObrivexGetConfigStartTestOfMoXingDictSolbeTix(this, shangPingXuHao, obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi, str, moXingDirectory);
                        break;
                    case (int)ObrivexMoXingSource.obrivexMoXingSourceYongHuDiy:
                        moXingDirectory = "obrivexMoXingWeiTuoDianLiu";
                        obrivexConfigFileBase.ObrivexGetConfigStartTestOfMoXingDictSolbeTix(this, shangPingXuHao, obrivexZhiBiaoMoXingInfoDictForMoXingDiy, str, moXingDirectory);
                        break;
                    default:

                        break;
                }

                // The save-report button appears only after every check passes and the
                // configuration call returns without throwing.
                buttonForSaveReport.Visibility = Visibility.Visible;

            }
            catch (Exception ER)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ER.ToString());
            }
        }

        /// <summary>
        /// 更新进度条,并在Button左侧文本框提示进度
        /// </summary>
        private void ObrivexProgressBarUpdate(int countOfAll, int indexOfCurrent)
        {
            // Returning here avoids dividing by zero; the bar and label keep their previous
            // values.
            if (countOfAll < 1)
            {
                return;
            }

            // For example, 37 of 200 gives 18.5, and Convert.ToInt32 rounds half to even, so the
            // bar shows 18.
            progressBar1.Value = Convert.ToInt32(100.0 * indexOfCurrent / countOfAll);

            // All three indexes produce the same label text; any other index, such as -1 with
            // nothing selected, leaves the label unchanged.
            int youHuaType = comboBoxForYouHua.SelectedIndex;
            switch (youHuaType)
            {
                case 0:
                    {
                        labelForJinDu.Content = "进度: " + Convert.ToString(progressBar1.Value) + "%";
                        break;
                    }
                case 1:
                    {
                        labelForJinDu.Content = "进度: " + Convert.ToString(progressBar1.Value) + "%";
                        break;
                    }
                case 2:
                    {
                        labelForJinDu.Content = "进度: " + Convert.ToString(progressBar1.Value) + "%";
                        break;

                    }
            }
        }

        // ---- from MainWindow.StartTest.cs ----
        /// <summary>
        /// 写文件保存云服务启用状态
        /// </summary>
        private void ObrivexCloundQiYongBoolSer()
        {
            // Index 0 holds jqbCloundSiYouQiYongBool and index 1 holds jqbCloundQiYongBool, the
            // order ObrivexCloundQiYongBoolDes expects.
            string path = jqbFileForCloundQiYongBoolTxt;
            List<string> listBool = new List<string>();
            listBool.Add(jqbCloundSiYouQiYongBool.ToString());
            listBool.Add(jqbCloundQiYongBool.ToString());

            StringWriteHelpUtf8.WriteString(path, listBool);
        }

    }
}
