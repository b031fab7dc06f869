// Plain stand-in for the SharpDevelop 4 host: the project browser pad; CurrentProject is the project of the selected node, null when none.
namespace ICSharpCode.SharpDevelop.Project
{
    public class ProjectBrowserPad
    {
        private static readonly ProjectBrowserPad instance = new ProjectBrowserPad();

        public static ProjectBrowserPad Instance
        {
            get { return instance; }
        }

        public ProjectBrowserPad()
        {
            ProjectBrowserControl = new ProjectBrowserControl();
        }

        public ProjectBrowserControl ProjectBrowserControl { get; private set; }

        public ProjectNode CurrentProject
        {
            get
            {
                DirectoryNode node = ProjectBrowserControl.SelectedDirectoryNode;
                return node == null ? null : new ProjectNode(node.Project);
            }
        }

        public void BringToFront()
        {
        }
    }
}
