using System;
using System.Windows;
using System.Windows.Shapes;
using LordaZa.Service3ForZhuanFaSbujectClient;
using System.ServiceModel;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using SolbeTix;
using MyLovePingZhongClass;
using ObservableClass;
using LorvaRia;
using System.Linq;
using ZendeVo;
using System.Windows.Controls;
using SelvoLin;
using System.Windows.Data;
using System.Windows.Threading;

namespace LordaZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1
    {
        /// <summary>
        /// 分时图经纪价格里，计算
        /// </summary>
        /// <param name="labelForTuXing"></param>
        /// <param name="vol"></param>
        /// <param name="indexOfCanvansForEvent"></param>
        /// <param name="i"></param>
#if OTHER_VERSION
        void JqbFenShiVolJiShan(string labelForTuXing, float vol, int indexOfCanvansForEvent, int i)
        {
            // Places volume bar i as a vertical line on canvas indexOfCanvansForEvent, from the
            // canvas bottom up by vol times the scale factor at index 1 of the label's scale
            // entry.
            try
            {
                // The bar sits at the middle of slot i: with slot width 4, bar 3 goes at x = 4 *
                // 3.5 = 14.
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].X2 = jqbFenShiDanYuanWidthDict[labelForTuXing] * (i + 0.5);
                // X1 equals X2, so the line is vertical.
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].X1 = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].X2;
                // Y2 is the canvas bottom; WPF canvas y grows downward, so a larger volume gives a
                // smaller Y1 and a taller bar.
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].Y2 = canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight;
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].Y1 = canvansList[labelForTuXing][indexOfCanvansForEvent].ActualHeight - vol * jqbFenShiDanYuanScaleYHeightDict[labelForTuXing][1];
                // Bars shorter than 2 units, including zero volume, are raised to 2 so every slot
                // shows a visible mark.
                if (Math.Abs(jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].Y2 - jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].Y1) < 2)
                {
                    // Setting Y1 above Y2 keeps the bar growing upward from the bottom.
                    jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].Y1 = jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].Y2 - 2;
                }
                // The label text reads the open and close from entry i of the shown history for
                // this label, so that list must have at least i + 1 entries.
                jqbZhiBiaoOrMoXingOfLinesDataDict[labelForTuXing][indexOfCanvansForEvent][0][i].lineValueString =
                    "开:" + jqbHistoryDateOfShowForFenShiDict[labelForTuXing][i].mfOpen + " "
                    + "收:" + jqbHistoryDateOfShowForFenShiDict[labelForTuXing][i].mfClose + " ";
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing label key or an index out of range, is logged and
                // the bar is left partly updated.
                ClassGlobalMethod.ExMessageToAllJsonFile(ex);
            }
        }
#endif

        /// <summary>
        /// 分时图经纪价格添加最后的线
        /// </summary>
        /// <param name="labelForTuXing"></param>
#if OTHER_VERSION
        void JqbFenShiPriceAddLastLine(string labelForTuXing)
        {
            try
            {
                // Pairs a new Line with the last item of the label's price data collection, so
                // that item must already be added.
                jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Add(new Line());
                jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last().DataContext =
                    jqbLinesDateForFenShiPriceDictOfObsCol[labelForTuXing].Last();
                // Bindings resolve against the DataContext set above, so later changes to that
                // item's coordinates or brush move the line.
                BindingOperations.SetBinding(jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last(), Line.X1Property, new Binding("X1"));
                BindingOperations.SetBinding(jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last(), Line.Y1Property, new Binding("Y1"));
                BindingOperations.SetBinding(jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last(), Line.X2Property, new Binding("X2"));
                BindingOperations.SetBinding(jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last(), Line.Y2Property, new Binding("Y2"));
                BindingOperations.SetBinding(jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last(), Line.StrokeProperty, new Binding("StrokeBrushForXianTiao"));
                jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last().StrokeThickness = 1;

                // Price lines always go onto the first canvas for the label.
                canvansList[labelForTuXing].First().Children.Add(jqbLinesTuXingForFenShiPriceDictOfList[labelForTuXing].Last());
            }
            catch (Exception ex)
            {
                ClassGlobalMethod.ExMessageToAllJsonFile(ex);
            }
        }
#endif
    }
}
