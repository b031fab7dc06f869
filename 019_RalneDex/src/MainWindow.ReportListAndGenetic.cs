/*
 * Handles the report list grid and starting or stopping the genetic parameter run. Selecting a row
 * copies that report's cached data from jqbReportLoadInfoDict into shared window fields and bound
 * collections, then redraws the summary, parameter grid and title. The save handler writes those
 * same shared fields and collections to a new folder, so it saves whatever the last selection or
 * run left there. Delete and clear remove entries from both the dictionary and
 * jqbReportUnionObservColl. YiChuanSuanFa resets the genetic containers, starts a one-second timer
 * and triggers the start handler, and YiChuanEscorFinished clears the flag and stops that timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

using System.Windows.Threading;
using System.Globalization;//for  iColumn

using System.ServiceModel;
using System.IO;
using SolbeTix;
using ObrivexOrder;
using ObrivexQiHuoClass;
using LorvaRia;
using CTPInterop;

namespace RalneDex
{
    public partial class MainWindow : RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback
    {

        private void dataGridForReportViewAndUnion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The as cast gives null when the selected item is not a ReportUnionDataGridClass,
                // so the condition checks the index range, null and an empty name before the name
                // is used as a dictionary key.
                ReportUnionDataGridClass jqbReportUnionDataGrid = dataGridForReportViewAndUnion.SelectedItem as ReportUnionDataGridClass;
                if (dataGridForReportViewAndUnion.SelectedIndex >= 0 && dataGridForReportViewAndUnion.SelectedIndex < dataGridForReportViewAndUnion.Items.Count && jqbReportUnionDataGrid != null && !String.IsNullOrEmpty(jqbReportUnionDataGrid.ReportName) )
                {
                    comboBoxForEa.SelectedItem = "hu";

                    buttonForSaveReport.Visibility = Visibility.Hidden;

                    // A name that is not in the dictionary leaves the display unchanged, with no
                    // message.
                    if (jqbReportLoadInfoDict.ContainsKey(jqbReportUnionDataGrid.ReportName))
                    {
                        float balanceStart = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].balanceStart;
                        List<OrderMinXiDataGridClass> orderMinXiList = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].orderMinXiList;
                        // The existing collection is cleared and refilled rather than replaced, so
                        // anything bound to this instance sees the cached rows.
                        jqbOrderMinXiDataGridObsCollection.Clear();
                        foreach (OrderMinXiDataGridClass orderMinXiDataGrid in orderMinXiList)
                        {
                            jqbOrderMinXiDataGridObsCollection.Add(orderMinXiDataGrid);
                        }

                        // The equity history is refilled in place the same way; this list is the
                        // one the save handler writes out.
                        obrivexQuanYiList.Clear();
                        foreach (ObrivexHistory jqbHistory in jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].obrivexQuanYiList)
                        {
                            obrivexQuanYiList.Add(jqbHistory);
                        }

                        ObrivexMoXingTestBalanceUpdateForUnionTpl(orderMinXiList, true);
                        // These shared fields hold the selected report's settings;
                        // JqbSaveReportForUnion reads them later, so a save reflects the last
                        // report shown here.
                        nameToShow = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].nameToShow;
                        zhouQiString = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].zhouQiString;
                        dateTimeStar = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].dateTimeStar;
                        dateTimeEnd = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].dateTimeEnd;
                        fuPanMoXing = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].fuPanMoXing;
                        volForData = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].volForData;
                        volForTick = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].volForTick;
                        zhiLiangData = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].zhiLiangData;
                        float shouXuFeiMeiShou = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].shouXuFeiMeiShou;
                        float shouXuFeiSum = 0;
                        shouXuFeiSum = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].shouXuFeiSum;
                        // Computes summary figures into ReportHomeJiShuanHelp from the starting
                        // balance and the cached orders ahead of the display call.
                        ReportHomeJiShuanHelp.JqbJiShuanSummaryEndValue(balanceStart, orderMinXiList);

                        ObrivexMoXingBaoGaoMainShow(nameToShow, zhouQiString, dateTimeStar, dateTimeEnd, fuPanMoXing, volForData, volForTick, zhiLiangData, shouXuFeiMeiShou, shouXuFeiSum, true);


                        //实例化显示
                        ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXingInfoClass = jqbReportLoadInfoDict[jqbReportUnionDataGrid.ReportName].jqbZhiBiaoMoXingInfoLoad;
                        // The cached indicator model info is wrapped for TitleAndAboutUpdate,
                        // while its canShuDict fills the parameter grid.
                        obrivexZhiBiaoMoXingInfoForYouHua = new ObrivexZhiBiaoMoXingInfoForYouHuaClass(jqbZhiBiaoMoXingInfoClass);
                        CanShuDataGridUpdate(jqbZhiBiaoMoXingInfoClass.canShuDict);
                        TitleAndAboutUpdate(obrivexZhiBiaoMoXingInfoForYouHua);
                    }
                }

            }

            catch (Exception ee)
            {
                // Any failure is shown as the full exception text and is not rethrown.
                MessageBox.Show(ee.ToString());
            }

        }



        private void buttonForReportSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                comboBoxForEa.SelectedItem = "hu";
                buttonForSaveReport.Visibility = Visibility.Hidden;

                ReportUnionDataGridClass jqbReportUnionDataGrid = dataGridForReportViewAndUnion.SelectedItem as ReportUnionDataGridClass;
                // Unlike the selection handler, the dictionary check is part of this condition, so
                // a row without cached data saves nothing.
                if (dataGridForReportViewAndUnion.SelectedIndex >= 0 && dataGridForReportViewAndUnion.SelectedIndex < dataGridForReportViewAndUnion.Items.Count && jqbReportUnionDataGrid != null && !String.IsNullOrEmpty(jqbReportUnionDataGrid.ReportName) && jqbReportLoadInfoDict.ContainsKey(jqbReportUnionDataGrid.ReportName))
                {
                    JqbSaveReportForUnion(jqbReportUnionDataGrid.ReportName);
                }
            }

            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }

        }


        void JqbSaveReportForUnion(string reportUnionName)
        {
            try
            {
                string newReportDir = "NewReportToSave";                
                // This relative check and create resolve against the current directory, while the
                // save path below is built from obrivexAppStartPath; the two match only when the
                // process runs from the start path.
                if (!Directory.Exists(newReportDir)) { Directory.CreateDirectory(newReportDir); }
                
                string directoryReportAndUnion = System.IO.Path.Combine(obrivexAppStartPath, newReportDir);
                // Keeps the text before the first dot and strips backslashes, e.g.
                // "abc.zhiBiaoMoXingName.xml" becomes "abc".
                string nameUnionToSave = reportUnionName.Split('.')[0].Replace(@"\", "");//去掉.zhiBiaoMoXingName.xml
                directoryNewFull = System.IO.Path.Combine(directoryReportAndUnion, nameUnionToSave);
                // If the folder already exists, its path is shown and the method returns without
                // writing any file.
                if (!Directory.Exists(directoryNewFull)) { Directory.CreateDirectory(directoryNewFull); }
                else { MessageBox.Show("保存文件夹：" + directoryNewFull); return; }

                // Snapshots the grid collection, so the saved list and the summary calculation
                // below use the same rows.
                List<OrderMinXiDataGridClass> orderMinXiDataGridClassSaveList = jqbOrderMinXiDataGridObsCollection.ToList<OrderMinXiDataGridClass>();//可以从集合中可枚举列表创建 List：
                string fileOrderMinXiSaveFullName = System.IO.Path.Combine(directoryNewFull, nameUnionToSave + "OrderMinDonorFull.xml");
                Serializer.Save<List<OrderMinXiDataGridClass>>(orderMinXiDataGridClassSaveList, fileOrderMinXiSaveFullName);

                string fileQuanYiSaveFullName = System.IO.Path.Combine(directoryNewFull, nameUnionToSave + "OrderQuanYiHistoryFull.xml");
                List<ObrivexHistory> jqbHistorySaveList = obrivexQuanYiList;
                Serializer.Save(fileQuanYiSaveFullName, jqbHistorySaveList);

                string fileJqbXmlToSaveFullName = System.IO.Path.Combine(directoryNewFull, nameUnionToSave + "JqbXmlToSaveFull.xml");
                // The fee total is the per-lot fee times SummaryTrades交易总数 as left by the last
                // summary calculation. For example, 2.5 × 40 trades gives 100. The recalculation
                // below runs only after this line.
                JqbTestClientLib.JqbSaveToXml(fileJqbXmlToSaveFullName, nameToShow, zhouQiString, dateTimeStar, dateTimeEnd, fuPanMoXing, volForData, volForTick, zhiLiangData, JqbTestClientLib.shouXuFeiMeiShou, JqbTestClientLib.shouXuFeiMeiShou * ReportHomeJiShuanHelp.SummaryTrades交易总数);

                string dirFile = directoryNewFull + @"\";
                string fileFuPanSaveFullName = "";
                float balanceStart = JqbTestClientLib.JqbFuPanBalanceStart();
                // Recomputes the summary from the fixed starting balance and the snapshot without
                // drawing, before the statistics view is shown and saved.
                ReportHomeJiShuanHelp.JqbJiShuanSummaryEndValue(balanceStart, orderMinXiDataGridClassSaveList);//不画图

                // Resets the chart tab index and switches to the fourth tab before Jqb资金统计展示并保存
                // runs with true.
                indexOfTabcontrolChart = 0;
                tabControl1.SelectedIndex = 3;//测试报告统计
                Jqb资金统计展示并保存(true);
            }

            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }




        private void buttonForReportDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                comboBoxForEa.SelectedItem = "hu";
                buttonForSaveReport.Visibility = Visibility.Hidden;

                ReportUnionDataGridClass jqbReportUnionDataGrid = dataGridForReportViewAndUnion.SelectedItem as ReportUnionDataGridClass;
                if (dataGridForReportViewAndUnion.SelectedIndex >= 0 && dataGridForReportViewAndUnion.SelectedIndex < dataGridForReportViewAndUnion.Items.Count && jqbReportUnionDataGrid != null && !String.IsNullOrEmpty(jqbReportUnionDataGrid.ReportName))
                {
                    // The dictionary entry is removed only when present. The grid row is still
                    // looked up either way.
                    if (jqbReportLoadInfoDict.ContainsKey(jqbReportUnionDataGrid.ReportName)) { jqbReportLoadInfoDict.Remove(jqbReportUnionDataGrid.ReportName); }

                    int indexToRemove = -1;
                    // The scan covers the whole collection and keeps the last matching index, so
                    // only one row is removed even if several share the name.
                    for (int ii = 0; ii < jqbReportUnionObservColl.Count; ii++)
                    {
                        if (jqbReportUnionObservColl[ii].ReportName == jqbReportUnionDataGrid.ReportName)
                        {
                            indexToRemove = ii;
                        }
                    }

                    if (indexToRemove > -1) { jqbReportUnionObservColl.RemoveAt(indexToRemove); }
                }

            }

            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }


        }




        private void buttonForReportClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                comboBoxForEa.SelectedItem = "hu";
                buttonForSaveReport.Visibility = Visibility.Hidden;

                // Both stores are emptied together, so no cached entry outlives its grid row.
                jqbReportUnionObservColl.Clear();
                jqbReportLoadInfoDict.Clear();
            }

            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }

        }



        private void YiChuanSuanFa(List<ObservableClass.ZhiBiaoMoXingShuXingDataGridClassForTest> zhiBiaoMoXingShuXingDataGridList)
        {

            // Resets the population index and gives both parameter containers new empty instances,
            // so a run starts without parameter sets from an earlier run.
            CanShuZhuHeCreateHelpForYiChuan.indexOfZhongQunCreate = 0;
            ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon = new SolbeTix.ObrivexCanShuMuDulDictCon();
            ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon = new SolbeTix.ObrivexCanShuMuDulDictCon();

            this.zhiBiaoMoXingShuXingDataGridList = zhiBiaoMoXingShuXingDataGridList;
            // Each call creates a new timer that ticks every second into
            // timerForCheckCanShuAllCopy_Tick.
            this.timerForCheckCanShuAllCopy = new DispatcherTimer();
            this.timerForCheckCanShuAllCopy.Interval = new TimeSpan(0, 0, 1);
            this.timerForCheckCanShuAllCopy.Tick += this.timerForCheckCanShuAllCopy_Tick;
            this.timerForCheckCanShuAllCopy.Start();
            // Starts the run through the start button handler, passing "Yichuan" as the sender and
            // null event arguments.
            this.buttonForStart_Click("Yichuan", null);
        }



        void YiChuanEscorFinished()
        {
            // Clears the genetic run flag. The null check covers a finish before YiChuanSuanFa has
            // ever created the timer.
            yiChuanBool = false;


            if (this.timerForCheckCanShuAllCopy != null)
            {
                this.timerForCheckCanShuAllCopy.Stop();
            }
        }
    }


    
}
