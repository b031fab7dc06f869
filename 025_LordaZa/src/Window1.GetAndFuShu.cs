using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using System.Resources;
using System.Net.Sockets;

namespace LordaZa
{
    public partial class Window1 : CustomWindow, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback
    {
        //计算所有指标曲线和模型曲线的比例
        private void JqbJiSYBiLiMoXingFuTu(String labelForTuXing, int indexOfCanvansForEvent, List<List<float>> quXianList)
        {
            try
            {
                // Canvas index 0 is skipped, so only sub-charts get scale values. An empty curve
                // list does nothing.
                if (quXianList.Count > 0 && indexOfCanvansForEvent > 0)
                {
                    for (int i = 0; i < quXianList.Count; i++)
                    {
                        // Each curve adds its maximum and then its minimum to this canvas's list,
                        // so the list grows by two per curve. A curve with no points makes Max
                        // throw, and the catch below ends the whole pass.
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(quXianList[i].Max());
                        kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvansForEvent].Add(quXianList[i].Min());
                    }
                    // The values are copied into locals because jqbBiliJisForZhouQiZhuTu takes them
                    // by ref and may overwrite them.
                    int indexOfForListFroJqbForBiLi = indexOfCanvansForEvent;
                    float maxHeightWith = 0;
                    float highValueForMaxWith = 0;
                    float lowValueOfMaxWith = 0;
                    float outOfPercentValue = 0;
                    // Only the centre value starts from the period minimum ratio. The other ref
                    // values start at zero.
                    float centerOfPencent = jqbTuXingBiLiMinForZhouQi;
                    this.jqbBiliJisForZhouQiZhuTu(labelForTuXing, indexOfForListFroJqbForBiLi, ref maxHeightWith, ref highValueForMaxWith, ref lowValueOfMaxWith, ref outOfPercentValue, ref centerOfPencent, false);
                }
            }
            catch (System.Exception e)
            {
                // Errors are reported and swallowed, so values already added at lines 31-32 stay
                // in the list.
                CJqbErrorLog.SaveErrorLog(e.ToString());
            }
        }

        //创建及创建线和气泡
        private void JqbCreateQuXianForMoXing(String labelForTuXing, int indexOfCanvansForEvent, List<List<float>> quXianList, ref double width, ref double actualHeight, ref float highLowChaEr, ref float kDanYuanYBiLi)
        {

            try
            {
                if (quXianList.Count > 0)
                {

                    // One data list is appended per call. Later code finds it by canvas index, so
                    // sub-charts must be built in canvas order or the indices will not line up.
                    this.jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing].Add(new List<ObservableClass.ObrivexLinesDataObservableCollection>());

                    for (int i = 0; i < quXianList.Count; i++)
                    {
                        // i is the curve's position, and later code uses it to index per-curve
                        // lists such as the brushes.
                        this.JqbZhibiaoQuXianDataJsShan(labelForTuXing, indexOfCanvansForEvent, i, quXianList[i], ref width, ref actualHeight, ref highLowChaEr, ref kDanYuanYBiLi);
                    }
                    // Markers are added only after every curve of this canvas exists.
                    this.JqbZhiBiaoQuXianBaoHanQiPaoAdd(labelForTuXing, indexOfCanvansForEvent);
                }
            }
            catch (System.Exception e)
            {
                CJqbErrorLog.SaveErrorLog(e.ToString());
            }
        }

        //创建模型附图横坐标
