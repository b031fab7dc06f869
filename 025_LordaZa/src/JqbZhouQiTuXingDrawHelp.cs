// The period chart's drawing help that Window1.CandleChartDraw's candle draw (JqbCreateZhuTuLazhuXian) calls.
// Written from its caller: the candles are drawn grouped by colour without the newest one, which is
// added here bound to its entries of the chart's line data, so the quote batch's patch (Window1.RelayPushChartUpdate,
// through Window1.StreamGeometryDrawing's JqbHistoryDateOfShowToJqbRectsDateDictofObserMethod) moves it.
using System.Linq;
using System.Windows.Shapes;
using ObservableClass;

namespace LordaZa
{
    internal static class JqbZhouQiTuXingDrawHelp
    {
        /// <summary>The newest candle's body and high-low line on the chart's main canvas.</summary>
        internal static void JqbAddTheFirstDotOfZhouQi(Window1 window, string labelForTuXing)
        {
            if (window.jqbRectsDateDictOfObservableCollection[labelForTuXing].Count == 0)
            {
                return;
            }
            double strokeThinknessForRec = 2;
            double strokeThinknesForHighLow = 1;
            window.JqbKXianDanYuanWidthShowJianGeJiS(labelForTuXing, ref strokeThinknessForRec, ref strokeThinknesForHighLow);
            Line rect = JqbBoundLine(window.jqbRectsDateDictOfObservableCollection[labelForTuXing].Last(), strokeThinknessForRec);
            Line highLow = JqbBoundLine(window.jqbLinesDateDictOfObservableCollectionForKHightLow[labelForTuXing].Last(), strokeThinknesForHighLow);
            window.jqbRectsTuXinForZhouQiDictOfList[labelForTuXing].Add(rect);
            window.jqbLinesTuXinForZhouQiDictOfListForKHightLow[labelForTuXing].Add(highLow);
            window.canvansList[labelForTuXing][0].Children.Add(rect);
            window.canvansList[labelForTuXing][0].Children.Add(highLow);
        }

        private static Line JqbBoundLine(ObrivexLinesDataClass data, double strokeThinkness)
        {
            Line line = new Line { DataContext = data, StrokeThickness = strokeThinkness };
            line.SetBinding(Line.X1Property, nameof(ObrivexLinesDataClass.X1));
            line.SetBinding(Line.Y1Property, nameof(ObrivexLinesDataClass.Y1));
            line.SetBinding(Line.X2Property, nameof(ObrivexLinesDataClass.X2));
            line.SetBinding(Line.Y2Property, nameof(ObrivexLinesDataClass.Y2));
            line.SetBinding(Shape.StrokeProperty, nameof(ObrivexLinesDataClass.ColourValue));
            return line;
        }
    }
}
