// Stand-in for AvalonDock.DocumentPane (AvalonDock 1.x, not served): the tab strip that holds the documents.
using System.Windows.Controls;

namespace AvalonDock
{
    public class DocumentPane : TabControl
    {
    }
}
