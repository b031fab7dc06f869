// Plain stand-in for the SharpDevelop 4 host: a folder node of a project in the project browser; the stand-in has no tree to rebuild.
namespace ICSharpCode.SharpDevelop.Project
{
    public class DirectoryNode
    {
        public DirectoryNode(IProject project)
        {
            Project = project;
        }

        public IProject Project { get; private set; }

        public void RecreateSubNodes()
        {
        }
    }
}
