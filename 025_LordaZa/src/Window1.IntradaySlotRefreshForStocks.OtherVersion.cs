using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.ServiceModel;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using System.Windows.Forms;
using ObservableClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback
                                                , Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback
                                                , Service3ForQiHuo.IMySubscriptionService3Callback
                                                , IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 方法调式和分析用
        #region 计算分时线价格点,成交量点,均线点

        /// <summary>
        /// Copies today's newest minute bar of the quote into display slot x of the chart and
        /// redraws that slot's price segment, average-price segment and volume bar. x is the
        /// whole-minute offset of jqbReport.mtime, so it must be a valid index into every per-chart
        /// list used below; an out-of-range slot or a missing key throws into the catch.
        /// </summary>
#if OTHER_VERSION
        private void JqbFenShiPriceAvlVolGengxing(int label, string labelForTuXing, SolbeTix.ObrivexReport jqbReport)
        {
            // Any exception is shown in a message box rather than rethrown, so a failed update
            // leaves the slot partly written.
            try
            {
                //更新Hightlow的值
                int x = jqbMethodFenShiTimeCommon.GetTimeSpanNumberOfWholeMinutes(jqbReport.mtime, label);
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfAmount = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfAmount;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfClose = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfClose;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfHigh = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfHigh;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfLow = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfLow;
                if (x > 0)
                {
                    // The open is chained to the previous bar's close only when the slot before x
                    // already holds a close above the tolerance. Otherwise the bar's own open is
                    // used, which avoids drawing from a zero price in an empty previous slot.
                    if (jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x - 1].mfClose > jqbYunXuWuCha)
                    {
                        // This reads the second-to-last bar of today's list, so it assumes that
                        // list holds at least two bars whenever slot x-1 is filled.
                        jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfOpen =
                            jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Count - 2].mfClose;
                    }
                    else
                    {
                        jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfOpen;
                    }
                }
                else
                {
                    jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfOpen;
                }
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfVolume = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mtime = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mtime;


                //更新分时线的数据点
                double jqbXColumn = x * jqbFenShiDanYuanWidthDict[labelForTuXing];//分时线X坐标，左向右为正
                // The segment runs from the open at x to the close at x+1. With a unit width of 2,
                // slot 5 spans X from 10 to 12.
                double jqbYColumn = BianHuaCommon(this, labelForTuXing, (jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfOpen));//分时线Y坐标
                double jqbXColumnNext = (x + 1) * jqbFenShiDanYuanWidthDict[labelForTuXing]; //计算下一点的X坐标
                double jqbYColumnNext = BianHuaCommon(this, labelForTuXing, (jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfClose));//计算下一点的Y坐标

                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().X1 = jqbXColumn;
                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().X2 = jqbXColumnNext;
                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().Y1 = jqbYColumn;
                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().Y2 = jqbYColumnNext;

                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().ColourValue = jqbBrushForFenShiPriceLine;

                // Only labels below 990000 get an average-price line.
                if (label < 990000)
                {
                    //***********更新均线
                    float jqbValue = 0f;
                    if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume > 0f)
                    {
                        // The average price is amount / (100 * volume). For example, an amount of
                        // 50000 and a volume of 50 give 10. It stays 0 when the volume is zero,
                        // which avoids dividing by zero.
                        jqbValue = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfAmount /
                                           (100f * jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume);
                    }
                    int i = x;
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(i).X1 = i * jqbFenShiDanYuanWidthDict[labelForTuXing];
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(i).X2 = (i + 1) * jqbFenShiDanYuanWidthDict[labelForTuXing];
                    //约定了均值线的特性
                    if (i == 0)
                    {
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(0).Y1 = BianHuaCommon(this, labelForTuXing, jqbValue);
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(0).Y2 = BianHuaCommon(this, labelForTuXing, jqbValue);
                    }
                    else if (jqbValue > jqbYunXuWuCha && jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][0].First().ElementAt(i - 1).Y2 < canvansList[labelForTuXing][0].Height)
                    {

                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(i).Y1 = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][0].First().ElementAt(i - 1).Y2;
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(i).Y2 = BianHuaCommon(this, labelForTuXing, jqbValue);
                    }
                    else
                    {
                        // This recomputes the same value as jqbValue, so in this branch the
                        // segment is flat.
                        float jqbValueCunchu = 0f;
                        if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume > 0f)
                        {
                            jqbValueCunchu = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfAmount /
                                               (100f * jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume);
                        }

                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(i).Y1 = BianHuaCommon(this, labelForTuXing, jqbValueCunchu);
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(i).Y2 = BianHuaCommon(this, labelForTuXing, jqbValue);
                    }
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First().ElementAt(i).ColourValue = jqbBrushForFenShiAvl;
                }
                //************量线图：改变数据->表现为里量线
                float jqbValueVol = 0f;//分笔图里每笔的成交量
                // For these labels the stored volume is cumulative for the day, so the bar shows
                // the difference from the previous slot.
                if (IsQiHuoLabel(label))
                {
                    //以下每天分时线的成交量是累加的，减去前面一个数就是真正那一笔的了。
                    if (x > 0)
                    {
                        jqbValueVol = jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfVolume -
                                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x - 1].mfVolume;
                    }
                    else
                    {
                        jqbValueVol = jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfVolume;
                    }
                }
                else
                {
                    jqbValueVol = jqbHistoryDateOfShowForFenShiDict[labelForTuXing][x].mfVolume;
                }
                // A drop in the cumulative total would give a negative bar, so it is clamped to
                // zero.
                if (jqbValueVol < 0f) { jqbValueVol = 0f; }
                // A value below the current volume maximum is drawn directly. Reaching or
                // exceeding the maximum triggers a rescale of the whole volume pane instead, and
                // the value itself is not drawn here.
                if (jqbValueVol < jqbFenShiShowVolHightLowDict[labelForTuXing][0])
                {
                    int i = x;
                    jqbValueForFenShiVol(labelForTuXing, jqbValueVol, 1, i);
                }
                else
                {
                    jqbValueForFenShiShowVolHightLow(labelForTuXing);
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.ToString());
            }

        }
#endif
        #endregion
        #endregion
    }
}
