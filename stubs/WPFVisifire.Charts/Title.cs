// Stand-in for Visifire.Charts.Title (WPFVisifire.Charts, not served): keeps the text of a chart title.
using System.Windows;

namespace Visifire.Charts
{
    public class Title : DependencyObject
    {
        public string Text { get; set; }
    }
}
