// Stand-in for Visifire.Charts.Axis (WPFVisifire.Charts, not served): keeps the range, the interval and
// the label settings of a chart axis. Minimum/AxisMinimum and Maximum/AxisMaximum name one range.
using System.Windows;

namespace Visifire.Charts
{
    public class Axis : DependencyObject
    {
        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register("Minimum", typeof(object), typeof(Axis));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register("Maximum", typeof(object), typeof(Axis));

        public object Minimum
        {
            get { return GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public object Maximum
        {
            get { return GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public object AxisMinimum
        {
            get { return Minimum; }
            set { Minimum = value; }
        }

        public object AxisMaximum
        {
            get { return Maximum; }
            set { Maximum = value; }
        }

        public double Interval { get; set; }

        public AxisLabels AxisLabels { get; set; } = new AxisLabels();
    }
}
