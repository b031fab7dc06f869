using SolbeTix;
using RalneDex;
using System;
using System.Collections.Generic;

namespace RalneDex
{
    /// <summary>
    /// Merges per-machine CPU rows from the cloud settings grid into one summary machine record.
    /// </summary>
    public class ObrivexSupperMachineInfoHelp
    {
        public ObrivexSupperMachineInfoHelp()
        {


        }
        //传入 总体生成一个　 ObrivexMachineInfoHelp　ObrivexMachineInfo
        public static ObrivexMachineInfo GetSupperMachineInfo(List<ObrivexCloundSetDataGrid> cloundDataGridList, String guid, String companyName, String uri)
        {
            // A row counts only if its info string equals one of the two in-progress texts and its
            // CPU check passed.
            ObrivexMachineInfo obrivexMachineInfo = new ObrivexMachineInfo();
            // Counts the rows that contributed, so each average divides by contributing rows, not
            // by all rows.
            int j = 0;
            //创建一个总体的JqbSupperMachineInfo　对象
            for (int i = 0; i < cloundDataGridList.Count; i++)
            {
                ObrivexCloundSetDataGrid cloundDataGrid = cloundDataGridList[i];
                if (SolbeTixUtils.ObrivexIsMyStrEquals(cloundDataGrid.machineInfoStrings, "机器信息获取中..,错误信息：") || SolbeTixUtils.ObrivexIsMyStrEquals(cloundDataGrid.machineInfoStrings, "机器信息获取中.."))
                {
                    if (cloundDataGrid.isCpuOk)
                    {
                        if (SolbeTixUtils.ObrivexIsMyStrEquals(cloundDataGrid.machineInfoStrings, "机器信息获取中.."))
                        {
                            // Only the plain in-progress text supplies a name, and a later such
                            // row overwrites an earlier one.
                            obrivexMachineInfo.name = cloundDataGrid.machineName;
                        }

                        obrivexMachineInfo.cpuUserStatus += cloundDataGrid.cpuUserStatus;
                        obrivexMachineInfo.cpuHeXinCount += cloundDataGrid.cpuHeXinCount;
                        obrivexMachineInfo.cpuJinChengCount += cloundDataGrid.cpuJinChengCount;
                        obrivexMachineInfo.cpuPinLv += cloundDataGrid.cpuPinLv;
                        // pinLvSum is added up here but never divided below, so it stays a total.
                        obrivexMachineInfo.pinLvSum += cloundDataGrid.pinLvSum;

                        // This collects one line per counted machine. For example, two machines
                        // give two lines, each ending in CRLF.
                        obrivexMachineInfo.machineInfoStrings += cloundDataGrid.machineName + "：机器信息：" + cloundDataGrid.machineInfoStrings + "\r\n";
                        j++;
                    }
                }
            }
            // Average over the counted rows. For example, CPU use of 20 and 35 over 2 rows gives
            // 27.5. With no counted rows, j stays 0.
            if (j > 0)
            {
            obrivexMachineInfo.cpuUserStatus = (float)Math.Round(((obrivexMachineInfo.cpuUserStatus / j)), 1);
            obrivexMachineInfo.cpuHeXinCount = (float)Math.Round(((obrivexMachineInfo.cpuHeXinCount / j)), 1);
            obrivexMachineInfo.cpuJinChengCount = (float)Math.Round(((obrivexMachineInfo.cpuJinChengCount / j)), 1);
            // Frequency keeps 3 decimals, while the other averages keep 1.
            obrivexMachineInfo.cpuPinLv = (float)Math.Round(((obrivexMachineInfo.cpuPinLv / j)), 3);
            }
            // These identity fields come from the caller, not from any row.
            obrivexMachineInfo.mac = guid;
            obrivexMachineInfo.tiGongZhe = companyName;
            obrivexMachineInfo.uri = uri;
            return obrivexMachineInfo;
        }
        /// <summary>
        /// 克隆云端设置 数据更新机器信息
        /// </summary>
        /// <param name="cloundDataGrid">克隆云端设置列</param>
        /// <param name="obrivexSupperMachineInfoNew">总体构建的jqbSupperMachineInfo</param>
        public static void CloundDataGridUpdate(ObrivexCloundSetDataGrid cloundDataGrid, ObrivexMachineInfo obrivexSupperMachineInfoNew)
        {

            if (cloundDataGrid != null)
            {

                cloundDataGrid.cpuUserStatus = obrivexSupperMachineInfoNew.cpuUserStatus;
                cloundDataGrid.cpuHeXinCount = obrivexSupperMachineInfoNew.cpuHeXinCount;
                cloundDataGrid.cpuJinChengCount = obrivexSupperMachineInfoNew.cpuJinChengCount;
                cloundDataGrid.cpuPinLv = obrivexSupperMachineInfoNew.cpuPinLv;
                cloundDataGrid.pinLvSum = obrivexSupperMachineInfoNew.pinLvSum;

                cloundDataGrid.machineInfoStrings = obrivexSupperMachineInfoNew.machineInfoStrings;

            }
        }
    }
}
