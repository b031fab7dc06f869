/*
 * Fills one Visifire chart series, dataSerForQuanYi, from either open/close/high/low history
 * records or report price records, and keeps its Y axis bounds at whole numbers around the plotted
 * values. Report data reaches the chart through the dispatcher. When the third tab is selected it
 * is queued at Send priority, and otherwise at SystemIdle. Changing the instrument or period
 * through the combo boxes sets loadBool, clears the import list, records labelOld and zhouQiOld,
 * checks the directory and starts FileReReLoop. The selection path skips this when neither value
 * changed, while the load button always reloads. JqbClear empties the shared dictionaries, the
 * grid collection and the series points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using System.Windows.Controls.Primitives;

using System.Windows.Controls;
using SolbeTix;
using RenveNix;

using Microsoft.Win32;
using System.Windows.Threading;
using ZendeVo;
using Visifire.Charts;
using App.Holders;



namespace DorbeVel
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 权益图形化
        /// </summary>
        /// <param name="jqbQuanYiList"></param>
        /// <param name="showFirstBool"></param>
        private void QuanYiChartShow(  List<ObrivexHistory> jqbQuanYiList,bool showFirstBool)
        {
            if (jqbQuanYiList.Count > 0)
            {
                // Counts the points already in the series before this batch; zero means the chart
                // was empty, so the axis range is set fresh rather than widened.
                int indexTmpForSeriesX = dataSerForQuanYi.DataPoints.Count;

                // Collects each high and low of the batch so the Y range covers every candle
                // extreme, not only opens and closes.
                List<float> maxMinList = new List<float>();
                foreach (ObrivexHistory jqhis in jqbQuanYiList)
                {
                    dataSerForQuanYi.DataPoints.Add(new DataPoint());
                    dataSerForQuanYi.DataPoints.Last().XValue = jqhis.timeSpan.ToString();
                    dataSerForQuanYi.DataPoints.Last().YValues 
                        = new double[] { jqhis.mfOpen,jqhis.mfClose, jqhis.mfHigh, jqhis.mfLow };

                    maxMinList.Add(jqhis.mfHigh);
                    maxMinList.Add(jqhis.mfLow);
                }

                // Spaces labels for about five across all points in the series, old and new; for
                // example, 23 points gives 23 / 5 = 4.6, which rounds to 5.
                axisForQuanYi.AxisLabels.Interval = 
                    Math.Round(dataSerForQuanYi.DataPoints.Count / 5.0);

                // Replaces the range when the caller asks for a first showing or the series was
                // empty; otherwise the range can only grow.
                if(showFirstBool || indexTmpForSeriesX<1)
                { 
                    axesyForQuanYi.Maximum = (int)Math.Ceiling(maxMinList.Max());

                    axesyForQuanYi.Minimum = (int)Math.Floor(maxMinList.Min());
                }
                else
                {
                    // Widens the existing range to cover the new batch; the old bound is read back
                    // through its string form, and the bounds are rounded outward.
                    axesyForQuanYi.Maximum = (int)Math.Ceiling(Math.Max(float.Parse(axesyForQuanYi.Maximum.ToString()),
                        maxMinList.Max()));
                    // For example, a minimum of 3480 and a batch low of 3471.6 gives Floor(3471.6)
                    // = 3471.
                    axesyForQuanYi.Minimum = (int)Math.Floor(Math.Min(float.Parse(axesyForQuanYi.Minimum.ToString()),
                       maxMinList.Min()));
                }
            }
        }

        /// <summary>
        /// 报告图形化select的index改变
        /// </summary>
        private void ReportChartShowTpl(List<ObrivexReportForClientDict> jqbReportList)
        {
            // BeginInvoke returns at once in both branches. With tab index 2 selected, the redraw
            // is queued at Send, the highest dispatcher priority. Otherwise it waits at
            // SystemIdle, the lowest, behind other pending work.
            if (tabControl1.SelectedIndex == 2)
            {
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    QuanYiChartShow(jqbReportList);
                    
                }), System.Windows.Threading.DispatcherPriority.Send, null);                
            }
            else
            {
                this.Dispatcher.BeginInvoke((Action)(() =>
                {
                    QuanYiChartShow(jqbReportList);
                    
                }), System.Windows.Threading.DispatcherPriority.SystemIdle, null);
            }
        }

        /// <summary>
        /// 报告图形化select的index改变
        /// </summary>
        private void QuanYiChartShow(List<ObrivexReportForClientDict> reportList)
        {
            // Draws a spline of single Y values, unlike the four-value points the history overload
            // adds.
            dataSerForQuanYi.RenderAs = RenderAs.Spline;

            {
                if (reportList.Count > 0)
                {
                        // Interval here counts only this batch, not points already in the series;
                        // 12 reports gives Round(2.4) = 2.
                        axisForQuanYi.AxisLabels.Interval =
                      Math.Round(reportList.Count / 5.0);

                      List<float> maxMinList = new List<float>();
                        foreach (ObrivexReportForClientDict jqhis in reportList)
                        {
                            dataSerForQuanYi.DataPoints.Add(new DataPoint());
                            // Converts mtime to a DateTime, and its string form becomes the X
                            // label.
                            dataSerForQuanYi.DataPoints.Last().XValue = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(jqhis.mtime).ToString();
                            dataSerForQuanYi.DataPoints.Last().YValue = jqhis.mfNewPrice;

                            maxMinList.Add(jqhis.mfNewPrice);
                        }

                        // Range comes from this batch alone and is rounded outward, e.g. a high of
                        // 3512.8 gives 3513.
                        axesyForQuanYi.Maximum = (int)Math.Ceiling(maxMinList.Max());


                        axesyForQuanYi.Minimum = (int)Math.Floor(maxMinList.Min());

                }
            }
        }

        /// <summary>
        /// 合约切换的语句
        /// </summary>
        /// <param name="e"></param>
        private void comboBoxForZhouQi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Shows a resource status string before the reload check runs.
            ObrivexStatusShowDispatcher(StringResources.ReadString(1970));
            JqbClearAndDataGridChartUpdate();
        }

        /// <summary>
        /// 输入框改变事件清理
        /// </summary>
        private void JqbClearAndDataGridChartUpdate()
        {

            // Returns without reloading when the text is not an integer.
            int label;
            if (!int.TryParse(comboBoxForShangPing.textBox.Text, out label))
            {
                return;
            }

            // Takes the period from the first space-separated token of the selected item, so an
            // item whose text starts with "15 " gives 15; uint.Parse throws if that token is not a
            // non-negative integer.
            uint zhouQi = uint.Parse(comboBoxForZhouQi.SelectedItem.ToString().Split(' ')[0]);

            ObrivexStatusShowDispatcher(StringResources.ReadString(1999) + label.ToString()
                + StringResources.ReadString(2074) + zhouQi.ToString());

            // Accepts labels 1 through 999998 and any nonzero period.
            if (label > 0 && label < 999999 &&
                zhouQi > 0)
            {
                // Reloads only when the label or period differs from the last requested pair, so
                // reselecting the same values does nothing further.
                if (label != labelOld || zhouQi != zhouQiOld)
                {
                    loadBool = true;
                    labelForLoadBool.Content = "已屏蔽DB";

                    obrivexHistoryForImportList.Clear();
                    

                    // Stores the pair before loading starts, so the next change is compared
                    // against this request.
                    labelOld = label;

                    zhouQiOld = zhouQi;

                    //检查文件的整体通路
                    JqbDesForCheckDirectory();
                    //非原子操作
                    FileReReLoop(label, (int)zhouQi);
                }
            }
        }

        /// <summary>
        /// result-datagrid并显示，并清楚结果列表
        /// </summary>
        private void JqbDataGridAndChartUpdate(int label, uint zhouQi)
        {
            ObrivexStatusShowDispatcher(StringResources.ReadString(2096) + label.ToString()
                + StringResources.ReadString(2074) + zhouQi.ToString());

            // Passes the three shared dictionaries to JqbDataLocalLoad together with this label
            // and period.
            JqbDataLocalLoad(label, zhouQi, obrivexReportDict, obrivexHistoryDict, obrivexHistoryDayOneDictQiHuo);
        }

        /// <summary>
        /// 清理
        /// </summary>
        private void JqbClear()
        {
            // Empties the same dictionaries that JqbDataGridAndChartUpdate passes on, plus the
            // grid rows and the series points. The history overload's next call then sees an empty
            // series and sets a fresh range.
            obrivexHistoryDict.Clear();
            obrivexHistoryDayOneDictQiHuo.Clear();
            obrivexReportDict.Clear();
            obrivexDataGridObsCollection.Clear();
            
            dataSerForQuanYi.DataPoints.Clear();


        }

        /// <summary>
        /// 数据源选择改变
        /// </summary>
        private void comboBoxForSource_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }




        /// <summary>
        /// 载入按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonForLoad_Click(object sender, RoutedEventArgs e)
        {
            JqbReloadAndChartUpdate();
        }

        /// <summary>
        /// 合约重新载入加载
        /// </summary>
        private void JqbReloadAndChartUpdate()
        {

            // Parses with int.Parse and no TryParse check, so text that is not an integer raises
            // an exception here.
            int label = int.Parse(comboBoxForShangPing.textBox.Text);

            uint zhouQi = uint.Parse(comboBoxForZhouQi.SelectedItem.ToString().Split(' ')[0]);

            ObrivexStatusShowDispatcher(StringResources.ReadString(2161) + label.ToString()
                + StringResources.ReadString(2074) + zhouQi.ToString());

            // Uses the same range check as the selection path but does not compare against
            // labelOld and zhouQiOld, so the button reloads even an unchanged pair.
            if (label > 0 && label < 999999 &&
                zhouQi > 0)
            {
                loadBool = true;
                labelForLoadBool.Content = "已屏蔽DB";

                obrivexHistoryForImportList.Clear();

                labelOld = label;

                zhouQiOld = zhouQi;

                //检查文件的整体通路
                JqbDesForCheckDirectory();
                //非原子操作
                FileReReLoop(label, (int)zhouQi);
            }
        }

        /// <summary>
        /// 浏览
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();

            // Starts a process on the relative path ..\doc, so the folder it reaches depends on
            // the current working directory.
            proc.StartInfo = new System.Diagnostics.ProcessStartInfo("..\\doc");//文件路径
            proc.Start();
        }
    }
}
