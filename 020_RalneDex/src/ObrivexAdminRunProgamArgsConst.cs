using SolbeTix;
using ObrivexMoXing;
using ObrivexMoXing.ServerMoXing;
using ObrivexMoXing.TpOnlySerMoXing;
using RalneDex;
using RalneDex.ObrivexMoXingYouHuaTest;
using JQBXUtils;
using JQBXUtils.OBRIVEXTestJiLuMoXing;
using LordaZa;
using LordaZa.TpTestManPan;
using LordaZa.TpTestManPan.TpCeShiDataManPan;
using LordaZa.TpTestManPan.TpCeShiDataManPan.PingMiTestTwo;
using LordaZa.TpTestWindows;
using LordaZa.TpTestWindows.OBRIVEXTestAllConfigWindow;
using LordaZa.TpTestWindows.ObrivexCloundSetWindow.Lib;
using JQBXUtils.OBRIVEXDialogUserControl;
using JQBXUtils.OBRIVEXToosForDebug;
using JQBXUtils.JQBTPONLYUtils.JQBTPONLYJiLuManPan;
using LordaZa.TpMiniWindows;
using LordaZa.TpMiniWindows.TpMiniCeShiWindows;
using LordaZa.TpTestGetObrivexDBHelp;
using LordaZa.TpTestManPan.TpCeShiDataManPan.PingMiTestTwo.NianDe;
using LordaZa.TpTestManPan.TpCeShiScreenMonitor;
using LordaZa.TpTestManPan.TpCeShiScreenMonitor.Lib;
using LordaZa.TpTestManPan.TpCeShiScreenMonitor.UCWindow;
using JstTestClient.JstMoXingYouHuaTest;
using SocketTestClient.SocketYouHuaTest;
using System;
using Testdemo;

namespace RalneDex
{
    /// <summary>
    /// Argument strings passed to the admin-run program to choose an action. The receiving program
    /// must compare against exactly these texts, so renaming any value breaks that contract.
    /// </summary>
    public class ObrivexAdminRunProgamArgsConst
    {
        /// <summary>
        /// Each Add has a matching Del that undoes it.
        /// </summary>
        public const String ObrivexWindowsServiceAdd = "ObrivexWindowsServiceAdd";
        public const String ObrivexWindowsServiceDel = "ObrivexWindowsServiceDel";
        public const String ObrivexRunRegAfterLoginAdd = "ObrivexRunRegAfterLoginAdd";
        public const String ObrivexRunRegAfterLoginDel = "ObrivexRunRegAfterLoginDel";
        /// <summary>
        /// The combined values are the two single names joined with "And", so one launch can do
        /// both actions.
        /// </summary>
        public const String ObrivexWindowsServiceAddAndRunRegAdd = "ObrivexWindowsServiceAddAndObrivexRunRegAfterLoginAdd";
        public const String ObrivexWindowsServiceDelAndRunRegDel = "ObrivexWindowsServiceDelAndObrivexRunRegAfterLoginDel";
    }
}
