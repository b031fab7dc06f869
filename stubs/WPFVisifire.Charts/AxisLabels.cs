// Stand-in for Visifire.Charts.AxisLabels (WPFVisifire.Charts, not served): keeps the label interval of
// an axis.
using System.Windows;

namespace Visifire.Charts
{
    public class AxisLabels : DependencyObject
    {
        public double Interval { get; set; }
    }
}
