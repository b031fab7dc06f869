namespace RalneDex
{
    /// <summary>
    /// 局域网里找到的一台计算机: IP与MAC
    /// </summary>
    public class NeiWangMachineIpAndMac
    {
        public string MachineIP;
        public string MachineMAC;
    }
}
