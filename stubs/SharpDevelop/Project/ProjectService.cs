// Plain stand-in for the SharpDevelop 4 host: opens a solution and shows it in the project browser.
namespace ICSharpCode.SharpDevelop.Project
{
    public static class ProjectService
    {
        public static Solution OpenSolution { get; private set; }

        public static void LoadSolutionOrProject(string fileName)
        {
            OpenSolution = new Solution(fileName);
            FileService.RecentOpen.RecentProject.Insert(0, fileName);
            ProjectBrowserPad.Instance.ProjectBrowserControl.RefreshView();
        }
    }
}
