/*
 * Saves optimization backtest results to numbered folders and loads them back into
 * MainWindow.youHuaReturnList. Each save takes the next number from the shared counter
 * countForDir. It always writes the indicator-model XML with the result's parameters and an
 * eight-line statistics text file, and it adds order-detail and equity lists when they are
 * present. Loading scans those folders and rebuilds results from the XML and statistics files. It
 * then sets countForDir to the largest folder number, so loading must run before saving for new
 * results to get numbers above the existing folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolbeTix;
using System.Linq;
using System.Windows.Controls;
using System.IO;

using ZendeVo;
using System.Windows;
using RalneDex;
using System.Windows;
using System.IO;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.IO;
using System.Threading;


namespace RalneDex
{
    public class YouHuaReturnReadWriteHelp
    {

        /// <summary>
        /// Holds the number of the last folder used; the next save writes to this value plus one.
        /// </summary>
        public static int countForDir = 0;

        public static void SaveYouHuaReturn(ref YouHuaReturnClass youHuaReturn) {
            // Interlocked.Increment gives each concurrent caller a distinct number; starting from
            // 0, the first save goes to folder 1.
            int count = Interlocked.Increment(ref countForDir);
            string dir = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, "优化回测数据" , MainWindow.keyForYouHuaProjectAndDirPath, "优化回测数据修改", count.ToString());

            // Records the folder on the passed result so later code can locate its files.
            youHuaReturn.directoryName = dir;

            if (Directory.Exists(dir) == false)
            {
                Directory.CreateDirectory(dir);
            }

            // Combines the shared model info for optimization with this result's parameter list;
            // the loader reads this XML back to recover canShuList.
            ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfoSave= ObrivexClientMoXingHelper.obrivexZhiBiaoMoXingInfoContruct(MainWindow.obrivexZhiBiaoMoXingInfoForYouHua, youHuaReturn.canShuList);

            ClientMethodForFileHelp.DictionaryToXmlFile(obrivexZhiBiaoMoXingInfoSave, System.IO.Path.Combine(dir, "指标模型信息.xml"));

            // The eight lines must stay in this order, because the loader reads them back by index
            // 0 to 7.
            List<string> strList = new List<string>();

            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.balanceEnd结束资金);
            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.ExpectedPayoff预期盈亏);
            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.MaxDrawdownPercent最大亏损比例);
            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.MaxDrawdown最大亏损);
            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.ProfitFactor盈亏比);
            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.SummaryProfit总净盈利);
            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.SummaryTrades交易总数);
            strList.Add("" + youHuaReturn.youHuaReturnZiDuan.diYu);

            File.WriteAllLines(System.IO.Path.Combine(dir, "相关统计数据.txt"), strList);

            // Empty or null lists produce no file, so the loader cannot assume these files exist.
            if (youHuaReturn.orderMinXiDataGridStringSzList != null && youHuaReturn.orderMinXiDataGridStringSzList.Count > 0)
            {
                ClientMethodForFileHelp.GotoSaveForList(System.IO.Path.Combine(dir, "订单明细DataGridList.txt"), youHuaReturn.orderMinXiDataGridStringSzList);
            }

            if (youHuaReturn.obrivexQuanYiList != null && youHuaReturn.obrivexQuanYiList.Count > 0)
            {
                ClientMethodForFileHelp.GotoSaveForList(System.IO.Path.Combine(dir, "权益曲线数据List.txt"), youHuaReturn.obrivexQuanYiList);
            }

        }

        /// <summary>
        /// Saves each result in list order, so they get consecutive folder numbers.
        /// </summary>
        public static void SaveYouHuaReturnList(ref List<YouHuaReturnClass> youHuaReturnList) {
            for (int i = 0; i < youHuaReturnList.Count; i++)
            {
                YouHuaReturnClass youHuaReturn = youHuaReturnList[i];
                SaveYouHuaReturn(ref youHuaReturn);
            }
        }



        //读取优化结果篇幅
        public static void LoadYouHuaReturnDictCon()
        {
            // Resetting to 0 means that if the base folder is missing, new saves restart at folder
            // 1.
            countForDir = 0;

            String initialDirPath = System.IO.Path.Combine(MainWindow.obrivexAppStartPath, "优化回测数据", MainWindow.keyForYouHuaProjectAndDirPath, "优化回测数据修改");
            if (Directory.Exists(initialDirPath))
            {
                // Each entry is a full path whose last segment is the folder number created by
                // SaveYouHuaReturn.
                string[] dirStrzu = Directory.GetDirectories(initialDirPath);//这里的dir是绝对路径
                for (int i = 0; i < dirStrzu.Length; i++)
                {

                    YouHuaReturnClass youHuaReturn = new YouHuaReturnClass();

                    youHuaReturn.directoryName = dirStrzu[i];

                    ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfoSave = new ObrivexZhiBiaoMoXingInfoClass();

                    obrivexZhiBiaoMoXingInfoSave = ClientMethodForFileHelp.XmlFileToDictionary(obrivexZhiBiaoMoXingInfoSave, System.IO.Path.Combine(youHuaReturn.directoryName, "指标模型信息.xml")) as ObrivexZhiBiaoMoXingInfoClass;

                    // A missing or empty parameter file stops the whole scan with break, so
                    // folders after it are not loaded.
                    if (obrivexZhiBiaoMoXingInfoSave == null || obrivexZhiBiaoMoXingInfoSave.canShuDict.Count < 1)
                    {
                        break;
                    }

                    // A result is kept only when its parameter key already exists in
                    // canShuDictCon; otherwise that folder is skipped and the scan continues.
                    if (ObrivexCanShuDictConHelp.canShuDictCon.ContainsKey(ObrivexClient.GetCanShuForVarNameMethod(obrivexZhiBiaoMoXingInfoSave.canShuDict.Values.ToList())) == true)
                    {
                        {
                            youHuaReturn.canShuList = obrivexZhiBiaoMoXingInfoSave.canShuDict.Values.ToList();

                            YouHuaReturnZiDuanClass yo = new YouHuaReturnZiDuanClass();
                            List<string> lst = new List<string>();
                            // ReadAllLines throws if the statistics file is absent.
                            lst = File.ReadAllLines(System.IO.Path.Combine(youHuaReturn.directoryName, "相关统计数据.txt")).ToList();

                            // With too few lines the statistics object keeps its default values
                            // and the result is still added.
                            if (lst.Count > 6)
                            {
                                yo.balanceEnd结束资金 = Convert.ToDouble(lst[0]);
                                yo.ExpectedPayoff预期盈亏 = Convert.ToDouble(lst[1]);
                                yo.MaxDrawdownPercent最大亏损比例 = Convert.ToDouble(lst[2]);
                                yo.MaxDrawdown最大亏损 = Convert.ToDouble(lst[3]);
                                yo.ProfitFactor盈亏比 = Convert.ToDouble(lst[4]);
                                yo.SummaryProfit总净盈利 = Convert.ToDouble(lst[5]);
                                yo.SummaryTrades交易总数 = Convert.ToInt32(lst[6]);
                                yo.diYu = lst[7];
                            }

                            youHuaReturn.youHuaReturnZiDuan = yo;

                            // The list is not cleared here, so entries append to whatever it
                            // already holds.
                            MainWindow.youHuaReturnList.Add(youHuaReturn);

                            string key = ObrivexClient.GetCanShuForVarNameMethod(obrivexZhiBiaoMoXingInfoSave.canShuDict.Values.ToList());


                            if (ObrivexCanShuDictConHelp.canShuDictCon.ContainsKey(key) == true)
                            {
                                List<CanShu> li = new List<CanShu>();

                                ObrivexCanShuDictConHelp.canShuDictCon.TryGetValue(key, out li);
                            }

                        }
                    }

                }

                // The folder numbers are collected from every directory found, including any the
                // loop above skipped or never reached.
                List<int> dirList = new List<int>();
                for (int i = 0; i < dirStrzu.Length; i++)
                {

                    // For example, a path ending in "\12" gives 12. A folder name that is not an
                    // integer makes Convert.ToInt32 throw.
                    dirList.Add(Convert.ToInt32(dirStrzu[i].Split('\\').Last()));

                }
                if (dirList.Count > 0)
                {
                    //修改方便存储
                    countForDir = dirList.Max();//最后修改的
                }
            }
            else
            {
                // The base folder is created here, and countForDir stays 0.
                Directory.CreateDirectory(initialDirPath);
            }
        }



    }
}
