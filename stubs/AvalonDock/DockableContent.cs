// Stand-in for AvalonDock.DockableContent (AvalonDock 1.x, not served): a tool tab of a DockablePane.
namespace AvalonDock
{
    public class DockableContent : ManagedContent
    {
    }
}
