// Stand-in for AvalonDock.ResizingPanel (AvalonDock 1.x, not served): lays its panes out in a row or a
// column; a pane with ResizeWidth (in a row) or ResizeHeight (in a column) gets that length, the others
// share the rest.
using System;
using System.Windows;
using System.Windows.Controls;

namespace AvalonDock
{
    public class ResizingPanel : Panel
    {
        public static readonly DependencyProperty OrientationProperty = StackPanel.OrientationProperty.AddOwner(
            typeof(ResizingPanel), new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty ResizeWidthProperty = DependencyProperty.RegisterAttached(
            "ResizeWidth", typeof(double), typeof(ResizingPanel), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        public static readonly DependencyProperty ResizeHeightProperty = DependencyProperty.RegisterAttached(
            "ResizeHeight", typeof(double), typeof(ResizingPanel), new FrameworkPropertyMetadata(double.NaN, FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        public Orientation Orientation
        {
            get { return (Orientation)GetValue(OrientationProperty); }
            set { SetValue(OrientationProperty, value); }
        }

        public static double GetResizeWidth(UIElement element)
        {
            return (double)element.GetValue(ResizeWidthProperty);
        }

        public static void SetResizeWidth(UIElement element, double value)
        {
            element.SetValue(ResizeWidthProperty, value);
        }

        public static double GetResizeHeight(UIElement element)
        {
            return (double)element.GetValue(ResizeHeightProperty);
        }

        public static void SetResizeHeight(UIElement element, double value)
        {
            element.SetValue(ResizeHeightProperty, value);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            bool row = Orientation == Orientation.Horizontal;
            double[] lengths = Lengths(row ? availableSize.Width : availableSize.Height);
            Size desired = new Size();
            for (int i = 0; i < lengths.Length; i++)
            {
                UIElement child = InternalChildren[i];
                child.Measure(row ? new Size(lengths[i], availableSize.Height) : new Size(availableSize.Width, lengths[i]));
                desired = row
                    ? new Size(desired.Width + child.DesiredSize.Width, Math.Max(desired.Height, child.DesiredSize.Height))
                    : new Size(Math.Max(desired.Width, child.DesiredSize.Width), desired.Height + child.DesiredSize.Height);
            }
            return new Size(double.IsInfinity(availableSize.Width) ? desired.Width : availableSize.Width,
                double.IsInfinity(availableSize.Height) ? desired.Height : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            bool row = Orientation == Orientation.Horizontal;
            double[] lengths = Lengths(row ? finalSize.Width : finalSize.Height);
            double offset = 0;
            for (int i = 0; i < lengths.Length; i++)
            {
                InternalChildren[i].Arrange(row
                    ? new Rect(offset, 0, lengths[i], finalSize.Height)
                    : new Rect(0, offset, finalSize.Width, lengths[i]));
                offset += lengths[i];
            }
            return finalSize;
        }

        private double[] Lengths(double total)
        {
            DependencyProperty length = Orientation == Orientation.Horizontal ? ResizeWidthProperty : ResizeHeightProperty;
            double[] lengths = new double[InternalChildren.Count];
            double rest = total;
            int shared = 0;
            for (int i = 0; i < lengths.Length; i++)
            {
                lengths[i] = (double)InternalChildren[i].GetValue(length);
                if (double.IsNaN(lengths[i]))
                    shared++;
                else
                    rest -= lengths[i];
            }
            for (int i = 0; i < lengths.Length; i++)
                if (double.IsNaN(lengths[i]))
                    lengths[i] = Math.Max(0, rest) / shared;
            return lengths;
        }
    }
}
