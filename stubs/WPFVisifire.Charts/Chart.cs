// Stand-in for Visifire.Charts.Chart (WPFVisifire.Charts, not served): a control that holds its axes,
// series, titles, theme and animation flag and draws nothing.
using System.Collections.ObjectModel;
using System.Windows.Controls;

namespace Visifire.Charts
{
    public class Chart : Control
    {
        public Collection<Axis> AxesX { get; } = new Collection<Axis>();

        public Collection<Axis> AxesY { get; } = new Collection<Axis>();

        public Collection<DataSeries> Series { get; } = new Collection<DataSeries>();

        public Collection<Title> Titles { get; } = new Collection<Title>();

        public string Theme { get; set; }

        public bool AnimationEnabled { get; set; } = true;
    }
}
