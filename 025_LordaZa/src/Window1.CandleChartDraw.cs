using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ClientMethodClass;
using SolbeTix;
using LorvaRia;
using GalleRix;
using SelvoLin;
using MyLovePingZhongClass;
using ObservableClass;

namespace LordaZa
{
    public partial class Window1 : global::LordaZa.CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, global::LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, global::LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, global::LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, global::System.Windows.Markup.IComponentConnector, global::System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Jqb显示单天的时间方法的处理。
        /// </summary>
        /// <param name="labelForTuXing">标识X图形的字符串</param>
        /// <param name="jqbHistoryTodayOrHistoryOneDayDateTmp">获取的当日，或者历史日的某一天的数据</param>
#if OTHER_VERSION
        private void JqbShowSingleDayMethodDataZhunBei(string labelForTuXing, List<ObrivexHistory> jqbHistoryTodayOrHistoryOneDayDateTmp)
        {
            try
            {
                int forMinInt = 0;
                int forMaxInt = 0;
                // An offset of 0 means the newest bars are shown. The window size is the slot
                // count minus kShowDanYUanNumLiuYu, the slots kept free.
                if (kShowLastWeiZiDictHelp[labelForTuXing] == 0)
                {
                    if (jqbHistoryTodayOrHistoryOneDayDateTmp.Count < kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu)
                    {
                        forMinInt = 0;
                        forMaxInt = jqbHistoryTodayOrHistoryOneDayDateTmp.Count;
                    }
                    else
                    {
                        // Takes the last (slots - kept free) bars. Example: Count 300, 120 slots,
                        // 20 kept free gives bars 200 up to 300.
                        forMinInt = jqbHistoryTodayOrHistoryOneDayDateTmp.Count - (kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu);
                        forMaxInt = jqbHistoryTodayOrHistoryOneDayDateTmp.Count;
                    }
                }
                else
                {
                    // With a nonzero offset, the window ends at Count + offset. Example: Count
                    // 100, offset -10, window 50 gives bars 40 up to 90.
                    if ((jqbHistoryTodayOrHistoryOneDayDateTmp.Count + kShowLastWeiZiDictHelp[labelForTuXing]) <=
                        kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu)
                    {
                        forMinInt = 0;
                        forMaxInt = jqbHistoryTodayOrHistoryOneDayDateTmp.Count + kShowLastWeiZiDictHelp[labelForTuXing];
                    }
                    else
                    {
                        // Count + offset is above the window size here, so forMinInt stays positive.
                        forMinInt = jqbHistoryTodayOrHistoryOneDayDateTmp.Count + kShowLastWeiZiDictHelp[labelForTuXing] - (kShowDanYuanNumDictHelp[labelForTuXing] - kShowDanYUanNumLiuYu);
                        forMaxInt = jqbHistoryTodayOrHistoryOneDayDateTmp.Count + kShowLastWeiZiDictHelp[labelForTuXing];
                    }
                }
                for (int forInt = forMinInt; forInt < forMaxInt; forInt++)
                {
                    // Appends without clearing, so the target list has to be emptied before this
                    // is called, or bars pile up across calls.
                    jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Add(jqbHistoryTodayOrHistoryOneDayDateTmp[forInt]);
                }
            }
            catch (Exception ex)
            {
                JqbMoXingSimpleHelp.JqbWriteMessageToTextFile(JqbMoXingSimpleHelp.JqbGetExceptionDetailInfo(ex));
            }
        }
#endif

        /// <summary>
        /// 确认最大和最小值，并画出线段。
        /// </summary>
        /// <param name="labelForTuXing"></param>
        /// <param name="quXianList"></param>
        /// <param name="chuiZhiXianList"></param>
        /// <param name="shuiPingXianList"></param>
        /// <param name="juXingList"></param>
        /// <param name="pointList"></param>
        /// <param name="textBlockListOut"></param>
        /// <param name="debugStringOut"></param>
#if OTHER_VERSION
        private void JqbJiShanAndCreateBindingKXianDanYuanForInvoke(string labelForTuXing, 
            ref List<List<List<float>>> quXianList,
            ref List<List<float>> chuiZhiXianList,
            ref List<List<float>> shuiPingXianList,
            ref List<List<float>> juXingList,
            ref List<List<float>> pointList,
            ref List<List<string>> textBlockListOut, ref List<string> debugStringOut)
        {
            try
            {
                int jqbCanverWidth = GetCanverForWidthDate(labelForTuXing);
                if (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count > 0)
                {
                    // Reads the store at index Count * 2 before the high and low pairs below are
                    // added; a store that does not reach it (the fresh, empty one) gives 0.
                    float jqbFirstCanverLeftNum = kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing].First().ElementAtOrDefault(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count * 2);
                    foreach (ObrivexHistory jqbHistoryDate in jqbHistoryDateOfShowForRectsDateDict[labelForTuXing])
                    {
                        // Each bar adds two values, high then low, in bar order. Readers of this
                        // list rely on that pairing.
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing].First().Add(jqbHistoryDate.mfHigh);
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing].First().Add(jqbHistoryDate.mfLow);
                    }
                    JqbZhiBiaoSimpleHelp.JqbJiShanAndCreateBindingKXianDanYuan(this,jqbCanverWidth, labelForTuXing,
                                                                               ref quXianList,
                                                                               ref chuiZhiXianList,
                                                                               ref shuiPingXianList,
                                                                               ref juXingList,
                                                                               ref pointList,
                                                                               ref textBlockListOut,
                                                                               ref debugStringOut);

