using System.Linq;
using System.Windows;
using Visifire.Charts;

namespace RalneDex
{
    /// <summary>
    /// 图表主题: 窗口中所有图表采用主题选择框中的主题
    /// </summary>
    public class ObrivexSetChartTheme
    {
        public static void SetChartTheme(MainWindow window)
        {
            string theme = window.comboBoxForTheme.Text;
            if (string.IsNullOrEmpty(theme))
            {
                return;
            }
            foreach (Chart chart in LogicalChildren(window).OfType<Chart>())
            {
                chart.Theme = theme;
            }
        }

        static System.Collections.Generic.IEnumerable<object> LogicalChildren(object parent)
        {
            var dependencyObject = parent as DependencyObject;
            if (dependencyObject == null)
            {
                yield break;
            }
            foreach (object child in LogicalTreeHelper.GetChildren(dependencyObject))
            {
                yield return child;
                foreach (object grandChild in LogicalChildren(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
