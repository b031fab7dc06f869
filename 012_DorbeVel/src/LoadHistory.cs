using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolbeTix;

namespace DorbeVel
{
    /// <summary>
    /// 本地历史库: 每个商品和周期一个文件 HistoryData\{商品标识}_{周期}.txt
    /// </summary>
    public static class LoadHistory
    {
        static string PathOf(string label, uint zhouQi)
        {
            return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "HistoryData", label + "_" + zhouQi + ".txt");
        }

        /// <summary>
        /// 库里商品和周期的历史, 按时间排序
        /// </summary>
        public static List<ObrivexHistory> ObrivexHistoryByTableGet(string label, uint zhouQi)
        {
            return AnalysisClientFileData.getJqbHistoryFromFile(PathOf(label, zhouQi), null, null, null, false);
        }

        /// <summary>
        /// 导入的历史加入库: 库里已有的时间计入 countReapter 并保留库里的; 写回库后列表为库的全部历史
        /// </summary>
        public static void ObrivexHistoryByTableAdd(List<ObrivexHistory> historyList, out int countReapter, string label, ref uint zhouQi)
        {
            Dictionary<uint, ObrivexHistory> table = ObrivexHistoryByTableGet(label, zhouQi).ToDictionary(history => history.mtime);
            countReapter = 0;
            foreach (ObrivexHistory history in historyList)
            {
                if (table.ContainsKey(history.mtime))
                {
                    countReapter++;
                }
                else
                {
                    table.Add(history.mtime, history);
                }
            }
            List<ObrivexHistory> tableList = table.Values.OrderBy(history => history.mtime).ToList();
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(label, zhouQi)));
            AnalysisClientFileData.WriteData(tableList, PathOf(label, zhouQi), null, null, null, false);
            historyList.Clear();
            historyList.AddRange(tableList);
        }
    }
}