                    // Index 0 means only the first chart pane of this label is laid out here. The
                    // values passed by ref start at zero, with the ratio at its minimum.
                    int jqbIndexForKDanYuan = 0;
                    float jqbCanverLeftNum = 0;
                    float jqbCanverRightNum = 0;
                    float jqbCanverTopNum = 0;
                    float jqbCanverBottomNum = 0;
                    float jqbTuXingBiLi = jqbTuXingBiLiMinForZhouQi;
                    JqbZhouQiTuXingDrawHelp.JqbASingleTuXingCreateLines(this, labelForTuXing, jqbIndexForKDanYuan,
                        ref jqbCanverLeftNum,
                        ref jqbCanverRightNum,
                        ref jqbCanverTopNum,
                        ref jqbCanverBottomNum,
                        ref jqbTuXingBiLi,
                        true);
                }
            }
            catch (Exception ex)
            {
                JqbMoXingSimpleHelp.JqbWriteMessageToTextFile(JqbMoXingSimpleHelp.JqbGetExceptionDetailInfo(ex));
            }
        }
#endif

        /// <summary>
        /// K线图形的绘制
        /// </summary>
        /// <param name="labelForTuXing"></param>
        private void JqbCandleChartDraw(string labelForTuXing)
        {
            int jqbIndexForKDanYuan = 0;
            double jqbWidthForCandleDate = kDanYuanWidthDict[labelForTuXing];
            double jqbCanverWidth = JqbGetCanvasActualHeight(labelForTuXing, jqbIndexForKDanYuan);
            float jqbFirstCanverLeftNum = 0;
            // Index 2 is read only when Count > 1, so a list of exactly two values throws here.
            // This call has no try/catch of its own.
            if (kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][jqbIndexForKDanYuan].Count > 1)
            {
                jqbFirstCanverLeftNum = kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][jqbIndexForKDanYuan][2];
            }
            float jqbGouQuCanverYNum = kDanYuanScanleYHeightDict[labelForTuXing][jqbIndexForKDanYuan];

            //临时保存的K图加载
            ObrivexHistory jqbHistoryDate = new ObrivexHistory();
            //临时x开始
            double tmpxDouble = 0.5 * jqbWidthForCandleDate;
            for (int forI = 0; forI < jqbHistoryDateOfShowForRectsDateDict[labelForTuXing].Count; forI++)
            {
                // A new line item is added per bar and then written at index forI. This assumes
                // both collections start empty, or the indexes point at old items.
                jqbRectsDateDictOfObservableCollection[labelForTuXing].Add(new ObrivexLinesDataClass());
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing].Add(new ObrivexLinesDataClass());
                jqbHistoryDate = jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][forI];
                jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].X1 = tmpxDouble;
                jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].X2 = jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].X1;
                jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].Y1 = this.jqbGetCanvansYZuoBiaoFromPriceForZhouQi(jqbHistoryDate.mfOpen, jqbCanverWidth, jqbFirstCanverLeftNum, jqbGouQuCanverYNum);
                jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].Y2 = this.jqbGetCanvansYZuoBiaoFromPriceForZhouQi(jqbHistoryDate.mfClose, jqbCanverWidth, jqbFirstCanverLeftNum, jqbGouQuCanverYNum);
                //k最小得赋值的时候要考虑一下，不能让最小的值，太小，感觉就看不到了，
                if (Math.Abs(jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].Y1 - jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].Y2) < 2)
                {
                    jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].Y2 = jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].Y2 + 2;
                }
                jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].ColourValue = ConvertBrushes.GetFillBrushes(jqbHistoryDate.mfOpen, jqbHistoryDate.mfClose);

                //高低点的X坐标的赋值
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][forI].X1 = tmpxDouble;
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][forI].X2 = tmpxDouble;
                // jqbCanverWidth / 2 is used as the vertical baseline. A price equal to the
                // reference value maps to that line, and higher prices map to smaller Y, which is
                // higher on screen.
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][forI].Y1 = jqbCanverWidth / 2 - (jqbHistoryDate.mfLow - jqbFirstCanverLeftNum) * kDanYuanScanleYHeightDict[labelForTuXing][0];
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][forI].Y2 = jqbCanverWidth / 2 - (jqbHistoryDate.mfHigh - jqbFirstCanverLeftNum) * kDanYuanScanleYHeightDict[labelForTuXing][0];
                // The high-low line takes the body's colour, so both group under the same brush in
                // JqbCreateZhuTuLazhuXian.
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][forI].ColourValue = jqbRectsDateDictOfObservableCollection[labelForTuXing][forI].ColourValue;
                tmpxDouble = tmpxDouble + jqbWidthForCandleDate;
            }
            //调用函数来画出柱体。
            JqbCreateZhuTuLazhuXian(labelForTuXing);
        }


        /// <summary>
        /// JQB传入周期K线显示的标识的创建主体和上下限方法的处理
        /// </summary>
        /// <param name="labelForTuXing"></param>
        private void JqbCreateZhuTuLazhuXian(string labelForTuXing)
        {
            try
            {
                Dictionary<Brush, List<ObrivexLinesDataClass>> jqbLinesDataClassDict = JqbLinesDataDictFenLei(jqbRectsDateDictOfObservableCollection[labelForTuXing]);
                // These start values are passed by ref and may be replaced by the call below. The
                // body groups are drawn with forMinInt and the high-low groups with forMaxInt.
                double forMinInt = 2;
                double forMaxInt = 1;
                JqbKXianDanYuanWidthShowJianGeJiS(labelForTuXing, ref forMinInt, ref forMaxInt);

                // Groups are drawn in dictionary order, which is up, flat, then down as added in
                // JqbLinesDataDictFenLei, so later colours paint over earlier ones.
                foreach (var jqbKeyValuePairTmp in jqbLinesDataClassDict)
                {
                    JqbDrawStreamGeo(labelForTuXing, 0, jqbKeyValuePairTmp.Value, jqbKeyValuePairTmp.Key, forMinInt);
                }
                jqbLinesDataClassDict = JqbLinesDataDictFenLei(jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing]);
                foreach (var jqbKeyValuePairTmp in jqbLinesDataClassDict)
                {
                    JqbDrawStreamGeo(labelForTuXing, 0, jqbKeyValuePairTmp.Value, jqbKeyValuePairTmp.Key, forMaxInt);
                }
                //第一根的点,标注时间
                JqbZhouQiTuXingDrawHelp.JqbAddTheFirstDotOfZhouQi(this, labelForTuXing);
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 计算出像概念宽度，当然，尽量不要插值。
        /// 最小不能少于2个像素
        /// </summary>
        /// <param name="labelForTuXing">表示X图形的字符串标识</param>
        internal void JqbKXianDanYuanWidthShowJianGeJiS(string labelForTuXing,ref double strokeThinknessForRec, ref double strokeThinknesForHighLow)
        {
            try
            {
                // The body stroke is the bar width times the spacing ratio, with a floor of 2
                // pixels. The high-low stroke is a fifth of that. Example: width 10, ratio 0.6
                // gives 6 and 1.2.
                strokeThinknessForRec = kDanYuanWidthDict[labelForTuXing] * jqbKDanYuanJianGeBiLi;
                if (strokeThinknessForRec < 2)
                {
                    strokeThinknessForRec = 2;
                }
                // Because of the 2 pixel floor on the body, the high-low stroke is never thinner
                // than 0.4.
                strokeThinknesForHighLow = strokeThinknessForRec / 5;
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// jqb把数据进行分类存储的方法
        /// </summary>
        /// <param name="jqbLinesDataObsCollection">jqb处理的数据</param>
        /// <returns>返回画笔环境下的线段类型</returns>
        private Dictionary<Brush, List<ObrivexLinesDataClass>> JqbLinesDataDictFenLei(ObrivexLinesDataObservableCollection jqbLinesDataObsCollection)
        {
            Dictionary<Brush, List<ObrivexLinesDataClass>> tmqbForRetnDict = new Dictionary<Brush, List<ObrivexLinesDataClass>>();
            try
            {
                //默认颜色
                tmqbForRetnDict.Add(ConvertBrushes.ObrivexBrushForUp, new List<ObrivexLinesDataClass>());
                tmqbForRetnDict.Add(ConvertBrushes.ObrivexBrushForPing, new List<ObrivexLinesDataClass>());
                tmqbForRetnDict.Add(ConvertBrushes.ObrivexBrushForDown, new List<ObrivexLinesDataClass>());
                // Capacity is set to Count - 1, the number of entries the loop below can add, so
                // no group list has to grow while filling.
                int jqbAddByBrushCount = jqbLinesDataObsCollection.Count - 1;
                if (jqbAddByBrushCount > 0)
                {
                    tmqbForRetnDict[ConvertBrushes.ObrivexBrushForUp].Capacity = jqbAddByBrushCount;
                    tmqbForRetnDict[ConvertBrushes.ObrivexBrushForDown].Capacity = jqbAddByBrushCount;
                    tmqbForRetnDict[ConvertBrushes.ObrivexBrushForPing].Capacity = jqbAddByBrushCount;
                }
                // Stops at Count - 1, so the last entry is never put into any colour group; with 0
                // or 1 entries every group stays empty.
                for (int forint = 0; forint < jqbLinesDataObsCollection.Count - 1; forint++)
                {
                    // Throws KeyNotFoundException, caught below, if an entry's ColourValue is
                    // not one of the three brushes added above. Groups filled before the throw are
                    // still returned.
                    tmqbForRetnDict[jqbLinesDataObsCollection[forint].ColourValue].Add(jqbLinesDataObsCollection[forint]);
                }
            }
            catch (Exception ex)
            {
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
            return tmqbForRetnDict;
        }
    }
}
