// Stand-in for AvalonDock.DockablePane (AvalonDock 1.x, not served): the tab strip that holds the dockable
// contents.
using System.Windows.Controls;

namespace AvalonDock
{
    public class DockablePane : TabControl
    {
    }
}
