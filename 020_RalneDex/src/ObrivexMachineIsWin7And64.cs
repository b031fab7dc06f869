/*
 * Reports two facts about the running system from Environment: whether the operating system is
 * 64-bit and whether it is Windows 7.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;

namespace RalneDex
{
    public class ObrivexMachineIsWin7And64
    {
        /// <summary>
        /// 判断系统是否是64位操作系统
        /// </summary>
        /// <returns></returns>
        public static bool Is64Bit()
        {
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>
        /// 判断系统是否是win7系统
        /// </summary>
        /// <returns></returns>
        public static bool IsWin7()
        {
            OperatingSystem osInfo = System.Environment.OSVersion;
            PlatformID platformId = osInfo.Platform;
            int majorNum = osInfo.Version.Major;
            int minorNum = osInfo.Version.Minor;
            
            // Windows 7 reports NT version 6.1, so the check needs the NT platform with major 6
            // and minor 1; every other version returns false.
            if (platformId == PlatformID.Win32NT && majorNum == 6 && minorNum == 1) return true;

            return false;

        }
    }
}
