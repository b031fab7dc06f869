// Plain stand-in for the SharpDevelop 4 host: the view of one open file, and the window that holds it.
namespace ICSharpCode.SharpDevelop.Gui
{
    public class FileViewContent : IViewContent, IWorkbenchWindow
    {
        public FileViewContent(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; private set; }

        public IWorkbenchWindow WorkbenchWindow
        {
            get { return this; }
        }

        public void SelectWindow()
        {
            WorkbenchSingleton.Workbench.ActiveViewContent = this;
        }

        public bool CloseWindow(bool force)
        {
            return WorkbenchSingleton.Workbench.ViewContentCollection.Remove(this);
        }
    }
}
