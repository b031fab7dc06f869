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
using System.Diagnostics;
using Testdemo;

namespace RalneDex
{
    /// <summary>
    /// 为　新开进程 指定 　运行方式
    /// </summary>
    public class ObrivexWindowsStyle
    {
        /// <summary>
        /// As a const, this value is compiled into callers. Changing it requires rebuilding those
        /// assemblies as well. Hidden means launched programs show no window.
        /// </summary>
        public const ProcessWindowStyle windowStyle = ProcessWindowStyle.Hidden;//隐藏运行
        /// <summary>
        /// There are no instance members, so constructing this type has no effect.
        /// </summary>
        public ObrivexWindowsStyle()
        {

       }
    }
}
