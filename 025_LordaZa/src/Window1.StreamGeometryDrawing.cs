/*
 * Draws line segments onto canvases stored in canvansList, which is keyed by chart label and
 * canvas index. It also computes the screen coordinates of one candle's body and wick. The three
 * drawing methods share one pattern: build a Path with the given brush and thickness, fill a
 * StreamGeometry through its context, freeze it, and add the Path to the chosen canvas. They
 * differ in which entries they skip and in whether each entry becomes its own figure or all of
 * them join into one connected line. The fourth method writes entry i of the rect and high-low
 * collections from the history bar data. Each method logs and swallows any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Threading;
using System.Windows.Controls.Primitives;
using System.ServiceModel;

using System.Resources;
using System.IO;
using System.IO.Packaging;
using System.Windows.Markup;


using System.Timers;


using System.Runtime.Serialization.Formatters.Binary;
using System.Web;

using ZendeVo;
using SolbeTix;
using SelvoLin;
using GalleRix;
using GalleRix;
using jrm = System.Threading.ReaderWriterLock;
using sb = System.ServiceModel.Description;
using LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost;
using ObservableClass;
using RenveNix;
using AvalonDock;
using System.ServiceModel.Security;
using System.Net.Security;
using System.Windows.Media.TextFormatting;
using LordaZa.IbLoginSer4;
using LordaZa.Service3ForZhuanFaSbujectClient;
using LordaZa.Service3ForQiHuo;
using MyLovePingZhongClass;

namespace LordaZa
{
    public partial class Window1 : CustomWindow,
        LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
        LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
        LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback,
        LordaZa.IbLoginSer4.IMySubscriptionServiceCallback
    {


        //绘制增加流处理-JAPAN STREAM GEOMETRY
        private void JqbDrawStreamGeo(string labelForTuXing, int indexOfCanvasList,
            List<ObrivexLinesDataClass> jqbLinesDataList,
            Brush brush, double strokeThinkness)
        {
            // If anything throws, such as a missing label key or an out-of-range canvas index, the
            // error is only logged and no Path reaches the canvas.
            try
            {
                var pp = new System.Windows.Shapes.Path();
                pp.Stroke = brush;
                pp.StrokeThickness = strokeThinkness;
                var streamGeometry = new StreamGeometry();
                // Each figure is a single two-point line, so it encloses no area and only the
                // stroke is visible.
                streamGeometry.FillRule = FillRule.EvenOdd;

                StreamGeometryContext streamGeometryContext =
                    streamGeometry.Open() as StreamGeometryContext;

                // Disposing the context closes it and commits the figures, so Freeze and the Data
                // assignment must come after this block.
                using (StreamGeometryContext ctx = streamGeometryContext)
                {
                    // Every entry becomes a separate figure from (X1,Y1) to (X2,Y2), giving
                    // disjoint segments. An empty list still adds an empty Path.
                    for (int i = 0; i < jqbLinesDataList.Count; i++)
                    {
                        ctx.BeginFigure(new Point(jqbLinesDataList[i].X1, jqbLinesDataList[i].Y1), true /* is filled */,
                            false /* is closed */);
                        ctx.LineTo(new Point(jqbLinesDataList[i].X2,
                            jqbLinesDataList[i].Y2),
                            true /* is stroked */, false /* is smooth join */);
                    }
                }


                // Freezing is allowed only once the context is closed. A frozen geometry is
                // immutable and skips change notification.
                streamGeometry.Freeze();

                pp.Data = streamGeometry;

                canvansList[labelForTuXing][indexOfCanvasList].Children.Add(pp);
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }

        }



        private void JqbDrawStreamGeoColumn(string labelForTuXing, int indexOfCanvasList,
        ObservableClass.ObrivexLinesDataObservableCollection jqbLinesDataObsCollection,
            Brush brush, double strokeThinkness)
        {
            try
            {
                var pp = new System.Windows.Shapes.Path();
                pp.Stroke = brush;
                pp.StrokeThickness = strokeThinkness;
                var streamGeometry = new StreamGeometry();
                streamGeometry.FillRule = FillRule.EvenOdd;

                StreamGeometryContext streamGeometryContext =
                    streamGeometry.Open() as StreamGeometryContext;

                using (StreamGeometryContext ctx = streamGeometryContext)
                {
                    // The bound is Count - 1, so the final entry is never drawn, and a collection
                    // with zero or one entries draws nothing.
                    for (int i = 0; i < jqbLinesDataObsCollection.Count - 1; i++)
                    {
                        // An entry with either Y at or below 0.0001 is skipped. For example, Y1 =
                        // 0 and Y2 = 50 draws nothing for that entry.
                        if (jqbLinesDataObsCollection[i].Y1 <= 0.0001f
                            || jqbLinesDataObsCollection[i].Y2 <= 0.0001f)
                        {
                            continue;
                        }
                        ctx.BeginFigure(new Point(jqbLinesDataObsCollection[i].X1,
                            jqbLinesDataObsCollection[i].Y1), true /* is filled */, false /* is closed */);
                        ctx.LineTo(new Point(jqbLinesDataObsCollection[i].X2, jqbLinesDataObsCollection[i].Y2),
                            true /* is stroked */, false /* is smooth join */);
                    }
                }


                streamGeometry.Freeze();

                pp.Data = streamGeometry;



                canvansList[labelForTuXing][indexOfCanvasList].Children.Add(pp);

            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }

        }

        private void JqbDrawStreamGeoLineLianXu(string labelForTuXing, int indexOfCanvasList,
        ObservableClass.ObrivexLinesDataObservableCollection jqbLinesDataObsCollection,
            Brush brush, double strokeThinkness)
        {
            try
            {
                var pp = new System.Windows.Shapes.Path();
                pp.Stroke = brush;
                pp.StrokeThickness = strokeThinkness;
                var streamGeometry = new StreamGeometry();
                streamGeometry.FillRule = FillRule.EvenOdd;

                StreamGeometryContext streamGeometryContext =
                    streamGeometry.Open() as StreamGeometryContext;

                using (StreamGeometryContext ctx = streamGeometryContext)
                {
                    // LineTo needs an open figure, so this flag records whether BeginFigure has
                    // run. Only one figure is ever begun.
                    bool figureStarted = false;
                    if (jqbLinesDataObsCollection.Count > 0)
                    {
                        // Entry 0 only sets the starting point at its (X1,Y1), and only when its
                        // Y2 is positive. Its own end point is not drawn. With entry 0 as
                        // (0,10)-(5,12) and entry 1 as (5,12)-(10,14), the line runs from (0,10)
                        // to (10,14).
                        if (jqbLinesDataObsCollection[0].Y2 > 0.0001f)
                        {
                            ctx.BeginFigure(new Point(jqbLinesDataObsCollection[0].X1,
                                jqbLinesDataObsCollection[0].Y1), true /* is filled */, false /* is closed */);
                            figureStarted = true;
                        }
                        // This covers entries 1 to Count - 2. A skipped entry does not break the
                        // line: the next valid LineTo joins straight across the gap from the last
                        // point.
                        for (int i = 1; i < jqbLinesDataObsCollection.Count - 1; i++)
                        {
                            if (jqbLinesDataObsCollection[i].Y1 <= 0.0001f
                                || jqbLinesDataObsCollection[i].Y2 <= 0.0001f)
                            {
                                continue;
                            }
                            // When entry 0 did not start the figure, the first valid entry starts
                            // it at its own (X1,Y1), so that entry's segment is drawn in full.
                            if (!figureStarted)
                            {
                                ctx.BeginFigure(new Point(jqbLinesDataObsCollection[i].X1,
                                    jqbLinesDataObsCollection[i].Y1), true /* is filled */, false /* is closed */);
                                figureStarted = true;
                            }
                            ctx.LineTo(new Point(jqbLinesDataObsCollection[i].X2, jqbLinesDataObsCollection[i].Y2),
                                true /* is stroked */, false /* is smooth join */);
                        }
                    }
                }


                streamGeometry.Freeze();

                pp.Data = streamGeometry;

                canvansList[labelForTuXing][indexOfCanvasList].Children.Add(pp);

            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }

        }

        private void JqbHistoryDateOfShowToJqbRectsDateDictofObserMethod(string labelForTuXing, int i)
        {
            try
            {
                // X is the centre of slot i, so a width of 8 and i = 3 give 28. X2 equals X1,
                // which makes the body a vertical run from the open Y to the close Y.
                jqbRectsDateDictOfObservableCollection[labelForTuXing][i].X1 =
                    kDanYuanWidthDict[labelForTuXing] * (i + 0.5);
                jqbRectsDateDictOfObservableCollection[labelForTuXing][i].X2 =
                    jqbRectsDateDictOfObservableCollection[labelForTuXing][i].X1;
                // The open price maps to Y1 and the close price to Y2, both through
                // jqbGetCanvansYZuoBiaoFromPriceForZhouQi with a final argument of 0.
                jqbRectsDateDictOfObservableCollection[labelForTuXing][i].Y1 =
                    jqbGetCanvansYZuoBiaoFromPriceForZhouQi(labelForTuXing, jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfOpen, 0);
                jqbRectsDateDictOfObservableCollection[labelForTuXing][i].Y2 =
                    jqbGetCanvansYZuoBiaoFromPriceForZhouQi(labelForTuXing, jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfClose, 0);

                // This forces a minimum body height of 2. If Y1 = 100 and Y2 = 101, Y2 becomes
                // 102, and Y2 = 99 also becomes 102.
                if (Math.Abs(jqbRectsDateDictOfObservableCollection[labelForTuXing][i].Y2 -
                             jqbRectsDateDictOfObservableCollection[labelForTuXing][i].Y1) < 2)
                {
                    jqbRectsDateDictOfObservableCollection[labelForTuXing][i].Y2 =
                        jqbRectsDateDictOfObservableCollection[labelForTuXing][i].Y1 + 2;
                }

                // The body colour is chosen by ConvertBrushes from the open and close values.
                jqbRectsDateDictOfObservableCollection[labelForTuXing][i].ColourValue =
                    ConvertBrushes.GetFillBrushesForPanKouTextBlock(jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfOpen,
                        jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfClose);

                // The wick shares the body's centre X.
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][i].X1 =
                    jqbRectsDateDictOfObservableCollection[labelForTuXing][i].X1;
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][i].X2 =
                    jqbRectsDateDictOfObservableCollection[labelForTuXing][i].X1;

                // The wick Y is computed inline as half the canvas height minus (price -
                // reference) * scale. Reference is element [2] of the first list stored for this
                // label, and scale is kDanYuanScanleYHeightDict[label][0]. With a height of 400,
                // low 98, reference 100 and scale 5, Y1 = 200 + 10 = 210, so prices above the
                // reference sit higher on the canvas.
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][i].Y1 =
                    canvansList[labelForTuXing][0].ActualHeight / 2.0 -
                    (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfLow -
                         kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing].First()[2])
                    * kDanYuanScanleYHeightDict[labelForTuXing][0];
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][i].Y2 =
                    canvansList[labelForTuXing][0].ActualHeight / 2.0 -
                    (jqbHistoryDateOfShowForRectsDateDict[labelForTuXing][i].mfHigh -
                         kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing].First()[2])
                    * kDanYuanScanleYHeightDict[labelForTuXing][0];

                // The wick takes the body's colour, so it must be set after ColourValue above.
                jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing][i].ColourValue =
                    jqbRectsDateDictOfObservableCollection[labelForTuXing][i].ColourValue;
            }
            catch (Exception ex)
            {
                // Fields assigned before a failure keep their new values, so entry i can be left
                // partly updated.
                LogHelp.LogError(ex.ToString());
            }
        }
    }
}