#if OTHER_VERSION
        private void JqbCreateMoXingFuTuZuoBiao(String labelForTuXing, int indexOfCanvansForEvent)
        {
            try
            {
                if (indexOfCanvansForEvent > 0)
                {
                    // The axis is split into 5 bands, which gives 4 grid positions from the top
                    // edge down.
                    var numForCanvans = 5;

                    List<TextBlock> kuoZhanZuoBiao = new List<TextBlock>(numForCanvans - 1);

                    for (int j = 0; j < numForCanvans - 1; j++)
                    {
                        kuoZhanZuoBiao.Add(new TextBlock());

                        // For a canvas 200 high, lineY is 0, 50, 100 and 150. The bottom edge, at
                        // 200, is never reached.
                        double lineY = canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight * j / (numForCanvans - 1);

                        // The label value comes from the canvas's scale at this Y position. The
                        // scale must be computed first, or the text is meaningless.
                        float kuoZhanShow = this.JqbGetFloatForReplaceRmbWhenHideLabelsByKuoZhanBiLiAndZhi(labelForTuXing, lineY, indexOfCanvansForEvent);
                        string kuoZhanShowStr = CAuxiliaryFunc.ReturnStringOfInt(kuoZhanShow);
                        kuoZhanZuoBiao[j].Text = kuoZhanShowStr;
                        // The j = 0 label is built and given text but never added to the canvas,
                        // so no value appears at the top edge.
                        if (j > 0)
                        {
                            kuoZhanZuoBiao[j].Foreground = this.jqbBrushForZuoBiaoText;
                            // The label sits 33 pixels to the left of the canvas. It is lifted 7
                            // pixels so its text centres on the grid line.
                            kuoZhanZuoBiao[j].Margin = new Thickness(-33, lineY - 7, 0, 0);
                            canvansList[labelForTuXing][indexOfCanvansForEvent].Children.Add(kuoZhanZuoBiao[j]);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                CAuxiliaryFunc.PauseForDebug(e.Message);
            }
        }
#endif

        //添加指标附图线
#if OTHER_VERSION
        private void JqbZhiBiaoQuXianLinesAllToDrawAndLastBinding(String labelForTuXing, int indexOfCanvansForEvent)
        {
            try
            {
                // kk indexes the brush list as well, so there must be at least as many brushes as
                // curves.
                for (int kk = 0; kk < this.jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent].Count; kk++)
                {
                    this.JqbZhibiaoLastQuxianDanyuanAddAndBinding(labelForTuXing, indexOfCanvansForEvent, this.jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][kk], this.jqbBrushListForMoxing[kk], this.jqbStrokeThincknessForQuXian);
                    this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvansForEvent].Add(new List<System.Windows.Shapes.Line>());
                    this.JqbAddKLineWithHitgLowValueAndViewModel(labelForTuXing, indexOfCanvansForEvent, kk);
                }
            }
            catch (System.Exception e)
            {
                CAuxiliaryFunc.PauseForDebug(e.Message);
            }
        }
#endif

        /// <summary>
        /// Appends one segment whose endpoints and colour are bound to the newest data item.
        /// Changing that item moves the segment with no redraw. An empty data list makes Last
        /// throw, and the exception is swallowed.
        /// </summary>
#if OTHER_VERSION
        private void JqbZhibiaoLastQuxianDanyuanAddAndBinding(String labelForTuXing, int indexOfCanvas, int indexOfList)
        {
            try
            {
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Add(new System.Windows.Shapes.Line());
                canvansList[labelForTuXing][indexOfCanvas].Children.Add(this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last());

                // The data context must be set before the bindings below. Each binding resolves
                // its property name against this item.
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().DataContext = this.jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList].Last();

                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.X1Property, new Binding("XOfPoint1"));
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.Y1Property, new Binding("YOfPoint1"));
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.X2Property, new Binding("XOfPoint2"));
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.Y2Property, new Binding("YOfPoint2"));

                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(Line.StrokeProperty, new Binding("Stroke"));

                // Thickness is fixed here, unlike the overload below, which takes it from the
                // caller.
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().StrokeThickness = 1;
            }
            catch (System.Exception e)
            {
                CAuxiliaryFunc.PauseForDebug(e.Message);
            }
        }
#endif

        /// <summary>
        /// This is the same as the segment method above, except that the caller sets the stroke
        /// thickness.
        /// </summary>
#if OTHER_VERSION
        private void JqbZhibiaoLastLazhuxianDanyuanAddAndBinding(String labelForTuXing, int indexOfCanvas, int indexOfList, double strokeThinkness)
        {
            try
            {
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Add(new System.Windows.Shapes.Line());
                canvansList[labelForTuXing][indexOfCanvas].Children.Add(this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last());

                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().DataContext = this.jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvas][indexOfList].Last();

                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.X1Property, new Binding("XOfPoint1"));
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.Y1Property, new Binding("YOfPoint1"));
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.X2Property, new Binding("XOfPoint2"));
                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(System.Windows.Shapes.Line.Y2Property, new Binding("YOfPoint2"));

                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().SetBinding(Line.StrokeProperty, new Binding("Stroke"));

                this.jqbZhiBiaoOrMoXingOfLinesDict[labelForTuXing][indexOfCanvas][indexOfList].Last().StrokeThickness = strokeThinkness;
            }
            catch (System.Exception e)
            {
                CAuxiliaryFunc.PauseForDebug(e.Message);
            }
        }
#endif

    }
}
