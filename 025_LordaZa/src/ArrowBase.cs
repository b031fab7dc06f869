using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;

namespace LordaZa
{
    /// <summary>
    /// Base of the chart's arrow marks: the size parameters that Arrow sets before each drawing and the outline they
    /// give, a shaft of RearWidthParam (TailWidthParam for the tail, times TailScaleParam) ending in a head of
    /// HeadHeightParam, ArrowLengthParam long in all and ArrowWidthParam wide at the head, times ScaleParam, centred
    /// on (ArrowCenterOffsetX, ArrowCenterOffsetY) and pointing to the right.
    /// </summary>
    public abstract class ArrowBase : Shape
    {
        public ArrowType Arrow_Type { get; set; }
        public double ArrowLengthParam { get; set; }
        public double ArrowWidthParam { get; set; }
        public double ScaleParam { get; set; }
        public double HeadHeightParam { get; set; }
        public double RearWidthParam { get; set; }
        public double TailWidthParam { get; set; }
        public double TailScaleParam { get; set; }
        public double ArrowCenterOffsetX { get; set; }
        public double ArrowCenterOffsetY { get; set; }

        protected void InternalDrawArrowGeometry(StreamGeometryContext context)
        {
            double scale = ScaleParam == 0 ? 1d : ScaleParam;
            double half = ArrowLengthParam * scale / 2;
            double head = HeadHeightParam * scale;
            double headHalf = Math.Max(ArrowWidthParam * scale, RearWidthParam * scale) / 2;
            double rearHalf = RearWidthParam * scale / 2;
            double tailHalf = (TailWidthParam > 0 ? TailWidthParam : RearWidthParam) * (TailScaleParam > 0 ? TailScaleParam : 1d) * scale / 2;
            double x = ArrowCenterOffsetX, y = ArrowCenterOffsetY;

            context.BeginFigure(new Point(x + half, y), true, true);
            context.LineTo(new Point(x + half - head, y - headHalf), true, false);
            context.LineTo(new Point(x + half - head, y - rearHalf), true, false);
            context.LineTo(new Point(x - half, y - tailHalf), true, false);
            context.LineTo(new Point(x - half, y + tailHalf), true, false);
            context.LineTo(new Point(x + half - head, y + rearHalf), true, false);
            context.LineTo(new Point(x + half - head, y + headHalf), true, false);
        }
    }
}
