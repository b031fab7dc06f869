/*
 * Gathers local machine details through WMI, DNS and a performance counter into static fields,
 * then packages them for reporting. WmiInit reads the first Win32_Processor instance, records host
 * name, LAN IPv4 and OS version, and starts a one-second timer. The timer refreshes CPU load, host
 * name and IP in the shared fields. GetMachineInfo converts the stored text into numeric values on
 * an ObrivexMachineInfo, so it reflects real data only after WmiInit has run. GetMac separately
 * scans network adapters for one on a particular address range.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

using SolbeTix;
using System.Management;
using System.Diagnostics;
using System.Timers;
using System.Net.NetworkInformation;


namespace RalneDex
{
    public class Wmi
    {
        /// <summary>
        /// These three stay null until WmiInit runs, after which the timer thread keeps overwriting
        /// them.
        /// </summary>
        public static string hostName;
        public static string ipAdress;
        public static string osVesionString;
        /// <summary>
        /// Created in WmiInit and read only by the timer handler.
        /// </summary>
        static PerformanceCounter performance;

        public Wmi(){

        }

        ////////////////////////////////////////////////////////////////////////////////////////////
  
        public static string strCPUN = "";				//获取或设置处理器名称
        public static string strCPUDp = "";				//获取或设置Advanced Power Management（高级电源管理）启用状态。假如FALSE，没启用
        public static string strCPUCCS = "";			//获取或设置等效的400MHz的速度，在这个速度下处理器执行39个指令。
        public static string strCPUMCS = "";			//获取或设置以算外速率表示处理器所能运行的最大速度。
        public static string strCPUMf = "";				//获取或设置CPU制造厂商的名称
        public static string strCPUEC = "";				//获取或设置处理器中的错误更正类型。（例如：16代表255bit。0 代表FALSE）
        public static string strCPUFy = "";				//获取或设置每个处理器插槽内CPU（集中式芯片）的数量
        public static string strCPUL2CS = "";			//获取或设置2级高速缓存的大小。
        public static string strCPUNLP = "";			//获取或设置处理器内部的逻辑数量，在逻辑处理器的超线程的情景里，估计使用。
        public static string strCPUPId = "";			//获取或设置CPU的ID唯一编号。
        public static string strCPUPLP = "";			//获取或设置该处理器的工作量。
        public static string strCPUNOC = "";			//获取或设置处理器的物理核心数量。

        /// <summary>
        /// Doubles as the "already initialised" flag checked at the top of WmiInit.
        /// </summary>
        public static int countOfLogicCpu = 0;          //CPU中逻辑核心数量

        public static void WmiInit()
        {
            // Repeat calls are skipped only once the logical count has become positive; if it
            // stays 0, a later call repeats the whole setup, including another timer.
            if (countOfLogicCpu > 0) return;

	        ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Processor");
            foreach (ManagementObject baseObject in searcher.Get())
            {
                // Any other property that comes back null throws here, and the fields set before it keep
                // their new values.
                strCPUN = baseObject["Name"].ToString().Trim();
                strCPUDp = baseObject["Availability"].ToString().Trim();
                strCPUCCS = baseObject["CurrentClockSpeed"].ToString().Trim();
                strCPUMCS = baseObject["MaxClockSpeed"].ToString().Trim();
                strCPUMf = baseObject["Manufacturer"].ToString().Trim();
                strCPUEC = baseObject["ErrorCorrectedType"].ToString().Trim();
                strCPUFy = baseObject["Family"].ToString().Trim();
                strCPUL2CS = baseObject["L2CacheSize"].ToString().Trim();
                strCPUNLP = baseObject["NumberOfLogicalProcessors"].ToString().Trim();
                strCPUPId = Convert.ToString(baseObject["ProcessorId"]).Trim();
                strCPUPLP = Convert.ToString(baseObject["LoadPercentage"]).Trim();
                strCPUNOC = Convert.ToString(baseObject["NumberOfCores"]).Trim();
                // Only the first processor instance is read, so on multi-socket machines the core
                // and logical counts describe one socket.
                break;
            }

            countOfLogicCpu = strCPUNLP.ObrivexStr2Int(0);

            hostName = Dns.GetHostName();
            ipAdress = ObrivexGetNeiWangIp();
            osVesionString = Environment.OSVersion.ToString();


            // Machine-wide CPU usage across all processors; the first NextValue call returns 0, so
            // the first load sample after start-up reads as zero.
            performance = new PerformanceCounter("Processor", "% Processor Time", "_Total");
            // Elapsed runs on thread-pool threads every second, so these static fields are written
            // concurrently with any reader such as GetMachineInfo.
            Timer timer = new System.Timers.Timer();
            timer.Interval = 1000;
            timer.Enabled = true;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
        }

        private static void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var cpuUsed = performance.NextValue();
            strCPUPLP = cpuUsed.ObrivexF2Str();
            hostName = Dns.GetHostName();
            ipAdress = ObrivexGetNeiWangIp();
        }

        public static ObrivexMachineInfo GetMachineInfo()
        {
            ObrivexMachineInfo obrivexMachineInfo = new ObrivexMachineInfo();
            obrivexMachineInfo.name = hostName;
            obrivexMachineInfo.ipAdress = ipAdress;
            // CurrentClockSpeed is in MHz, so 3400 becomes 3.4 GHz.
            obrivexMachineInfo.cpuPinLv = strCPUCCS.ObrivexStr2Int() / 1000.0f;
            obrivexMachineInfo.cpuHeXinCount = strCPUNOC.ObrivexStr2Int();
            obrivexMachineInfo.cpuJinChengCount = countOfLogicCpu;
            // Aggregate speed is logical processors times per-core GHz, e.g. 8 × 3.4 = 27.2.
            obrivexMachineInfo.pinLvSum = (float)obrivexMachineInfo.cpuJinChengCount * obrivexMachineInfo.cpuPinLv;
            // Processor name and OS version are joined by a CRLF into one display string.
            obrivexMachineInfo.machineInfoStrings = string.Format("{0}\r\n{1}", strCPUN, osVesionString);
            // The load text may be a fraction written by the timer; it is parsed by
            // ObrivexStr2Int.
            obrivexMachineInfo.cpuUserStatus = strCPUPLP.ObrivexStr2Int();
            return obrivexMachineInfo;
        }

        public static string ObrivexGetNeiWangIp()
        {
            // Takes the first non-loopback IPv4 address, else the first resolved address; an empty
            // list throws.
            IPAddress[] addresses = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
            IPAddress ipv4 = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
            return (ipv4 ?? addresses[0]).ToString();
        }

        public static string GetMac()
        {
	        string mac = "";

	        // Every adapter configuration is scanned, including ones without IP enabled.
	        ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
	        ManagementObjectCollection moc = mc.GetInstances();
	        foreach (ManagementObject mo in moc)
	        {
                object ipAddress = mo["IPAddress"];
                // WMI returns IPAddress as a string array, or null for adapters with no address;
                // joining with commas lets one substring test check every address, and null
                // becomes an empty string.
                string ipAddressText = ipAddress is string[] ? string.Join(",", (string[])ipAddress) : Convert.ToString(ipAddress);
                // Plain substring match on the joined text, not a subnet check.
                if (ipAddressText.Contains("10.64.2."))
		        {
                    // No break, so when several adapters match, the last one's MAC is kept.
                    mac = mo["MacAddress"].ToString();
		        }
	        }
	        // Empty when no adapter matched.
	        return mac;
        }
        ////////////////////////////////////////////////////////////////////////////////////////////
    }
}
