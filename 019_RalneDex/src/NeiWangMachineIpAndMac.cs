namespace RalneDex
{
    public class NeiWangMachineIpAndMac
    {
    }
}
