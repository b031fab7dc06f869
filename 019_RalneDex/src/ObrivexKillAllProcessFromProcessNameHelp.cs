using System.Diagnostics;

namespace RalneDex
{
    /// <summary>
    /// 结束所有同名进程
    /// </summary>
    public class ObrivexKillAllProcessFromProcessNameHelp
    {
        public static void KillProcessFromName(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                process.Kill();
            }
        }
    }
}
