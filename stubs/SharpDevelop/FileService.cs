// Plain stand-in for the SharpDevelop 4 host: opens files as views in the workbench.
using ICSharpCode.SharpDevelop.Gui;

namespace ICSharpCode.SharpDevelop
{
    public static class FileService
    {
        private static readonly RecentOpen recentOpen = new RecentOpen();

        public static RecentOpen RecentOpen
        {
            get { return recentOpen; }
        }

        public static IViewContent OpenFile(string fileName, bool switchToOpenedView)
        {
            FileViewContent content = new FileViewContent(fileName);
            WorkbenchSingleton.Workbench.ShowView(content);
            recentOpen.RecentFile.Insert(0, fileName);
            return content;
        }
    }
}
