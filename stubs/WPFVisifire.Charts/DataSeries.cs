// Stand-in for Visifire.Charts.DataSeries (WPFVisifire.Charts, not served): keeps the points of a series
// and how it is drawn.
using System.Collections.ObjectModel;
using System.Windows;

namespace Visifire.Charts
{
    public class DataSeries : DependencyObject
    {
        public Collection<DataPoint> DataPoints { get; } = new Collection<DataPoint>();

        public RenderAs RenderAs { get; set; }
    }
}
