// Plain stand-in for the SharpDevelop 4 host: the New Solution command; the host's New Project dialog is not part of this stand-in.
using ICSharpCode.Core;

namespace ICSharpCode.SharpDevelop.Project.Commands
{
    public class CreateNewSolution : AbstractMenuCommand
    {
        public override void Run()
        {
        }
    }
}
