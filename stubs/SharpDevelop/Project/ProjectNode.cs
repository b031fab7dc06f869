// Plain stand-in for the SharpDevelop 4 host: the node of a project in the project browser.
namespace ICSharpCode.SharpDevelop.Project
{
    public class ProjectNode : DirectoryNode
    {
        public ProjectNode(IProject project) : base(project)
        {
        }

        public Solution Solution
        {
            get { return Project.ParentSolution; }
        }
    }
}
