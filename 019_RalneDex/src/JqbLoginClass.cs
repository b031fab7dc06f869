using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

namespace RalneDex
{
    /// <summary>
    /// 局域网中的计算机: 本机地址解析表(arp -a)里的 IP 与 MAC
    /// </summary>
    public class JqbLoginClass
    {
        static readonly Regex ipAndMac = new Regex(@"(\d{1,3}(?:\.\d{1,3}){3})\D+?([0-9a-fA-F]{2}(?:[-:][0-9a-fA-F]{2}){5})");

        public static List<NeiWangMachineIpAndMac> GetNeiWangPcList()
        {
            var startInfo = new ProcessStartInfo("arp", "-a") { RedirectStandardOutput = true, UseShellExecute = false, CreateNoWindow = true };
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return ParseArpTable(output);
            }
        }

        /// <summary>每行的 IP 和 MAC(MAC 统一为大写, 以"-"分隔)</summary>
        public static List<NeiWangMachineIpAndMac> ParseArpTable(string arpOutput)
        {
            var list = new List<NeiWangMachineIpAndMac>();
            foreach (Match match in ipAndMac.Matches(arpOutput))
            {
                list.Add(new NeiWangMachineIpAndMac { MachineIP = match.Groups[1].Value, MachineMAC = match.Groups[2].Value.Replace(':', '-').ToUpperInvariant() });
            }
            return list;
        }
    }
}
