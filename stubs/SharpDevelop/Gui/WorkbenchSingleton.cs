// Plain stand-in for the SharpDevelop 4 host: access to the one workbench and its main window.
using System.Windows.Forms;

namespace ICSharpCode.SharpDevelop.Gui
{
    public static class WorkbenchSingleton
    {
        private static readonly DefaultWorkbench workbench = new DefaultWorkbench();

        public static DefaultWorkbench Workbench
        {
            get { return workbench; }
        }

        public static IWin32Window MainWin32Window { get; set; }
    }
}
