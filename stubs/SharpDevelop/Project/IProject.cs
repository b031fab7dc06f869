// Plain stand-in for the SharpDevelop 4 host: a project of the open solution.
namespace ICSharpCode.SharpDevelop.Project
{
    public interface IProject
    {
        string Name { get; }
        string FileName { get; }
        string Directory { get; }
        Solution ParentSolution { get; }
        void Save();
    }
}
