/*
 * Turns indicator and shape values into line coordinates for chart canvases, keyed first by a
 * label and then by a canvas index. X positions come from the per-label slot width in
 * kDanYuanWidthDict, and Y positions come from JqbZhiBiaoYZhiJiSuan. The results are written into
 * line-data objects held in the jqbZhiBiaoOrMoXing dictionaries, with colours taken from
 * jqbBrushListForMoxing. Before any of these methods runs, the label's lists for that canvas, its
 * stored high/low values and its scale must already exist. Each method catches its own exceptions
 * and writes them to CJqbErrorLog, so a missing key or an index out of range loses only that
 * update.
 */
using ZendeVo;
using SolbeTix;
using ObservableClass;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        /// <summary>
        /// Holds the horizontal width of one data slot per label. Slot i spans i*width to
        /// (i+1)*width, and vertical lines sit at the slot centre.
        /// </summary>
        public Dictionary<string, double> kDanYuanWidthDict;

        

        /// <summary>
        /// key1是折线指标或者图形的名称，key2是画布的索引。list是画布的竖线的数量，为了处理的时候能够知道这一次有几条竖线被修改了。
        /// </summary>
        public Dictionary<string, List<ObrivexLinesDataObservableCollection>> jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict;
        /// <summary>
        /// key1是折线指标或者图形的名称，key2是画布的索引。list是画布的水平线的数量，为了处理的时候能够知道这一次有几条水平线被修改了。
        /// </summary>
        public Dictionary<string, List<ObrivexLinesDataObservableCollection>> jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict;
        /// <summary>
        /// Vertical lines start at this offset from the top and stop at the same offset from the
        /// bottom of the canvas.
        /// </summary>
        public float kShangXiaLiuKong;//上下流空部分
        

        /// <summary>
        /// The canvas y of an indicator value: the row's scale (kDanYuanScanleYHeightDict, set by
        /// jqbBiliJisForZhouQiZhuTu from the row's stored high and low) taken from the middle of the
        /// canvas at the middle of that high and low, so higher values sit higher.
        /// </summary>
        private double JqbZhiBiaoYZhiJiSuan(string labelForTuXing, float value, int indexOfCanvans)
        {
            List<float> highLow = kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvans];
            // Works through an example: stored values {10, 20} give a middle of 15. On a canvas
            // 200 high with scale 5, the value 18 maps to 100 - 3*5 = 85. If the stored list is
            // empty, Max throws, and the caller's catch logs the error.
            float middle = (System.Linq.Enumerable.Max(highLow) + System.Linq.Enumerable.Min(highLow)) / 2f;
            double height = canvansList[labelForTuXing][indexOfCanvans].ActualHeight;
            return height / 2 - (value - middle) * kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvans];
        }

        /// <summary>
        /// 计算折线指标或者图形最后一段。在它还被计算，数据还未全部收到的时候。
        /// </summary>
        /// <param name="indexOfList">最后一条折线。</param>
        /// <param name="avl">最后一个点。</param>
        private void JqbZhiBiaoQuXianJiShanLast(String labelForTuXing, int indexOfCanvans, int indexOfList, float avl)
        {
            try
            {
                // The polyline must already hold its new last segment. An empty list gives -1
                // here, and the index error is logged.
                int lastIndex = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList].Count - 1;
                // With a width of 8 and a last index of 3, the segment spans x 24 to 32.
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].X1 = lastIndex * kDanYuanWidthDict[labelForTuXing];
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].X2 = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].X1 + kDanYuanWidthDict[labelForTuXing];
                // The first segment has no predecessor, so it is drawn flat at the value's height.
                if (lastIndex == 0)
                {
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].Y1 = JqbZhiBiaoYZhiJiSuan(labelForTuXing, avl, indexOfCanvans);
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].Y2 = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].Y1;
                }
                else
                {
                    // Starting at the previous segment's end keeps the polyline joined, and only
                    // the new end point moves to the latest value.
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].Y1 = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex - 1].Y2;
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].Y2 = JqbZhiBiaoYZhiJiSuan(labelForTuXing, avl, indexOfCanvans);
                }
                // The colour follows the polyline's index, so there must be at least as many
                // brushes as polylines.
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvans][indexOfList][lastIndex].ColourValue = jqbBrushListForMoxing[indexOfList];
            }
            catch (Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
            }
        }

        /// <summary>
        /// 计算折线指标和图形垂直线。
        /// </summary>
        private void JqbZhiBiaoChuiZhiXianJiShan(String labelForTuXing, int indexOfCanvansForEvent, List<Single> chuiZhiXianList, Double width, Double actualHeight, float highLowChaEr, float kDanYuanYBiLi)
        {
            try
            {
                // The margin is subtracted once, so lines run from the margin down to the canvas
                // height minus the margin.
                var effectedHeight = actualHeight - kShangXiaLiuKong;
                // This starts at the centre of slot 0 and moves one width per value. With a width
                // of 8, the lines sit at 4, 12, 20 and so on.
                Double jueDuiZuoBiao = 0.5 * width;
                for (int i = 0; i < chuiZhiXianList.Count; i++)
                {
                    // Each value adds one object, but the code reads it back as element i. These
                    // match only if the list is empty when the method is called.
                    jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent].Add(new ObrivexLinesDataClass());
                    // A value at or below -0.0001 leaves its object at its default coordinates, so
                    // that slot gets no visible line. The slot's x position still advances.
                    if (chuiZhiXianList[i] > -0.0001f)
                    {
                        jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][i].X1 = jueDuiZuoBiao;
                        jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][i].X2 = jueDuiZuoBiao;
                        jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][i].Y1 = kShangXiaLiuKong;
                        jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][i].Y2 = effectedHeight;
                        // The value, truncated, is used as a brush index. With 5 brushes, only
                        // values below 4 get a colour. For example, 2.0 picks brush 2, while 4.0
                        // keeps the default colour.
                        if (chuiZhiXianList[i] < jqbBrushListForMoxing.Count-1 && chuiZhiXianList[i] > -0.0001f)
                        {
                            jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][i].ColourValue = jqbBrushListForMoxing[(int)chuiZhiXianList[i]];
                        }
                    }
                    // This advances for every value, including skipped ones, so line i always
                    // lines up with slot i.
                    jueDuiZuoBiao += width;
                }
            }
            catch (Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
            } 
        }

        /// <summary>
        /// 添加一个垂直线。
        /// </summary>
        /// <param name="labelForTuXing">图形或者指标线名称。</param>
        /// <param name="indexOfCanvansForEvent">在哪个画布上显示。</param>
        /// <param name="chuiZhixian">竖线的位置在哪里。</param>
        private void JqbZhiBiaoChuiZhiXianAddNewOne(String labelForTuXing, int indexOfCanvansForEvent, float chuiZhixian)
        {
            try
            {
                // The new object is appended first, because the calculation that follows always
                // fills the last element of the list.
                jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent].Add(new ObrivexLinesDataClass());
                JqbZhiBiaoChuiZhiXianJiShanLast(labelForTuXing, indexOfCanvansForEvent, chuiZhixian);
            }
            catch (Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
            }
        }

        /// <summary>
        /// 计算最后添加的一条垂直线。
        /// </summary>
        /// <param name="chuiZhixian">竖线的位置在哪里。</param>
        private void JqbZhiBiaoChuiZhiXianJiShanLast(String labelForTuXing, int indexOfCanvansForEvent, float chuiZhixian)
        {
            try
            {
                // The position comes from the list length and not from the value, so the nth line
                // added lands in slot n-1.
                int lastIndex = jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent].Count-1;
                if (chuiZhixian > -0.0001f)
                {
                    // This centres the line in its slot. With a width of 8 and a last index of 4,
                    // x is 8*4.5 = 36.
                    jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][lastIndex].X1 = kDanYuanWidthDict[labelForTuXing] * (lastIndex + 0.5);
                    jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][lastIndex].X2 = jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][lastIndex].X1;
                    jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][lastIndex].Y1 = kShangXiaLiuKong;
                    // Uses the canvas's ActualHeight at the time of the call, so a later resize
                    // does not move lines that were already computed.
                    jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][lastIndex].Y2 = canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight - kShangXiaLiuKong;
                    // Follows the same brush rule as the full calculation: only a value below the
                    // brush count minus one picks a brush, using its truncated value as the index.
                    if (chuiZhixian < jqbBrushListForMoxing.Count-1 && chuiZhixian > -0.0001f)
                    {
                        jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent][lastIndex].ColourValue = jqbBrushListForMoxing[(int)chuiZhixian];
                    }
                }                
            }
            catch (Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
            }
        }

        /// <summary>
        /// 计算折线指标和图形水平线。
        /// </summary>
        /// <param name="labelForTuXing">图形或者指标线名称。</param>
        /// <param name="indexOfCanvansForEvent">在哪个画布上显示。</param>
        /// <param name="shuiPingXianList">水平线的位置在哪里。</param>
        private void JqbZhiBiaoShuiPingXianJiShan(String labelForTuXing, int indexOfCanvansForEvent, List<Single> shuiPingXianList)
        {
            try
            {                
                // Each value produces a one-slot horizontal segment at its own height, so a list
                // of values draws a stepped line across the slots.
                for (int i = 0; i < shuiPingXianList.Count; i++)
                {
                    // Like the vertical case, this appends and then indexes by i, which assumes
                    // the list was empty on entry.
                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent].Add(new ObrivexLinesDataClass());
                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][i].X1 = kDanYuanWidthDict[labelForTuXing] * i;
                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][i].X2 = jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][i].X1 + kDanYuanWidthDict[labelForTuXing];
                    // Mapping the value through JqbZhiBiaoYZhiJiSuan places the segment on the
                    // same scale as the indicator polylines on that canvas.
                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][i].Y1 = JqbZhiBiaoYZhiJiSuan(labelForTuXing, shuiPingXianList[i], indexOfCanvansForEvent);
                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][i].Y2 = jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][i].Y1;
                    // All horizontal segments use the first brush, whatever their value.
                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][i].ColourValue = jqbBrushListForMoxing[0];
                }
            }
            catch (Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
            }
        }

        /// <summary>
        /// 添加水平线后续。
        /// </summary>
        /// <param name="labelForTuXing">图形或者指标线名称。</param>
        /// <param name="indexOfCanvansForEvent">在哪个画布上显示。</param>
        /// <param name="shuiPingXian">水平线的位置在哪里。</param>
        private void JqbZhiBiaoShuiPingXianJiShanAddNewOne(String labelForTuXing, int indexOfCanvansForEvent, float shuiPingXian)
        {
            try
            {
                // Appends the object that JqbZhiBiaoShuiPingXianJiShanLast then fills as the
                // list's last element, following the same add-then-compute order as the vertical
                // line methods.
                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent].Add(new ObrivexLinesDataClass());
                JqbZhiBiaoShuiPingXianJiShanLast(labelForTuXing, indexOfCanvansForEvent, shuiPingXian);
            }
            catch (Exception error)
            {
                CJqbErrorLog.SaveErrorLog(error.ToString());
            }
        }
    }
}
