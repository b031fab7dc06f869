/*
 * Appends account-balance points to a set of Visifire chart series and widens their shared axes so
 * each new point stays in view. All three methods add one data point per input item to the same
 * balance series, record the balance in balancePriceList and count it in indexOfBalanceChart.
 * Because both of those persist between calls, the axis bounds and label spacing reflect every
 * point plotted so far, not just the latest batch. The Tpl variant first converts grid rows into
 * balance records on a background task, then does all chart work inside a Dispatcher.Invoke and
 * reports failures from a continuation on UiScheduler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace RalneDex
{
    public partial class MainWindow : System.Windows.Window, RalneDex.Service3ForSubDataBase.IMySubscriptionService3Callback, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Plots a batch of balance records on the line series, the second series and the column
        /// series, all with the same value. It then grows the Y bounds and re-spaces the X labels
        /// from the accumulated totals. It writes to chart objects directly, so it must be called
        /// on the chart's UI thread.
        /// </summary>
        private void ObrivexMoXingTestBalanceUpdateForTest(List<ObrivexDateTimeBalanceClass> balanceDataTimeList)
        {
            try
            {
                // An empty batch leaves every series and axis as it was. Because at least one
                // balance is added otherwise, the Max and Min calls below never run on an empty
                // list.
                if (balanceDataTimeList.Count < 1)
                {
                    return;
                }

                // Each record adds one point to each series in step, so the three series keep
                // equal point counts and Last() refers to the same record in each.
                foreach (var balanceTimeData in balanceDataTimeList) //权益
                {
                    dataSerForBalance1.DataPoints.Add(new Visifire.Charts.DataPoint());
                    dataSerForBalance2.DataPoints.Add(new Visifire.Charts.DataPoint());
                    dataSerForBalanceColumn.DataPoints.Add(new Visifire.Charts.DataPoint());
                    
                    // balancePriceList is never cleared here, so the axis bounds below cover every
                    // balance plotted since the list was last reset.
                    balancePriceList.Add(balanceTimeData.balance);
                    dataSerForBalance1.DataPoints.Last().AxisXLabel = balanceTimeData.assetDataTime.ToString();
                    dataSerForBalance1.DataPoints.Last().YValue = balanceTimeData.balance; //权益
                    dataSerForBalance2.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    dataSerForBalanceColumn.DataPoints.Last().AxisXLabel = dataSerForBalance1.DataPoints.Last().AxisXLabel;
                    dataSerForBalanceColumn.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    // indexOfBalanceChart counts points across calls and drives the label spacing
                    // below.
                    indexOfBalanceChart += 1;
                }
                // The bound is read back by parsing its string form; the bounds written here are
                // ints, so a bound that was set here parses cleanly. A bound is only widened,
                // never narrowed.
                if (balancePriceList.Max() > Convert.ToInt32(axesyForBanlance1.AxisMaximum.ToString()))
                {
                    // The new top is the highest balance plus a tenth of the spread, rounded up
                    // to a multiple of axisAddMin; e.g. max 1050, min 950, axisAddMin 20 gives
                    // 1060, already a multiple, so 1060.
                    var axesyMax = balancePriceList.Max() + (balancePriceList.Max() - balancePriceList.Min()) / 10;
                    // Rounding goes up, so the stored maximum never sits below max plus the
                    // margin; the three value axes share this
                    // one value.
                    axesyForBanlance1.AxisMaximum = (int)(Math.Ceiling(axesyMax / axisAddMin) * axisAddMin);
                    axesyForBanlance2.AxisMaximum = axesyForBanlance1.AxisMaximum;
                    axesyForBanlanceColumn.AxisMaximum = axesyForBanlance1.AxisMaximum;
                }
                // Ten percent of the spread is taken below the lowest balance, then the remainder
                // modulo axisAddMin is dropped. For example, min 950, max 1050 and axisAddMin 30
                // give 940, minus 10, which is 930.
                if (balancePriceList.Min() < Convert.ToInt32(axesyForBanlance1.AxisMinimum.ToString()))
                {
                    var axesyMin = balancePriceList.Min() - (balancePriceList.Max() - balancePriceList.Min()) / 10;
                    axesyForBanlance1.AxisMinimum = (int)(axesyMin - axesyMin % axisAddMin);
                    axesyForBanlance2.AxisMinimum = axesyForBanlance1.AxisMinimum;
                    axesyForBanlanceColumn.AxisMinimum = axesyForBanlance1.AxisMinimum;
                }
                // Aims for about five labels on the first and column charts: 50 points give an
                // interval of 10.
                if (axisForBanlance1.AxisLabels.Interval != indexOfBalanceChart / 5d)
                {
                    axisForBanlance1.AxisLabels.Interval = indexOfBalanceChart / 5d;
                    axisForBanlanceColumn.AxisLabels.Interval = axisForBanlance1.AxisLabels.Interval;
                }
                // The second chart gets about ten labels, so 50 points give an interval of 5.
                if (axisForBanlance2.AxisLabels.Interval != indexOfBalanceChart / 10d)
                {
                    axisForBanlance2.AxisLabels.Interval = indexOfBalanceChart / 10d;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an unparsable axis bound, is shown in a message box
                // rather than rethrown.
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Same plotting as the Test variant, but when reportUnionBool is true each record also
        /// goes to the report-view series. The report-view axes then follow the same bounds. Here
        /// the label intervals are set before the Y bounds.
        /// </summary>
        private void ObrivexMoXingTestBalanceUpdateForUnion(List<ObrivexDateTimeBalanceClass> balanceDataTimeList, bool reportUnionBool)
        {
            try
            {
                if (balanceDataTimeList.Count < 1)
                {
                    return;
                }

                foreach (var balanceData in balanceDataTimeList) //权益
                {
                    dataSerForBalance1.DataPoints.Add(new Visifire.Charts.DataPoint());
                    dataSerForBalance2.DataPoints.Add(new Visifire.Charts.DataPoint());
                    dataSerForBalanceColumn.DataPoints.Add(new Visifire.Charts.DataPoint());

                    balancePriceList.Add(balanceData.balance);
                    if (reportUnionBool)
                    {
                        // The report-view point is added only under the flag, so that series grows
                        // only during calls that pass true.
                        dataSerForBalanceReportView.DataPoints.Add(new Visifire.Charts.DataPoint());
                    }
                    dataSerForBalance1.DataPoints.Last().AxisXLabel = balanceData.assetDataTime.ToString();
                    dataSerForBalance1.DataPoints.Last().YValue = balanceData.balance; //权益
                    dataSerForBalance2.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    dataSerForBalanceColumn.DataPoints.Last().AxisXLabel = dataSerForBalance1.DataPoints.Last().AxisXLabel;
                    dataSerForBalanceColumn.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    if (reportUnionBool)
                    {
                        dataSerForBalanceReportView.DataPoints.Last().AxisXLabel = dataSerForBalance1.DataPoints.Last().AxisXLabel;
                        dataSerForBalanceReportView.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    }

                    indexOfBalanceChart += 1;
                }
                if (axisForBanlance1.AxisLabels.Interval != indexOfBalanceChart / 5d)
                {
                    axisForBanlance1.AxisLabels.Interval = indexOfBalanceChart / 5d;
                    axisForBanlanceColumn.AxisLabels.Interval = axisForBanlance1.AxisLabels.Interval;
                }
                if (reportUnionBool)
                {
                    // The report view aims for about two labels and is set on every call, without
                    // the change check used for the other axes.
                    axisForBanlanceReportView.AxisLabels.Interval = indexOfBalanceChart / 2d;
                }
                if (axisForBanlance2.AxisLabels.Interval != indexOfBalanceChart / 10d)
                {
                    axisForBanlance2.AxisLabels.Interval = indexOfBalanceChart / 10d;
                }
                // This uses the same ceiling-to-axisAddMin rule as the Test variant. The report
                // view's maximum is copied only when the flag is set.
                if (balancePriceList.Max() > Convert.ToInt32(axesyForBanlance1.AxisMaximum.ToString()))
                {
                    //解决Y轴滚动问题
                    var axesyMax = balancePriceList.Max() + (balancePriceList.Max() - balancePriceList.Min()) / 10;
                    axesyForBanlance1.AxisMaximum = (int)(Math.Ceiling(axesyMax / axisAddMin) * axisAddMin);
                    axesyForBanlance2.AxisMaximum = axesyForBanlance1.AxisMaximum;
                    axesyForBanlanceColumn.AxisMaximum = axesyForBanlance1.AxisMaximum;
                    if (reportUnionBool)
                    {
                        axesyForBanlanceReportView.AxisMaximum = axesyForBanlance1.AxisMaximum;
                    }
                }
                if (balancePriceList.Min() < Convert.ToInt32(axesyForBanlance1.AxisMinimum.ToString()))
                {
                    //解决Y轴滚动问题
                    var axesyMin = balancePriceList.Min() - (balancePriceList.Max() - balancePriceList.Min()) / 10;
                    axesyForBanlance1.AxisMinimum = (int)(axesyMin - axesyMin % axisAddMin);
                    axesyForBanlance2.AxisMinimum = axesyForBanlance1.AxisMinimum;
                    axesyForBanlanceColumn.AxisMinimum = axesyForBanlance1.AxisMinimum;
                    if (reportUnionBool)
                    {
                        axesyForBanlanceReportView.AxisMinimum = axesyForBanlance1.AxisMinimum;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Converts order-detail rows into balance records off the UI thread, then plots them like
        /// the Union variant. One difference is that the second series holds each balance divided
        /// by that series' first point. The method returns at once; plotting and any error message
        /// happen later.
        /// </summary>
        private void ObrivexMoXingTestBalanceUpdateForUnionTpl(List<OrderMinXiDataGridClass> orderMinXiList, bool reportUnionBool)
        {
            List<ObrivexDateTimeBalanceClass> balanceDataTimeList = new List<ObrivexDateTimeBalanceClass>();
            // The list is filled inside the background task, and chart objects are touched there
            // only through Dispatcher.Invoke; the continuation runs on UiScheduler
            // and shows any failure of the task.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // With no rows the task ends without touching the charts, and the continuation
                // still runs.
                if (orderMinXiList.Count < 1)
                {
                    return;
                }
                for (int index = 0; index < orderMinXiList.Count; index++)
                {
                    ObrivexDateTimeBalanceClass balanceData = new ObrivexDateTimeBalanceClass();
                    // Each column is converted with Convert, so a value that does not parse throws
                    // inside the task and the continuation shows it.
                    balanceData.assetDataTime = Convert.ToDateTime(orderMinXiList[index].报价时间);
                    balanceData.balance = Convert.ToSingle(orderMinXiList[index].账户净值);
                    balanceData.dongTaiQuanYi = Convert.ToDouble(orderMinXiList[index].动态权益);
                    balanceData.chiCangYingKui = Convert.ToDouble(orderMinXiList[index].持仓盈亏);
                    balanceData.baoZhengJin = Convert.ToDouble(orderMinXiList[index].保证金);
                    balanceData.keYongZiJin = Convert.ToDouble(orderMinXiList[index].可用资金);
                    balanceData.feiYong = Convert.ToDouble(orderMinXiList[index].手续费);
                    // Each record is freshly constructed, so this only empties the collection its
                    // constructor set up.
                    balanceData.zhongLeiQuanYi.Clear();
                    balanceDataTimeList.Add(balanceData);
                }
                // The whole plotting pass, including the Max and Min reads and axis writes, runs
                // in this one synchronous UI-thread call. Because of that, balanceDataTimeList is
                // complete before any point is read.
                dataSerForBalance1.Dispatcher.Invoke((Action)(delegate ()
                {
                foreach (var balanceData in balanceDataTimeList) //权益
                {
                    // These nested Invoke calls already run on the dispatcher thread, so they
                    // execute inline in order with the surrounding statements.
                    dataSerForBalance1.Dispatcher.Invoke((Action)(delegate ()
                    {
                        dataSerForBalance1.DataPoints.Add(new Visifire.Charts.DataPoint());
                        dataSerForBalance2.DataPoints.Add(new Visifire.Charts.DataPoint());
                        dataSerForBalanceColumn.DataPoints.Add(new Visifire.Charts.DataPoint());
                    }));

                    balancePriceList.Add(balanceData.balance);
                    if (reportUnionBool)
                    {
                        dataSerForBalanceReportView.DataPoints.Add(new Visifire.Charts.DataPoint());
                    }
                    //符合Visifire.Charts.DataPoint用法
                    dataSerForBalance1.Dispatcher.Invoke((Action)(delegate ()
                    {
                        dataSerForBalance1.DataPoints.Last().AxisXLabel = balanceData.assetDataTime.ToString();
                        dataSerForBalance1.DataPoints.Last().YValue = balanceData.balance;
                        // The second series is relative to the series' first point, which may come
                        // from an earlier call. For example, a first balance of 1000 and a current
                        // balance of 1100 plot 1.1.
                        dataSerForBalance2.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue / dataSerForBalance1.DataPoints.First().YValue;
                    }));
                    dataSerForBalanceColumn.DataPoints.Last().AxisXLabel = dataSerForBalance1.DataPoints.Last().AxisXLabel;
                    dataSerForBalanceColumn.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    if (reportUnionBool)
                    {
                        dataSerForBalanceReportView.DataPoints.Last().AxisXLabel = dataSerForBalance1.DataPoints.Last().AxisXLabel;
                        dataSerForBalanceReportView.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    }
                    // These assignments set the same values again after the report-view copy.
                    dataSerForBalance1.DataPoints.Last().YValue = balanceData.balance; //权益
                    dataSerForBalance2.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue / dataSerForBalance1.DataPoints.First().YValue;
                    // Only this method gives the second series its own X label.
                    dataSerForBalance2.DataPoints.Last().AxisXLabel = dataSerForBalance1.DataPoints.Last().AxisXLabel;
                    dataSerForBalanceColumn.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    if (reportUnionBool)
                    {
                        dataSerForBalanceReportView.DataPoints.Last().YValue = dataSerForBalance1.DataPoints.Last().YValue;
                    }

                    indexOfBalanceChart += 1;
                }
                // Here the axis Interval itself is set, not AxisLabels.Interval as in the other
                // two methods. The float division means 7 points give 1.4f, which widens to about
                // 1.39999997 as a double.
                if (axisForBanlance1.Interval != (double)(indexOfBalanceChart / 5f))
                {
                    axisForBanlance1.Interval = (double)(indexOfBalanceChart / 5f);
                    axisForBanlanceColumn.Interval = axisForBanlance1.Interval;
                }
                if (reportUnionBool)
                {
                    axisForBanlanceReportView.Interval = (double)(indexOfBalanceChart / 2f);
                }
                if (axisForBanlance2.Interval != (double)(indexOfBalanceChart / 10f))
                {
                    axisForBanlance2.Interval = (double)(indexOfBalanceChart / 10f);
                }
                // Because this runs inside the same Invoke, the bounds include every point added
                // in this pass.
                if (balancePriceList.Max() > Convert.ToInt32(axesyForBanlance1.AxisMaximum.ToString()))
                {
                    //解决Y轴滚动问题
                    var axesyMax = balancePriceList.Max() + (balancePriceList.Max() - balancePriceList.Min()) / 10;
                    axesyForBanlance1.AxisMaximum = (int)(Math.Ceiling(axesyMax / axisAddMin) * axisAddMin);
                    axesyForBanlance2.AxisMaximum = axesyForBanlance1.AxisMaximum;
                    axesyForBanlanceColumn.AxisMaximum = axesyForBanlance1.AxisMaximum;
                    if (reportUnionBool)
                    {
                        axesyForBanlanceReportView.AxisMaximum = axesyForBanlance1.AxisMaximum;
                    }
                }
                if (balancePriceList.Min() < Convert.ToInt32(axesyForBanlance1.AxisMinimum.ToString()))
                {
                    //解决Y轴滚动问题
                    var axesyMin = balancePriceList.Min() - (balancePriceList.Max() - balancePriceList.Min()) / 10;
                    axesyForBanlance1.AxisMinimum = (int)(axesyMin - axesyMin % axisAddMin);
                    axesyForBanlance2.AxisMinimum = axesyForBanlance1.AxisMinimum;
                    axesyForBanlanceColumn.AxisMinimum = axesyForBanlance1.AxisMinimum;
                    if (reportUnionBool)
                    {
                        axesyForBanlanceReportView.AxisMinimum = axesyForBanlance1.AxisMinimum;
                    }
                }
                }));
            }).ContinueWith((task) =>
            {
                //任务执行后台任务完成后的回调 （类似js）
                if (task.IsFaulted)
                {
                    // An exception thrown during conversion or inside the Invoke faults the task.
                    // The full aggregate exception is then shown on the UI thread.
                    System.Windows.MessageBox.Show(task.Exception.ToString());
                }
            }, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskContinuationOptions.None, UiScheduler); //TaskContinuationOptions.None: the callback runs whether the task completed or failed 
        }
    }
}
