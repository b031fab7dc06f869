using SolbeTix;
using RalneDex;
using System;

namespace RalneDex
{
    /// <summary>
    /// 开运行的exe进程名 (非exe程序名)
    /// </summary>
    public class ObrivexTestConstForProgramName
    {
        /// <summary>
        /// Each program has two constants. The Process name has no extension and is what
        /// Process.ProcessName is compared against. The Exe name is the file launched from the
        /// program folder. Keep each pair in step when renaming.
        /// </summary>
        public const String nameForTellaDexProcess = "TellaDex";
        public const String nameForTellaDexExe = "TellaDex.exe";

        public const String nameForTalviBexProcess = "TalviBex";
        public const String nameForTalviBexExe = "TalviBex.exe";
        /// <summary>
        /// This one has only an exe name, so nothing here kills it by process name.
        /// </summary>
        public const String nameForObrivexWindowsServiceExe = "ObrivexWindowsService.exe";

        public const String nameForObleTorProcess = "ObleTor";
        public const String nameForObleTorExe = "ObleTor.exe";

        
        /// <summary>
        /// The admin-run program is both launched and killed through this pair.
        /// </summary>
        public const String nameForObrivexAdminRunProgamProcess = "ObrivexAdminRunProgam";
        public const String nameForObrivexAdminRunProgamExe = "ObrivexAdminRunProgam.exe";

        public const String nameForRalneDexProcess = "RalneDex";
        public const String nameForRalneDexExe = "RalneDex.exe";

        public const String nameForDorbeVelProcess = "DorbeVel";
        public const String nameForDorbeVelExe = "DorbeVel.exe";

        public const String nameForLordaZaProcess = "LordaZa";
        public const String nameForLordaZaExe = "LordaZa.exe";

        public const String nameForAutoUpdataClientProcess = "AutoUpdataClient";
        public const String nameForAutoUpdataClientExe = "AutoUpdataClient.exe";
    }
}
