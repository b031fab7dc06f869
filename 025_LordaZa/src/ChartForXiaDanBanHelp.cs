/*
 * Builds and live-updates a candlestick chart of at most countMaxShow one-period bars for the
 * instrument chosen in a combo box. The public CandleStickChartShow redraws the whole series from
 * the static history dictionaries on Window1, taking today's bars first and filling the rest from
 * earlier days. CandleStickChartUpdate then feeds single price ticks into that series, either
 * starting a new bar or changing the last one. The two paths share timeForLastBar, so a full show
 * is expected before ticks arrive; with an empty series, the first tick simply starts a bar.
 */
using SolbeTix;
using LorvaRia;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Visifire.Charts;

namespace LordaZa
{
    public class ChartForXiaDanBanHelp
    {
        public ChartForXiaDanBanHelp() { }

        #region
        /// <summary>
        /// Cap on bars drawn; it also limits how many bars are gathered from history.
        /// </summary>
        private static int countMaxShow = 20;
        private static double liuKongUp = 0.1; //留空比例，相对上下影线的幅度
        private static double liuKongDown = 0.05; //留空比例，相对上下影线的幅度
        /// <summary>
        /// Time of the newest bar drawn; set by both show and update and compared with each tick's
        /// time to decide whether a new bar starts.
        /// </summary>
        private static UInt32 timeForLastBar = 0; 
        #endregion

        #region   k线图表start
        /// <summary>
        /// 绘制k线图所需各参数
        /// 参数：最高，最低，开盘，收盘，时间
        /// 时间为可读字符串。如果是日线的话为"yyyy-MM-dd"格式,如果是分钟线为（"hh:mm"）格式，如果为秒线为（"hh:mm:ss"）格式
        /// </summary>
        public static void CandleStickChartShow(XiaDanBanGaoJiWin xiaDanBanGaoJi)
        {
            // Unpacks the window's chart series, axes and instrument combo box, then hands them to
            // the private overload.
            CandleStickChartShow(xiaDanBanGaoJi.chart.dataSeriesForHistory,  //表图表Series数据源
                xiaDanBanGaoJi.chart.axisX, //x轴
                xiaDanBanGaoJi.chart.axisY, //y轴
                xiaDanBanGaoJi.obrivexComboBoxForPinZhong //期货品种选择combox
                );
        }

        private static void CandleStickChartShow(DataSeries dataSeries, Axis axisX, Axis axisY, ComboBox comboBoxForPinZhong)
        {
            List<ObrivexHistory> histroyList = new List<ObrivexHistory>();
            // A missing or non-string selection leaves the chart untouched, as does a label that
            // converts to -1.
            string segLabelClientServerEnum = comboBoxForPinZhong.SelectedItem as string ;
            if (!string.IsNullOrEmpty(segLabelClientServerEnum))
            {
                int segLabel = segLabelClientServerEnum.SegLabelToInt32();
                if (segLabel != -1)
                {
                    if (Window1.jqbHistoryMinuteOneZhouQiDataDictOfListOfToday.ContainsKey(segLabel))
                    {
                        HistoryListLastGetCount(ref histroyList, segLabel, Window1.jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[segLabel], countMaxShow);
                    }
                    // Earlier days are read only when today's bars don't fill the cap; their bars
                    // are prepended, so older data ends up in front.
                    if (histroyList.Count < countMaxShow && Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday.ContainsKey(segLabel))
                    {
                        HistoryListLastGetCount(ref histroyList, segLabel, Window1.jqbHistoryMinuteOneZhouQiDateDictOfListOfBeforToday[segLabel], countMaxShow);
                    }
                    CandleStickChartShow(histroyList, dataSeries, axisX, axisY);
                }
            }
        }

        /// <summary>
        /// 截取指定数量
        /// </summary>
        /// <param name="jqbHistoryList"></param>
        /// <param name="label"></param>
        /// <param name="histroyListIn"></param>
        /// <param name="countMax"></param>
        private static void HistoryListLastGetCount(ref List<ObrivexHistory> jqbHistoryList, int label, List<ObrivexHistory> histroyListIn, int countMax)
        {
            // Copies the newest items of histroyListIn to the front of jqbHistoryList, stopping
            // when the source runs out or the target reaches countMax. Example with countMax 20:
            // today has 15 bars, so all 15 go in, and inserting each at index 0 while walking
            // backwards keeps them in time order; a 100-item earlier list then prepends only items
            // 95..99.
            try
            {
                int count = histroyListIn.Count;
                for (int i = 0; i < countMax; i++)
                {
                    if ((count - 1 - i) > -1 && jqbHistoryList.Count < countMax)
                    {
                        jqbHistoryList.Insert(0, histroyListIn[count - 1 - i]);
                    }
                }

            }
            catch (Exception exp)
            {

                // Any exception is shown to the user and swallowed, leaving whatever was already
                // inserted.
                System.Windows.MessageBox.Show(exp.Message);
            }
        }

