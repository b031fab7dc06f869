// Plain stand-in for the SharpDevelop 4 host: the workbench window that holds a view.
namespace ICSharpCode.SharpDevelop.Gui
{
    public interface IWorkbenchWindow
    {
        void SelectWindow();
        bool CloseWindow(bool force);
    }
}
