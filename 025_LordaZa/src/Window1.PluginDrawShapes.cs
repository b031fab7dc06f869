/*
 * Draws indicator output onto one cell of a named set of WPF canvases: bars from a list of values,
 * horizontal lines, and vertical lines. Each method turns its values into ObrivexLinesDataClass
 * line records kept in per-canvas, per-cell dictionaries. It groups those records by brush so that
 * each colour is drawn in one JqbDrawStreamGeo call. It then adds one extra Line whose coordinates
 * and colour are data-bound to the newest record. The bar and horizontal-line methods can also
 * push the data's high and low into a shared history list and call jqbBiliJisForZhouQiZhuTu, which
 * sets the Y scaling that later coordinate conversions read.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Collections.Generic;
using System;
using ObservableClass;
using SolbeTix;
using System.Linq;

namespace LordaZa
{
    public partial class Window1
    {
        #region 快八行情画矩形

        /// <summary>
        /// 快八行情绘制矩形或矩柱。
        /// </summary>
        /// <param name="labelForTuXing">画布名</param>
        /// <param name="indexOfCanvansForEvent">当前快八单元的index</param>
        /// <param name="quXianList">绘制矩形或矩柱用的参照数据曲线</param>
        /// <param name="shuiPingXianList">绘制矩形或矩柱用的参照数据水平线</param>
        /// <param name="juXingList">要绘制的矩形或矩柱</param>
        private void JqbDrawJuXing(string labelForTuXing, int indexOfCanvansForEvent, List<List<float>> quXianList, List<float> shuiPingXianList, List<float> juXingList)
        {
            // Any exception in the steps below is logged, not rethrown, so whatever was already
            // added to the canvas before the failure stays there.
            try
            {
                //参数验证
                if (juXingList.Count <= 0)
                {
                    // An empty bar list draws nothing and leaves the shared history and record
                    // lists unchanged.
                    return;
                }

                float zhiWangSmall = jqbTuXingBiLiMinForZhouQi;
                float zhiWangBig = 0;

                // Range storing happens only for cells after the first, and only when bars are the
                // sole data, so that curves or horizontal lines can set the range when they are
                // present.
                if (indexOfCanvansForEvent > 0 && quXianList.Count == 0 && shuiPingXianList.Count == 0)
                {
                    //储存最大最小值模块
                    kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(juXingList.Max());
                    kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(juXingList.Min());
                    // The third slot is read back below as the cell's Y height; it starts at 0
                    // here before jqbBiliJisForZhouQiZhuTu runs on the stored values.
                    kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(0);

                    float zuiGao = 0;
                    float zuiDi = 0;
                    float gaoDiCha = 0;

                    //将最大最小值放到指标信息类中便于各处使用
                    jqbBiliJisForZhouQiZhuTu(labelForTuXing, indexOfCanvansForEvent,
                        ref zuiGao, ref zuiDi, ref gaoDiCha, ref zhiWangBig, ref zhiWangSmall, false);
                }

                //矩形线宽
                double jqbStrokeThincknessForJuXing = 2;
                //数据块的宽度
                double shuJuQuWidth = 1;
                // This call may replace the default stroke width of 2 and the block width through
                // the ref arguments.
                JqbKXianDanYuanWidthShowJianGeJiS(labelForTuXing, ref jqbStrokeThincknessForJuXing, ref shuJuQuWidth);
                //柱体宽度
                double zhuWidth = kDanYuanWidthDict[labelForTuXing];
                //当前画布高度
                double actualHeight = canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight;
                //当前柱体的中心位置，从半个柱宽开始
                double zuoShuJuQuOut = (zhuWidth) / 2;
                //当前单元Y轴比例
                float kDanYuanYBiLi = kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvansForEvent];
                float kDanYuanYHeight = 0;
                // When the history list holds fewer than two entries the Y height stays 0.
                if (kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Count > 1)
                {
                    kDanYuanYHeight = kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][2];
                }

                //循环计算矩柱
                for (int i = 0; i < juXingList.Count; i++)
                {
                    float yBiliShuju = juXingList[i];
                    // Each record is read back by index i right after Add, so this relies on the
                    // cell's record list being empty when the method starts.
                    jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent].Add(new ObrivexLinesDataClass());
                    // X1 equals X2, so each bar is a vertical stroke centred in its slot; with
                    // zhuWidth 10 the centres are 5, 15, 25 and so on.
                    jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][i].X1 = zuoShuJuQuOut;
                    jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][i].X2 = zuoShuJuQuOut;
                    // Y1 is the canvas Y of the value 0, so each bar runs from the zero level to
                    // its own value at Y2.
                    jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][i].Y1 =
                        jqbGetCanvansYZuoBiaoFromPriceForZhouQi(0f, actualHeight, kDanYuanYHeight, kDanYuanYBiLi);
                    jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][i].Y2 =
                        jqbGetCanvansYZuoBiaoFromPriceForZhouQi(yBiliShuju, actualHeight, kDanYuanYHeight, kDanYuanYBiLi);
                    // The brush depends on the value and 0; bars that share a brush are batched
                    // together below.
                    jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][i].ColourValue =
                        ConvertBrushes.GetFillBrushes(0, yBiliShuju);
                    zuoShuJuQuOut += zhuWidth;
                }

                //按颜色绘制各矩柱
                Dictionary<Brush, List<ObrivexLinesDataClass>> jqbLinesDataList = JqbLinesDataDictFenLei(
                                                                                                jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent]);

                // Geometry is drawn once per distinct brush, not once per bar.
                foreach (KeyValuePair<Brush, List<ObrivexLinesDataClass>> kVPair in jqbLinesDataList)
                {
                    JqbDrawStreamGeo(labelForTuXing, indexOfCanvansForEvent, kVPair.Value, kVPair.Key, jqbStrokeThincknessForJuXing);
                }

                //新增一条线加入画布，并绑定到最后一个数据
                obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent].Add(new Line());
                // One extra Line is bound to the newest bar so that it can follow live updates.
                Line keyLine = obrivexZhiBiaoOrMoXingOfRectsDict[labelForTuXing][indexOfCanvansForEvent].Last();
                canvansList[labelForTuXing][indexOfCanvansForEvent].Children.Add(keyLine);
                // The bound line follows the last record, so later changes to that record's
                // coordinates or colour redraw only this line, not the batched geometry.
                keyLine.DataContext = jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent][jqbZhiBiaoOrMoXingOfRectsDataDict[labelForTuXing][indexOfCanvansForEvent].Count - 1];
                keyLine.SetBinding(Line.X1Property, nameof(ObrivexLinesDataClass.X1));
                keyLine.SetBinding(Line.Y1Property, nameof(ObrivexLinesDataClass.Y1));
                keyLine.SetBinding(Line.X2Property, nameof(ObrivexLinesDataClass.X2));
                keyLine.SetBinding(Line.Y2Property, nameof(ObrivexLinesDataClass.Y2));
                keyLine.SetBinding(Shape.StrokeProperty, nameof(ObrivexLinesDataClass.ColourValue));
                // Stroke thickness is set once and not bound, so it stays at the width chosen when
                // the bars were drawn.
                keyLine.StrokeThickness = jqbStrokeThincknessForJuXing;
            }
            catch (Exception err)
            {
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }

        #endregion

        #region 快八行情画线段

        /// <summary>
        /// 快八行情绘制水平线指标。
        /// </summary>
        /// <param name="labelForTuXing">画布名</param>
        /// <param name="indexOfCanvansForEvent">当前快八单元的index</param>
        /// <param name="quXianList">参照数据曲线</param>
        /// <param name="shuiPingXianList">水平线数据</param>
        private void JqbDrawShuiPingXian(string labelForTuXing, int indexOfCanvansForEvent, List<List<float>> quXianList, List<float> shuiPingXianList)
        {
            try
            {
                // An empty list skips all work, including range storage and the width update.
                if (shuiPingXianList.Count > 0)
                {
                    // Unlike bars, only the max and min are added here, with no third height slot.
                    if (indexOfCanvansForEvent > 0 && quXianList.Count == 0)
                    {
                        //储存最大最小值模块
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(shuiPingXianList.Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(shuiPingXianList.Min());

                        float zuiGao = 0;
                        float zuiDi = 0;
                        float gaoDiCha = 0;
                        float zhiWangBig = 0;
                        float xian3 = jqbTuXingBiLiMinForZhouQi;

                        //将最大最小值放到指标信息类中便于各处使用
                        jqbBiliJisForZhouQiZhuTu(labelForTuXing, indexOfCanvansForEvent,
                            ref zuiGao, ref zuiDi, ref gaoDiCha, ref zhiWangBig, ref xian3, false);

                        // The cell width is recomputed from the canvas: for example, an 810-wide
                        // canvas, a right margin of 10 and 40 units give 20 per unit.
                        kDanYuanWidthDict[labelForTuXing] = (canvansList[labelForTuXing][indexOfCanvansForEvent].ActualWidth - kRightLiuKong) / kShowDanYuanNumDictHelp[labelForTuXing];
                    }

                    if (indexOfCanvansForEvent == 0)
                    {
                        // For the first cell nothing is stored here; the values are checked
                        // against the high at slot 0 and the low at slot 1 stored earlier, and if
                        // the list has fewer than two entries the indexer throws and the catch
                        // below logs it.
                        if (shuiPingXianList.Max() > kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][0] ||
                        shuiPingXianList.Min() < kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][1])
                        {
                            // Going out of range only posts a timestamped status-bar message;
                            // drawing still continues.
                            statusBarLabelForDongTaiZiXun.Content = "快八单元放置太宽！程序不能正常计算！【" + DateTime.Now.ToString();
                        }
                    }

                    //储存水平线的信息
                    JqbZhiBiaoShuiPingXianJiShan(labelForTuXing, indexOfCanvansForEvent, shuiPingXianList);

                    //按颜色绘制各线
                    Dictionary<Brush, List<ObrivexLinesDataClass>> jqbLinesDataList = JqbZhiBiaoLinesDataDictFenLei(
                                                                                                    jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent]);

                    foreach (KeyValuePair<Brush, List<ObrivexLinesDataClass>> kVPair in jqbLinesDataList)
                    {
                        // Brushes with no records are skipped, so no empty geometry is drawn.
                        if ((kVPair.Value).Count() > 0)
                        {
                            JqbDrawStreamGeo(labelForTuXing, indexOfCanvansForEvent, kVPair.Value, kVPair.Key,
                                jqbStrokeThincknessForQuXian);
                        }
                    }

                    // Adds the trailing data-bound line for the newest horizontal-line record, as
                    // the bar method does with keyLine.
                    JqbZhibiaoLastShuiPingxianDanyuanAddAndBinding(labelForTuXing, indexOfCanvansForEvent, jqbStrokeThincknessForQuXian);
                }
            }
            catch (Exception err)
            {
                // Errors are logged and swallowed, as in the bar method.
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }

        #endregion

        /// <summary>
        /// 快八行情绘制垂直线指标。
        /// </summary>
        /// <param name="labelForTuXing">画布名</param>
        /// <param name="indexOfCanvansForEvent">当前快八单元的index</param>
        /// <param name="chuiZhiXianList">垂直线数据</param>
        private void JqbCreateChuiZhiXianForMoXing(string labelForTuXing, int indexOfCanvansForEvent, List<float> chuiZhiXianList, double width, double actualHeight, float highLowChaEr, float kDanYuanYBiLi)
        {
            try
            {
                // The width, height, high-low spread and Y scale are passed in by the caller, so
                // this method neither stores ranges nor recomputes the cell width.
                if (chuiZhiXianList.Count > 0)
                {
                    // Builds the vertical-line records for this cell from the given geometry; the
                    // grouping below reads the list it fills.
                    JqbZhiBiaoChuiZhiXianJiShan(labelForTuXing, indexOfCanvansForEvent, chuiZhiXianList, width, actualHeight, highLowChaEr, kDanYuanYBiLi);

                    //按颜色绘制各线
                    Dictionary<Brush, List<ObrivexLinesDataClass>> jqbLinesDataList = JqbZhiBiaoLinesDataDictFenLei(
                                                                                                    jqbZhiBiaoOrMoXingOfLinesDataForChuiZhiXianDict[labelForTuXing][indexOfCanvansForEvent]);

                    // Grouping and drawing follow the horizontal-line method but read the
                    // vertical-line record dictionary.
                    foreach (KeyValuePair<Brush, List<ObrivexLinesDataClass>> kVPair in jqbLinesDataList)
                    {
                        if ((kVPair.Value).Count() > 0)
                        {
                            JqbDrawStreamGeo(labelForTuXing, indexOfCanvansForEvent, kVPair.Value, kVPair.Key, jqbStrokeThincknessForQuXian);
                        }
                    }

                    // The last vertical-line record gets its own bound Line so it can follow live
                    // updates.
                    JqbZhibiaoLastChuiZhixianDanyuanAddAndBinding(labelForTuXing, indexOfCanvansForEvent, jqbStrokeThincknessForQuXian);
                }
            }
            catch (Exception err)
            {
                // A failure is logged and the method returns without rethrowing.
                CJqbErrorLog.SaveErrorLog(err.ToString());
            }
        }
    }
}
