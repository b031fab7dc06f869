// Plain stand-in for the SharpDevelop 4 host: a solution, read from the Project lines of its .sln file.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace ICSharpCode.SharpDevelop.Project
{
    public class Solution
    {
        private static readonly Regex projectLine = new Regex("^Project\\(\"[^\"]*\"\\)\\s*=\\s*\"([^\"]*)\",\\s*\"([^\"]*)\"");

        public Solution(string fileName)
        {
            FileName = fileName;
            Projects = new List<IProject>();
            foreach (string line in File.ReadAllLines(fileName))
            {
                Match match = projectLine.Match(line);
                if (match.Success && match.Groups[2].Value.EndsWith("proj"))
                {
                    string path = Path.Combine(Path.GetDirectoryName(fileName), match.Groups[2].Value);
                    Projects.Add(new MSBuildBasedProject(this, match.Groups[1].Value, path));
                }
            }
        }

        public string FileName { get; private set; }
        public List<IProject> Projects { get; private set; }
    }
}
