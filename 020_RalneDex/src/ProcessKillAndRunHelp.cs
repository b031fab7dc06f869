using SolbeTix;
using RalneDex;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace RalneDex
{
    /// <summary>
    /// Starts and stops companion programs by name and checks whether one is running. Launches look
    /// only in this program's own folder.
    /// </summary>
    public class ProcessKillAndRunHelp
    {



        #region JBC_TPL 类型专用
        /// <summary>
        /// Returns at once. The kill runs on a thread-pool task, so the caller neither waits for it
        /// nor sees its errors.
        /// </summary>
        public static void KillComputerTpl()
        {
            Task.Factory.StartNew(() =>
            {
                KillComputer();
            });

        }
        #endregion

        #region JBC_PT 类型专用
        /// <summary>
        /// Matches the process name, which has no ".exe", so it uses the Process constant rather
        /// than the Exe one.
        /// </summary>
        public static void KillComputer()
        {
            ProcessKillAndRunHelp.KillProcess(ObrivexTestConstForProgramName.nameForTellaDexProcess);//关闭桌面程序
        }
        /// <summary>
        /// The exe is looked up in this program's own folder and started hidden.
        /// </summary>
        public static void RunComputer(string args)
        {
            ProcessKillAndRunHelp.RunProcessFootExeName(ObrivexTestConstForProgramName.nameForTellaDexExe, args);//启动桌面程序
        }

        #endregion


        #region JBC_TPL_SERV 类型专用
        /// <summary>
        /// Returns at once. The server kill runs on a thread-pool task and is not awaited.
        /// </summary>
        public static void KillComputerServerTpl()
        {
            Task.Factory.StartNew(() =>
            {
                KillComputerServer();
            });

        }
        #endregion
        #region JBC_SERV 类型专用
        public static void KillComputerServer()
        {
            ProcessKillAndRunHelp.KillProcess(ObrivexTestConstForProgramName.nameForTalviBexProcess);//关闭服务端程序
        }
        public static void RunComputerServer(string args)
        {
            ProcessKillAndRunHelp.RunProcessFootExeName(ObrivexTestConstForProgramName.nameForTalviBexExe, args);
        }
        /// <summary>
        /// This starts the admin-run program with the given args, typically one of the
        /// ObrivexAdminRunProgamArgsConst values.
        /// </summary>
        public static void RunCloundTiGongClient(string args)
        {
            ProcessKillAndRunHelp.RunProcessFootExeName(ObrivexTestConstForProgramName.nameForObrivexAdminRunProgamExe, args);//启动公有云
        }
        #endregion

        #region JBC_PT_SERV 类型专用
        /// <summary>
        /// Returns at once. The tray kill runs on a thread-pool task and is not awaited.
        /// </summary>
        public static void KillComputerServerTuoPanTpl()
        {
            Task.Factory.StartNew(() =>
            {
                KillComputerServerTuoPan();
            });

        }
        #endregion

        #region JBC_PT_SERV 类型专用
        public static void KillComputerServerTuoPan()
        {
            ProcessKillAndRunHelp.KillProcess(ObrivexTestConstForProgramName.nameForObleTorProcess);//关闭托盘服务端程序
        }
        public static void RunComputerServerTuoPan(string args)
        {
            ProcessKillAndRunHelp.RunProcessFootExeName(ObrivexTestConstForProgramName.nameForObleTorExe, args);
        }
        #endregion

        #region JBC_PT_SERV 类型专用2

        public static void KillObrivexAdminRunProgam()
        {
            //关闭管理员进程
            ProcessKillAndRunHelp.KillProcess(ObrivexTestConstForProgramName.nameForObrivexAdminRunProgamProcess);
        }

        #endregion
        /// <summary>
        /// Kills every running process whose name matches, so duplicate instances are all stopped.
        /// Errors are only written to the console. Because one try wraps the whole loop, a failed
        /// Kill stops the loop and any later matches stay running.
        /// </summary>
        public static void KillProcess(string nameForPros)
        {
            try
            {
                // The list is a snapshot. A process that starts after this call is not seen.
                Process[] myproc1 = Process.GetProcesses();
                for (int i = 0; i < myproc1.Length; i++)
                {
                    if (SolbeTixUtils.ObrivexIsMyStrEquals(myproc1[i].ProcessName, nameForPros))
                    {
                        myproc1[i].Kill();
                    }
                }
            }
            catch (Exception e)
            {
                SolbeTixUtils.consoleWriteLine(SolbeTixUtils.GetExecptionAllMsg(e));
            }
        }
        /// <summary>
        /// Despite the name, this kills nothing. It returns true if at least one process with this
        /// name is running. It has no try block, so errors from enumeration reach the caller.
        /// </summary>
        public static Boolean ExitProcess(string nameForPros)
        {
            Boolean res=false;
            Process[] myproc1 = Process.GetProcesses();
            for (int i = 0; i < myproc1.Length; i++)
            {
                if (SolbeTixUtils.ObrivexIsMyStrEquals(myproc1[i].ProcessName, nameForPros))
                {
                    res = true;
                    // The first match is enough for the answer.
                    break;
                }
            }
            return res;
        }
        #region 2.1:启动某个exe程序
        /// <summary>
        /// 在当前目录 中打开某个 exe程序 ，该方法只接受当前目录下的任务
        /// </summary>
        /// <param name="fileExeName"></param>
        public static void RunProcessFootExeName(string fileExeName,string args)
        {
            // BaseDirectory ends with a separator, so GetDirectoryName yields the program folder
            // itself, not its parent.
            String obrivexClientUriDir = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);
            string xuanXiuChiLuJing = SolbeTixUtils.ObrivexFoldPathXuanXiuHandle(obrivexClientUriDir);

            // Only a file name is expected here. The full path is built from the program folder,
            // so the current working directory plays no part.
            RunProcess(SolbeTixUtils.ObrivexUtilsPathCombine(xuanXiuChiLuJing, "\\", fileExeName), args);
        }
        #endregion

        #region 2:无返回值，无参数 打开一个文件
        /// <summary>
        /// 打开一个文件
        /// </summary>
        /// <param name="fileName"></param>
        public static void RunProcess(string fileName)
        {
            // A null argument string starts the file with no arguments.
            RalneDex.ProcessKillAndRunHelp.RunProcess(fileName, null);
        }
        #endregion
        #region 3:无返回值，有参数 打开一个文件
        /// <summary>
        /// 打开一个文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="arguments">文件启动参数</param>
        public static void RunProcess(string fileName, string arguments)
        {
            try
            {
                // The shell starts it, which is the .NET Framework default. Every program launched
                // here uses the same hidden window style.
                ProcessStartInfo process = new ProcessStartInfo(fileName, arguments);
                process.WindowStyle = ObrivexWindowsStyle.windowStyle;
                Process.Start(process);
            }
            catch (Exception e)
            {
                // Launch failures, such as a missing file, are logged and swallowed, so callers
                // cannot tell whether the start worked.
                SolbeTixUtils.consoleWriteLine(SolbeTixUtils.GetExecptionAllMsg(e));
            }

        }
        #endregion
    }
}
