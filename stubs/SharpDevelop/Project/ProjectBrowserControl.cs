// Plain stand-in for the SharpDevelop 4 host: the project browser's tree, reduced to its selection; after a refresh the first project of
// the open solution is selected.
namespace ICSharpCode.SharpDevelop.Project
{
    public class ProjectBrowserControl
    {
        public DirectoryNode SelectedDirectoryNode { get; set; }

        public void RefreshView()
        {
            Solution solution = ProjectService.OpenSolution;
            SelectedDirectoryNode = solution == null || solution.Projects.Count == 0 ? null : new ProjectNode(solution.Projects[0]);
        }
    }
}
