using SolbeTix;
using RalneDex;
using System.Diagnostics;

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
