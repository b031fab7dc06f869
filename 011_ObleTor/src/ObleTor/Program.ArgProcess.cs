using System;
using ObleTor.Service9ForCloseComputerServer;
using ObleTor.Service10ForCloseTiGongClient;
using RalneDex;

namespace ObleTor
{
    partial class Program
    {
        /// <summary>
        /// The start arguments (ProcessKillAndRunHelp.RunComputerServerTuoPan): the process name of
        /// the compute server (TalviBex) or of the back-test client (RalneDex) closes that program
        /// through its close service; any other argument is the sharing region (FenXiangSetLoad),
        /// which also titles the tray. Each argument goes to the log.
        /// </summary>
        static void ArgProcess(string[] args)
        {
            foreach (string arg in args)
            {
                logStringList.Add(arg);
                try
                {
                    if (arg == ObrivexTestConstForProgramName.nameForTalviBexProcess)
                    {
                        new Service9ForCloseClient().CloseComputerServer();
                    }
                    else if (arg == ObrivexTestConstForProgramName.nameForRalneDexProcess)
                    {
                        new Service10ForCloseMySelfClient().CloseMoXingTestClient();
                    }
                    else
                    {
                        FenXiangSetLoad.diYu = arg;
                        FenXiangSetLoad.titleForTuoPan = arg;
                    }
                }
                catch (Exception e)
                {
                    logStringList.Add(e.Message);
                }
            }
        }
    }
}
