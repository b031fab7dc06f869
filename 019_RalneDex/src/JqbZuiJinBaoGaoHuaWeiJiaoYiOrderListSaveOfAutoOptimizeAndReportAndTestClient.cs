using System.Collections.Generic;
using System.IO;

namespace RalneDex
{
    /// <summary>
    /// 最近报告: 模型名、结束权益、参数("名:值;")和成交明细写成一个 csv 文件(目录下 模型名.csv)
    /// </summary>
    public class JqbZuiJinBaoGaoHuaWeiJiaoYiOrderListSaveOfAutoOptimizeAndReportAndTestClient
    {
        public static void JqbZuiJinBaoGaoHuaWeiJiaoYiOrderListSave(string name, string huaWei, string canShu,
            List<OrderMinXiDataGridClass> orderMinXiList, string directory, bool append)
        {
            var lines = new List<string[]> { new[] { name, huaWei, canShu } };
            foreach (OrderMinXiDataGridClass order in orderMinXiList)
            {
                lines.Add(new[] { order.IndexNumber.ToString(), order.OpenClose, order.KaiPing, order.GuiGe, order.TradePrice,
                    order.TradeVolume, order.YingKui.ToString(), order.QuanYi.ToString() });
            }
            ZendeVo.CSVHelp.WriteCSV(Path.Combine(directory, name + ".csv"), append, lines);
        }
    }
}
