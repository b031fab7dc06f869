using System.Collections.Concurrent;
using System.Collections.Generic;

namespace SolbeTix
{
    /// <summary>
    /// 参数方案字典: 参数方案代码 -> 一套参数 (RalneDex 遗传优化的种群)
    /// </summary>
    public class ObrivexCanShuMuDulDictCon : ConcurrentDictionary<string, List<CanShu>>
    {
    }
}
