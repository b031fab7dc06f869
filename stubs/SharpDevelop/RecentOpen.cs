// Plain stand-in for the SharpDevelop 4 host: the lists of recently opened files and projects.
using System.Collections.Generic;

namespace ICSharpCode.SharpDevelop
{
    public class RecentOpen
    {
        public RecentOpen()
        {
            RecentFile = new List<string>();
            RecentProject = new List<string>();
        }

        public IList<string> RecentFile { get; private set; }
        public IList<string> RecentProject { get; private set; }
    }
}
