// Stand-in for Visifire.Charts.DataPoint (WPFVisifire.Charts, not served): keeps the values, the X label,
// the name and the tooltip of one chart point.
using System.Windows;

namespace Visifire.Charts
{
    public class DataPoint : DependencyObject
    {
        public object XValue { get; set; }

        public double YValue { get; set; }

        public double[] YValues { get; set; }

        public string AxisXLabel { get; set; }

        public string Name { get; set; }

        public string ToolTipText { get; set; }
    }
}
