/*
 * Draws a list of float values as filled circles on one canvas chosen by label and index. Each
 * value's horizontal slot comes from its position in the list, and its height from its distance to
 * a stored baseline, times a per-canvas vertical scale. For canvases after the first, it first
 * records the max, the min and a zero baseline and recalculates the unit width. Data objects are
 * filled in first, then Ellipse shapes are bound to them and added to the canvas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ClientMethodClass;
using System.Windows;
using System.Windows.Shapes;

namespace LordaZa
{
    public partial class Window1
    {
        private void JqbDrawPoint(String labelForTuXing, int indexOfCanvansForEvent, List<List<float>> quXianList, List<float> shuiPingXianList, List<float> juXingList, List<float> pointList)
        {
            try
            {
                if (pointList.Count > 0)//绘制数据点
                {
                    // Only for canvases after the first whose curve, horizontal-line and rectangle
                    // lists are all empty, so the points are the only series drawn.
                    if (indexOfCanvansForEvent > 0 && quXianList.Count == 0 && shuiPingXianList.Count == 0 && juXingList.Count == 0)
                    {
                        // Appended as max, min, then 0, so index 0 holds the maximum, index 1 the
                        // minimum and index 2 the baseline used when positioning each point.
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(pointList.Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(pointList.Min());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(0f);

                        float iCanvansLiuKoSum = 0f;
                        float iCanvansWidthSum = 0f;
                        float iWholeWidthLiuKo = 0f;
                        float leftCount = 0f;
                        float jqbTuXingBiLiForZhouQi = jqbTuXingBiLiMinForZhouQi;
                        jqbBiliJisForZhouQiZhuTu(labelForTuXing, indexOfCanvansForEvent, ref iCanvansLiuKoSum, ref iCanvansWidthSum, ref iWholeWidthLiuKo, ref leftCount, ref jqbTuXingBiLiForZhouQi, false);
                        // Unit width is the canvas width minus the right margin, split over the
                        // shown unit count; e.g. width 620, margin 20 and 30 units give 20 per
                        // unit.
                        kDanYuanWidthDict[labelForTuXing] = (canvansList[labelForTuXing][indexOfCanvansForEvent].ActualWidth - kRightLiuKong) / kShowDanYuanNumDictHelp[labelForTuXing];
                    }


                    if (indexOfCanvansForEvent == 0)
                    {
                        // On the first canvas the status bar changes only when the new points
                        // exceed the stored max or fall below the stored min, so entries 0 and 1
                        // must already exist there.
                        if (pointList.Max() > kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][0] ||
                                pointList.Min() < kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][1])
                            statusBarLabelForDongTaiZiXun.Content = "第一次显示目标当页数据点！数据点个数为：" + DateTime.Now;
                    }

                    for (int i = 0; i < pointList.Count; i++)
                    {
                        //数据点或者空心点
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent].Add(new ObservableClass.ObrivexEllipsesDateClass());
                        // Diameter is 0.618 of a unit width; with unit width 20 each circle is
                        // 12.36 wide and high.
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][i].Width = 0.618f * kDanYuanWidthDict[labelForTuXing];
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][i].Height = jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][i].Width;
                        // Left edge is (i + 0.16) units, and top is half the canvas height minus
                        // (value − baseline) × vertical scale, so larger values sit higher; e.g.
                        // height 200, value 5, baseline 0 and scale 4 give top 80.
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][i].Margin = new Thickness(kDanYuanWidthDict[labelForTuXing] * (i + 0.16f), (canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight) / 2f - (pointList[i] - kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent][2]) * kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvansForEvent], 0, 0);
                        jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][i].ColourValue = jqbBrushListForMoxing[0];
                    }

                    for (int i = 0; i < jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent].Count; i++)
                    {
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent].Add(new System.Windows.Shapes.Ellipse());
                        // Width, Height, Margin and Fill are bound to the data object, so later
                        // changes to it move, resize or recolor the circle.
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][i].DataContext = jqbZhiBiaoOrMoXingOfEllipsDataDict[labelForTuXing][indexOfCanvansForEvent][i];
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][i].SetBinding(System.Windows.Shapes.Ellipse.WidthProperty, "Width");
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][i].SetBinding(System.Windows.Shapes.Ellipse.HeightProperty, "Height");
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][i].SetBinding(System.Windows.Shapes.Ellipse.MarginProperty, "Margin");
                        jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][i].SetBinding(System.Windows.Shapes.Ellipse.FillProperty, nameof(ObservableClass.ObrivexEllipsesDateClass.ColourValue));

                        canvansList[labelForTuXing][indexOfCanvansForEvent].Children.Add(jqbZhiBiaoOrMoXingOfEllipseDict[labelForTuXing][indexOfCanvansForEvent][i]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so shapes added before the failure stay on the
                // canvas.
                CJqbErrorLog.SaveErrorLog(ex.ToString());
            }
        }
    }
}
