namespace RalneDex
{
    /// <summary>
    /// 遗传优化当前种群的全部参数方案(方案代码 -> 参数), 按结果判断趋势
    /// </summary>
    public class ObrivexCanShuDictConHelpForYiChuanAll
    {
        public static SolbeTix.ObrivexCanShuMuDulDictCon canShuDictCon = new SolbeTix.ObrivexCanShuMuDulDictCon();
    }
}
