namespace RalneDex
{
    /// <summary>
    /// 遗传优化当前种群中还没发给计算机的参数方案, 计算机从这里取参数
    /// </summary>
    public class ObrivexCanShuDictConHelpForYiChuanAllCopy
    {
        public static SolbeTix.ObrivexCanShuMuDulDictCon canShuDictCon = new SolbeTix.ObrivexCanShuMuDulDictCon();
    }
}
