/*
 * Fills the point, profit, monthly, volume, custom-grouping and variety charts from the lists and
 * dictionaries passed in. Each chart is handled the same way: set the X label interval, derive Y
 * limits from the data, write them to the axis, then append one DataPoint per value. The method
 * only adds points and never removes existing ones from a series. Empty lists or dictionaries,
 * other than pinZhongDict, make the LINQ Min or Max calls throw.
 */
using System;
using System.Collections.Generic;


using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Linq;
using System.ServiceModel;

using ObrivexOrder;
using Visifire.Charts;

namespace RalneDex
{
    public partial class MainWindow : Window, Service3ForSubDataBase.IMySubscriptionService3Callback
    {
        void OthersChartShow(List<float> pointList, List<float> yingKuiList, Dictionary<DateTime, List<float>> monthYingKuiDict,
            List<float> yingKuiMonthList, Dictionary<DateTime, float> monthVolDict,
            Dictionary<DateTime, List<float>> monthYingKuiDictDiy, List<float> yingKuiMonthListDiy, Dictionary<DateTime, float> monthVolDictDiy, string leiXingForDiy,
            Dictionary<string, float> pinZhongDict)
        {
            // Copies the label interval from axisForBanlance2, so that axis must already be set
            // and this chart's labels line up with it.
            axisForPoint.AxisLabels.Interval = axisForBanlance2.AxisLabels.Interval;
            
            // Rounding outward turns 12.7 into 13 and -3.4 into -4, so extreme points stay
            // within the axis limits.
            int pointMin = (int)Math.Floor(pointList.Min());
            int pointMax = (int)Math.Ceiling(pointList.Max());

            axesyForPoint.AxisMinimum = pointMin;
            axesyForPoint.AxisMaximum = pointMax;
            
            foreach (var item in pointList)
            {
                dataSerForPoint.DataPoints.Add(new DataPoint());
                dataSerForPoint.DataPoints.Last().YValue = item;
            }


            axisForYingKui.AxisLabels.Interval = axisForBanlance2.AxisLabels.Interval;
            int kuiMin = (int)Math.Floor(yingKuiList.Min());
            int kuiMax = (int)Math.Ceiling(yingKuiList.Max());
            // A single value would give equal minimum and maximum. Here the range is stretched to
            // include zero, so a lone 5.0 gives limits 0 to 5 and a lone -2.3 gives -3 to 0.
            if (yingKuiList.Count == 1)
            {
                kuiMin = Math.Min(kuiMin, 0);
                kuiMax = Math.Max(kuiMax, 0);
            }

            axesyForYingKui.AxisMinimum = kuiMin;
            axesyForYingKui.AxisMaximum = kuiMax;

            foreach (var item in yingKuiList)
            {
                dataSerForYingKui.DataPoints.Add(new DataPoint());
                dataSerForYingKui.DataPoints.Last().YValue = item;
            }

            // Ceiling of count/5 keeps the labels to about five. For example, 12 months gives an
            // interval of 3.
            axisForMonthColumn.AxisLabels.Interval = Math.Ceiling(monthYingKuiDict.Count / 5.0);
            int monColuMin = (int)Math.Floor(yingKuiMonthList.Min());
            int monColuMax = (int)Math.Ceiling(yingKuiMonthList.Max());
            if (yingKuiMonthList.Count == 1)
            {
                monColuMin = Math.Min(monColuMin, 0);
                monColuMax = Math.Max(monColuMax, 0);
            }

            axesyForMonthColumn.AxisMinimum = monColuMin;
            axesyForMonthColumn.AxisMaximum = monColuMax;

            foreach (var item in monthYingKuiDict)
            {
                dataSerForMonthColumn.DataPoints.Add(new DataPoint());
                // The label is the DateTime's default ToString text in the current culture, and
                // points follow the dictionary's enumeration order.
                dataSerForMonthColumn.DataPoints.Last().AxisXLabel = item.Key.ToString();
                // Only the first element of each month's list is plotted, so an empty list there
                // throws.
                dataSerForMonthColumn.DataPoints.Last().YValue = item.Value.First();
            }

            axisForJiaoYiLiang.AxisLabels.Interval = Math.Ceiling(monthVolDict.Count / 5.0);
            // The volume axis always starts at zero rather than at the smallest volume.
            int jiaoYiMin = 0;
            // The cast truncates toward zero, so a largest volume of 123.9 gives an axis maximum
            // of 123.
            int jiaoYiMax = (int)monthVolDict.Values.Max();

            axesyForJiaoYiLiang.AxisMinimum = jiaoYiMin;
            axesyForJiaoYiLiang.AxisMaximum = jiaoYiMax;

            foreach (var item in monthVolDict)
            {
                dataSerForJiaoYiLiang.DataPoints.Add(new DataPoint());
                dataSerForJiaoYiLiang.DataPoints.Last().AxisXLabel = item.Key.ToString();
                dataSerForJiaoYiLiang.DataPoints.Last().YValue = item.Value;
            }
            
            // The custom-grouping charts repeat the monthly profit and volume steps on the Diy
            // inputs.
            axisForYingKuiDiy.AxisLabels.Interval = Math.Ceiling(monthYingKuiDictDiy.Count / 5.0);
            int monColuMinDiy = (int)Math.Floor(yingKuiMonthListDiy.Min());
            int monColuMaxDiy = (int)Math.Ceiling(yingKuiMonthListDiy.Max());
            if (yingKuiMonthListDiy.Count == 1)
            {
                monColuMinDiy=Math.Min(monColuMinDiy,0);
                monColuMaxDiy = Math.Max(monColuMaxDiy, 0);
            }
            axesyForYingKuiDiy.AxisMinimum = monColuMinDiy;
            axesyForYingKuiDiy.AxisMaximum = monColuMaxDiy;

            foreach (var item in monthYingKuiDictDiy)
            {
                dataSerForYingKuiDiy.DataPoints.Add(new DataPoint());
                dataSerForYingKuiDiy.DataPoints.Last().AxisXLabel = item.Key.ToString();
                dataSerForYingKuiDiy.DataPoints.Last().YValue = item.Value.First();
            }
            // The chart title is built from leiXingForDiy, so it changes with the grouping the
            // caller chose.
            yingKuiDiyTitle.Text = String.Format("按{0}盈亏", leiXingForDiy.ToString());


            axisForJiaoYiLiangDiy.AxisLabels.Interval = Math.Ceiling(monthVolDictDiy.Count / 5.0);
            int jiaoYiMinDiy = 0;
            int jiaoYiMaxDiy = (int)monthVolDictDiy.Values.Max();

            axesyForJiaoYiLiangDiy.AxisMinimum = jiaoYiMinDiy;
            axesyForJiaoYiLiangDiy.AxisMaximum = jiaoYiMaxDiy;
            
            foreach (var item in monthVolDictDiy)
            {
                dataSerForJiaoYiLiangDiy.DataPoints.Add(new DataPoint());
                dataSerForJiaoYiLiangDiy.DataPoints.Last().AxisXLabel = item.Key.ToString();
                dataSerForJiaoYiLiangDiy.DataPoints.Last().YValue = item.Value;
            }
            jiaoYiLiangDiyTitle.Text = String.Format("按{0}交易", leiXingForDiy.ToString());


            // This check skips the variety chart when the dictionary is empty, which also avoids
            // summing nothing.
            if (pinZhongDict.Count > 0)
            {
                // All weights are shares of this total. A total of zero would make the division
                // produce NaN or infinity.
                float sumVol = pinZhongDict.Values.Sum();
                foreach (var item in pinZhongDict)
                {
                    dataSerForPinZhong.DataPoints.Add(new DataPoint());
                    DataPoint tempPoint = dataSerForPinZhong.DataPoints.Last();
                    string tempName = item.Key.ToString();
                    string tempFormat = "制表符VOL({0}) 制表符权重({1})%";
                    float tempVol = item.Value;
                    // The format string is filled with the volume and its weight in percent.
                    tempPoint.ToolTipText = tempName + String.Format(tempFormat, tempVol, Math.Round(100f * item.Value / sumVol, 1));
                    // The plotted value is the rounded percentage rather than the raw volume, so
                    // the values add up to about 100.
                    dataSerForPinZhong.DataPoints.Last().YValue = Math.Round(100f * item.Value / sumVol, 1);
                }
            }
        }

    }
}
