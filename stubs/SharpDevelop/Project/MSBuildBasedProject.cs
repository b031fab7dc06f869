// Plain stand-in for the SharpDevelop 4 host: a project file listed in the solution. The stand-in keeps no project model in memory, so there is
// nothing for Save to write: the file on disk is the project.
namespace ICSharpCode.SharpDevelop.Project
{
    public class MSBuildBasedProject : IProject
    {
        public MSBuildBasedProject(Solution parentSolution, string name, string fileName)
        {
            ParentSolution = parentSolution;
            Name = name;
            FileName = fileName;
        }

        public string Name { get; private set; }
        public string FileName { get; private set; }
        public Solution ParentSolution { get; private set; }

        public string Directory
        {
            get { return System.IO.Path.GetDirectoryName(FileName); }
        }

        public void Save()
        {
        }
    }
}
