using System;
using System.Collections.Generic;
using System.IO;
using SolbeTix;
using ZendeVo;

namespace RalneDex
{
    public partial class MainWindow
    {
        /// <summary>The capital of the test that runs now (from the capital list).</summary>
        float balanceStart;

        /// <summary>
        /// Starts a test: the model and the settings of the start page are packed into a
        /// YouHuaDataBaseNeed with the model's plug-in bytes and sent to the local compute server
        /// (TalviBex), which runs it and returns the results (client1ForLocal_GetJieGuoCompleted).
        /// </summary>
        internal static class obrivexConfigFileBase
        {
            public static void ObrivexGetConfigStartTestOfMoXingDictSolbeTix(MainWindow window, int label,
                Dictionary<string, ObrivexZhiBiaoMoXingInfoForYouHuaClass> zhiBiaoMoxingInfoDict, string moXingName, string moXingDirectory)
            {
                ObrivexZhiBiaoMoXingInfoForYouHuaClass moXing = zhiBiaoMoxingInfoDict[moXingName];
                // The last character of the capital text is a unit suffix; the number is in units of 10000.
                window.balanceStart = 10000f * Convert.ToSingle(window.comboBoxForZiJin.Text.Remove(window.comboBoxForZiJin.Text.Length - 1, 1));
                int countOfNeed = Convert.ToInt32(window.comboBoxForCountOfDataNeed.Text);
                var youHuaDataBaseNeed = new YouHuaDataBaseNeed
                {
                    youHuaBaseInfo = new YouHuaBaseInfo
                    {
                        brineDorPahtAndFullName = moXing.dllPath,
                        brineDorNamespaceName = moXing.nameSpace,
                        brineDorClassName = moXing.className,
                        moXingLastChangedTime = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(moXing.lastWriteDataTime),
                        label = label,
                        balanceStart = window.balanceStart,
                        Period = (uint)Convert.ToInt32(window.comboBoxForZhouQi.Text),
                        nameToShow = JqbTestClientLib.nameToShow,
                        jiaoYiCode = JqbTestClientLib.jiaoYiCode.ToString(),
                        pinZhong = JqbTestClientLib.pinZhong,
                        dunShuMeiShou = (int)JqbTestClientLib.dunShuMeiShou,
                        shouXuFeiMeiShou = JqbTestClientLib.shouXuFeiMeiShou,
                        Unit = JqbTestClientLib.danwei,
                        fuPanMoXing = window.comboBoxForFuPanMoXing.Text,
                        direction = window.comboBoxForDirect.Text,
                        dateTimeStart = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(window.datePickerForStart.SelectedDate.Value),
                        dateTimeEnd = ObrivexZhouQiConvertHelp.ConvertDateTimeToTime(window.datePickerForEnd.SelectedDate.Value),
                        countOfNeed = countOfNeed < 1 ? 100 : countOfNeed,
                        youHuaMuBiao = window.comboBoxForMuBiao.Text,
                    },
                    canShuList = new List<CanShu>(),
                    indexOfTask = 0,
                    historyListAll = new List<ObrivexHistory>(),
                    historyListForJingXi = new List<ObrivexHistory>(),
                    bytesDictForMoXingDll = ObrivexGetDllBytesDictFromFileWatcher.ObrivexGetDllBytesDict(
                        Path.Combine(obrivexAppStartPath, moXingDirectory), obrivexFilesWatcherForTest),
                };
                foreach (CanShuForYouHua canShu in moXing.canShuDict.Values)
                {
                    youHuaDataBaseNeed.canShuList.Add(new CanShu { name = canShu.name, type = canShu.type, valueDefaul = canShu.valueDefaul, valueCurrent = canShu.valueCurrent });
                }
                var rows = new List<ObservableClass.ZhiBiaoMoXingShuXingDataGridClassForTest>(window.jqbZhiBiaoMoXingDataGridObervalCollection);
                // Results are kept only when they carry this key (ObrivexClientsGetYouHuaJieGuoAsync).
                keyForYouHuaProjectAndDirPath = youHuaDataBaseNeed.youHuaBaseInfo.ToString();
                // Another type of run ends a genetic one left running (its flag picks the sets the servers get).
                if (window.comboBoxForYouHua.SelectedIndex != 2)
                {
                    window.YiChuanEscorFinished();
                }
                switch (window.comboBoxForYouHua.SelectedIndex)
                {
                    case 1:
                        // Global optimisation: every combination of the checked rows' ranges is
                        // queued, then the task goes to the servers (OptimizationRunState).
                        window.QuanJuSuanFa(Path.Combine(obrivexAppStartPath, moXingDirectory), rows, youHuaDataBaseNeed);
                        return;
                    case 2:
                        // Genetic optimisation: YiChuanSuanFa starts its generation check and
                        // starts the test again ("Yichuan"), which sends the task; the servers take
                        // their parameter sets from the generation (JqbGetCanShuListListForSuanFa).
                        if (!yiChuanBool)
                        {
                            yiChuanBool = true;
                            window.YiChuanSuanFa(rows);
                            return;
                        }
                        // The generations take the parameters' defaults from the queue's build
                        // (CanShuZhuHeCreateHelp.canShuDefauleValueDict).
                        goto default;
                    default:
                        // The parameter sets of the checked rows' ranges wait in the queue the servers
                        // take their batches from; with no checked row it stays empty.
                        YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Clear();
                        CanShuZhuHeCreateHelp.CanShuZhuHeCreate(rows);
                        break;
                }
                window.SendYouHuaDataBaseNeed(youHuaDataBaseNeed);
            }
        }

        /// <summary>The task goes to the local compute server (TalviBex), which asks for its parameter sets.</summary>
        private void SendYouHuaDataBaseNeed(YouHuaDataBaseNeed youHuaDataBaseNeed)
        {
            tokenSource = new System.Threading.CancellationTokenSource();
            youHuaWorkingBool = true;
            buttonForStart.IsEnabled = false;
            client1ForLocal.SendDataBaseAsync(youHuaDataBaseNeed, DiYuClass.benJI);
        }

        /// <summary>The local part of a run has ended (the servers may go on).</summary>
        private void SetYouHuaStopped()
        {
            youHuaWorkingBool = false;
        }

        /// <summary>Results are shown in the results grid.</summary>
        private void ShowYouHuaReturnList(List<YouHuaReturnClass> youHuaReturnList)
        {
            Dispatcher.Invoke(() => dataGridForYouHuaJieGuo.ItemsSource = DataGridChange.YouHuaJieGuoTable(youHuaReturnList).DefaultView);
        }

        /// <summary>The contract multiplier of a futures code; the minimum price step comes back in danwei.</summary>
        private double ObrivexGetObrivexPinZhongAndObrivexYunSuanXiShu(int jiaoYiCode, float mu, ref float danwei)
        {
            danwei = LorvaRia.ObrivexGetLabelAndName.ObrivexGetPricChangeDanWeiMin(LorvaRia.ObrivexGetLabelAndName.GetQihuoCodeLeiBie(jiaoYiCode));
            return mu * EldeLio.ObrivexQiHuoHuanShan.GetQihuoAvlK(jiaoYiCode);
        }
    }
}
