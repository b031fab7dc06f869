// Plain stand-in for the SharpDevelop 4 host: a view (an open file) in the workbench.
namespace ICSharpCode.SharpDevelop.Gui
{
    public interface IViewContent
    {
        IWorkbenchWindow WorkbenchWindow { get; }
    }
}