        private static void CandleStickChartShow(List<ObrivexHistory> jqbHistoryList, DataSeries dataSeries, Axis axisX, Axis axisY)
        {
            // The series is cleared even when there is no history, so an empty list blanks the
            // chart.
            dataSeries.DataPoints.Clear();

            if (jqbHistoryList.Count > 0)
            {
                // Aims at about five X labels, e.g. 20 bars give an interval of 4 and 7 bars give
                // 2.
                axisX.AxisLabels.Interval = Math.Ceiling(jqbHistoryList.Count / 5.0);

                List<float> queryPrice = new List<float>();

                foreach (ObrivexHistory jqbHistory in jqbHistoryList)
                {
                    // YValues are ordered open, close, high, low; the update path relies on this
                    // order.
                    dataSeries.DataPoints.Add(new DataPoint());
                    (dataSeries.DataPoints.Last()).XValue = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(jqbHistory.mtime).ToShortTimeString();
                    (dataSeries.DataPoints.Last()).YValues = new double[] { jqbHistory.mfOpen, jqbHistory.mfClose, jqbHistory.mfHigh, jqbHistory.mfLow };

                    queryPrice.Add(jqbHistory.mfHigh);
                    queryPrice.Add(jqbHistory.mfLow);

                    if (dataSeries.DataPoints.Count>countMaxShow)
                    {
                        break;
                    }
                }

                // Pads the Y range below and above by fractions of the high-low span, truncated to
                // int. Example: max 3050 and min 3000 give a span of 50, so the axis runs from
                // 2997 to 3055.
                float deep = queryPrice.Max() - queryPrice.Min();
                axisY.AxisMinimum = (int)(queryPrice.Min() - deep*liuKongDown);
                axisY.AxisMaximum = (int)(queryPrice.Max() + deep * liuKongUp);

                // Records the last bar's time so the next tick can tell whether it belongs to that
                // bar.
                timeForLastBar = jqbHistoryList.Last().mtime;
            }
        }

        public static void CandleStickChartUpdate(ObrivexQiHuoClass.ObrivexQiHuo jqbQiHuo,XiaDanBanGaoJiWin xiaDanBanGaoJi)
        {
            CandleStickChartUpdate(jqbQiHuo,xiaDanBanGaoJi.chart.dataSeriesForHistory, xiaDanBanGaoJi.chart.axisX, xiaDanBanGaoJi.chart.axisY);
        }

        private static void CandleStickChartUpdate(ObrivexQiHuoClass.ObrivexQiHuo jqbQiHuo, DataSeries dataSeries, Axis axisX, Axis axisY)
        {
            // A new bar starts when the series is empty or the tick's time differs from the last
            // bar's.
            bool isAdd = false;
            if (dataSeries.DataPoints.Count < 1)
            {
                isAdd = true;
            }
            else if (Convert.ToUInt32(jqbQiHuo.mtime) != timeForLastBar)//时间变化了，做为新增值做处理
            {
                isAdd = true;
            }

            if (isAdd==true)
            {
                dataSeries.DataPoints.Add(new DataPoint());
                // A new bar opens flat, with open, close, high and low all at the tick price, and
                // the axes are not touched.
                timeForLastBar = Convert.ToUInt32(jqbQiHuo.mtime);
                (dataSeries.DataPoints.Last()).XValue = ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(timeForLastBar).ToShortTimeString();
                (dataSeries.DataPoints.Last()).YValues = new double[] { jqbQiHuo.mfNewPrice, jqbQiHuo.mfNewPrice, jqbQiHuo.mfNewPrice, jqbQiHuo.mfNewPrice };

                return;
            }

            (dataSeries.DataPoints.Last()).YValues[1] = jqbQiHuo.mfNewPrice;
            // Otherwise the tick becomes the close, and high or low are widened if it breaks them.
            double high = (dataSeries.DataPoints.Last()).YValues[2];//最高
            double low = (dataSeries.DataPoints.Last()).YValues[3];//最低

            #region 调整图表纵轴
            if (jqbQiHuo.mfNewPrice > high) //突破最高价
            {
                (dataSeries.DataPoints.Last()).YValues[2] = jqbQiHuo.mfNewPrice;

                // The axis grows only when the price passes the current axis maximum, with the
                // same padding rule measured from the axis minimum. Example: axis 2997..3055 and
                // price 3060 give a span of 63, so the maximum becomes 3066.
                if (jqbQiHuo.mfNewPrice > (int)axisY.AxisMaximum) //比最高线的还高
                {
                    float deep = jqbQiHuo.mfNewPrice - (int)axisY.AxisMinimum;
                    axisY.AxisMaximum = (int)(jqbQiHuo.mfNewPrice +deep * liuKongUp);
                }
            }
            if (jqbQiHuo.mfNewPrice < low) //突破最低价
            {
                (dataSeries.DataPoints.Last()).YValues[3] = jqbQiHuo.mfNewPrice;
                // Mirror of the high case: the span is measured from the axis maximum and padded
                // by liuKongDown.
                if (jqbQiHuo.mfNewPrice < (int)axisY.AxisMinimum) //比最低线的还低
                {
                    float deep = (int)axisY.AxisMaximum -jqbQiHuo.mfNewPrice;
                    axisY.AxisMinimum = (int)(jqbQiHuo.mfNewPrice - deep * liuKongDown);
                }
            }
            #endregion
            
            // Reassigns a fresh copy so the change goes through the YValues setter, not only edits
            // the existing array in place.
            double[] yValues=(dataSeries.DataPoints.Last()).YValues;
            (dataSeries.DataPoints.Last()).YValues = new double[] { yValues[0], yValues[1], yValues[2], yValues[3] };
        }
        #endregion k线图表end
    }
}
