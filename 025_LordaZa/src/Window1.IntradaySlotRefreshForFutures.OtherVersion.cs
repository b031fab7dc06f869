using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AvalonDock;
using System.Windows.Threading;
using SolbeTix;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using LorvaRia;
using ObrivexQiHuoClass;
using GalleRix;
using ObservableClass;
using MyLovePingZhongClass;
using ClientMethodClass;
using ZendeVo;
using System.Windows.Interop;

namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        Service3ForQiHuo.IMySubscriptionService3Callback,
        IbLoginSer4.IMySubscriptionServiceCallback
    {
        #region 合并后的变量

        /// <summary>
        /// Refreshes one intraday slot from the latest one-minute bar of today's list for this
        /// label. It assumes that list, the display slots, the price line collection and the
        /// average-line collection for labelForTuXing already exist and reach index. Any failure is
        /// logged and swallowed, so the chart can be left partly updated.
        /// </summary>
#if OTHER_VERSION
        private void ObrivexFenShiPriceAvlVolGengxing(int label, string labelForTuXing, ObrivexQiHuo obrivexReport)
        {
            #region 分时生成代码

            try
            {
                // The slot index comes from the quote's time, not from the bar list's length, so
                // the bar written here is always the list's last bar, whatever its own time.
                int index = GalleRix.StaticMethod.ObrivexGetQiHuoHangQing_PositionBetTime(obrivexReport.mtime, label);

                #region 黄线
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfAmount = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfAmount;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfClose = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfClose;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfHigh = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfHigh; ;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfLow = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfLow; ;
                if (index > 0)
                {
                    // The previous slot counts as filled only if its close is above the tolerance.
                    // Then this slot opens at the previous bar's close, which joins the line
                    // segments. This needs at least two bars in today's list, or the Count - 2
                    // read throws and is caught below.
                    if (jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index - 1].mfClose > jqbYunXuWuCha)
                    {
                        jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label][jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Count - 2].mfClose;
                    }
                    else
                    {
                        jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfOpen;
                    }
                }
                else
                {
                    jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfOpen = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfOpen;
                }


                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfVolume = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume;
                jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mtime = jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mtime;


                // Only the last segment of the price line is moved. With a unit width of 4 and
                // index 10, it runs from x = 40 to x = 44.
                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().X1 = index * jqbFenShiDanYuanWidthDict[labelForTuXing];
                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().X2 = (index + 1) * jqbFenShiDanYuanWidthDict[labelForTuXing];

                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().Y1 = obrivexGetYValue_TianChong
                    (labelForTuXing,
                     jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfOpen);
                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().Y2 = obrivexGetYValue_TianChong
                    (labelForTuXing,
                     jqbHistoryDateOfShowForFenShiDict[labelForTuXing][index].mfClose
                     );
                jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last().ColourValue = jqbBrushForFenShiPriceLine;
               #endregion


                #region 平均线
                // Labels of 990000 and above get no average-price line.
                if (label < 990000)
                {
                    float obrivexAvlOut = 0f;
                    // With zero volume the average stays 0 and is not computed, which avoids
                    // dividing by a zero volume.
                    if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume > 0)
                    {
                        obrivexAvlOut = ObrivexGetLastAvl(label, obrivexAvlOut);
                    }
                    int tempIndex = index;

                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex].X1 = tempIndex * jqbFenShiDanYuanWidthDict[labelForTuXing];
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex].X2 = (tempIndex + 1) * jqbFenShiDanYuanWidthDict[labelForTuXing];


                    // The first slot has no earlier segment to join, so it is drawn flat at the
                    // average.
                    if (index == 0)
                    {
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[0].Y1 = obrivexGetYValue_TianChong
                            (labelForTuXing,
                             obrivexAvlOut);
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[0].Y2 = obrivexGetYValue_TianChong
                            (labelForTuXing,
                             obrivexAvlOut);
                    }
                    else if ((obrivexAvlOut > jqbYunXuWuCha) && (jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex - 1].Y2 < canvansList[labelForTuXing][0].ActualHeight))
                    {
                        // Starting where the previous segment ends keeps the average line
                        // continuous. This is used only while that end lies above the canvas
                        // bottom, that is, inside the canvas height.
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex].Y1 = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex - 1].Y2;
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex].Y2 = obrivexGetYValue_TianChong
                            (labelForTuXing,
                             obrivexAvlOut);
                    }
                    else
                    {
                        // This recomputes the same value as obrivexAvlOut above. The segment is
                        // drawn flat because the previous end point cannot be used.
                        float obrivexAvlIn = 0f;
                        if (jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume > 0)
                        {
                            obrivexAvlIn = ObrivexGetLastAvl(label, obrivexAvlIn);
                        }
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex].Y1 = obrivexGetYValue_TianChong
                            (labelForTuXing,
                             obrivexAvlIn);
                        jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex].Y2 = obrivexGetYValue_TianChong
                            (labelForTuXing,
                             obrivexAvlIn);
                    }
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].First().First()[tempIndex].ColourValue = jqbBrushForFenShiAvl;
               }
                #endregion

                #region 成交量柱子
                int startIndexOfCheck=0;
                float tempPreVol=0;float tempVol=0;
                // Walks back from the newest slot to find the two most recent slots whose volume
                // is above the tolerance. The difference between them gives tempPreVol. For
                // example, volumes of 1500 and then 1200 give 300. If fewer than two such slots
                // are found, tempPreVol stays 0.
                for (int j = jqbHistoryDateOfShowForFenShiDict[labelForTuXing].Count - 1; j > -1; j--)
                {
                    if (jqbHistoryDateOfShowForFenShiDict[labelForTuXing][j].mfVolume > jqbYunXuWuCha)
                    {
                        startIndexOfCheck++;
                        if (startIndexOfCheck==1)
                        {
                            tempVol=jqbHistoryDateOfShowForFenShiDict[labelForTuXing][j].mfVolume;
                        }
                        if (startIndexOfCheck == 2)
                        {
                            tempPreVol = tempVol-jqbHistoryDateOfShowForFenShiDict[labelForTuXing][j].mfVolume;
                             break;
                        }
                    }
                }

                // When this value is below the element at position 0 of the scale pair, the scale
                // is reset around it. Otherwise the existing scale is only recomputed.
                if (tempPreVol < jqbFenShiShowVolHightLowDict[labelForTuXing][0])
                {

                    int tempIndex = index;
                    obrivexGetAndSetCjlHightLow(labelForTuXing,
                        tempPreVol,
                          1,
                          tempIndex);
                }
                else
                {
                    obrivexGetCjlHightLow(labelForTuXing);
                }


                #endregion

            }
            catch (Exception ex)
            {
                LorvaRia.ObrivexLogger.Write(ObrivexQiHuoClasstStructCommon.GetExceptionText(ex));
            }
            #endregion
        }
#endif

        /// <summary>
        /// The parameter obrivexAvlOut is ignored. The average comes from the last bar's amount and
        /// volume, together with the label.
        /// </summary>
#if OTHER_VERSION
        private float ObrivexGetLastAvl(int label, float obrivexAvlOut)
        {
            return GalleRix.StaticMethod.ObrivexGetAvlPrice(jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfAmount, jqbHistoryMinuteOneZhouQiDataDictOfListOfToday[label].Last().mfVolume, label);
        }
#endif

        #endregion


    }

}
