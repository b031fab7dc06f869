using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using SolbeTix;

namespace RalneDex
{
    /// <summary>
    /// The window's work with the compute servers that no file holds: parameter batches and
    /// results of the local server, the LAN machines and the cloud task queue, the results grid,
    /// the start of the local server and the report of a loaded result.
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>The local server has room for count more parameter sets: the next batch of the queue goes.</summary>
        private void GetCanShuObserCollCacheCount(int count)
        {
            List<List<CanShu>> canShuListList = JqbGetCanShuListListForSuanFa(count);
            if (canShuListList.Count > 0)
            {
                client1ForLocal.SendCanShuListListAsync(canShuListList);
            }
        }


        /// <summary>
        /// Results from a server (diYu: where they were computed): those of another task are
        /// dropped; the rest join the results and the results grid.
        /// </summary>
        private void ObrivexClientsGetYouHuaJieGuoAsync(List<YouHuaReturnClass> youHuaReturnList, string diYu)
        {
            if (youHuaReturnList.Count < 1)
            {
                return;
            }
            dateTimeForLastJieGuo = DateTime.Now;
            if (youHuaReturnList.Any(r => r.youHuaBaseInfo != null && r.youHuaBaseInfo.ToString() != keyForYouHuaProjectAndDirPath))
            {
                return;
            }
            foreach (YouHuaReturnClass youHuaReturn in youHuaReturnList)
            {
                youHuaReturn.youHuaReturnZiDuan.Region = diYu;
            }
            YouHuaReturnClassDictConHelp.ObrivexYouHuaReturnListAdd(youHuaReturnList);
            DataGridChange.YouHuaListConAdd(youHuaReturnList);
            ShowYouHuaReturnList(YouHuaReturnClassDictConHelp.youHuaReturnDictCon.Values.ToList());
        }


        /// <summary>An error of a LAN machine in the log, with the machine.</summary>
        private void JqbLogInsertMethod(object sender, ObrivexCloundSetDataGrid cloundDataGrid, string errorMessage)
        {
            JqbLogInsertDispatcher(new LogDataGridClass
            {
                LogTime = DateTime.Now.ToString(),
                LogType = cloundDataGrid == null ? "" : string.Concat("与机器ip:", cloundDataGrid.MachineIP),
                LogStr = errorMessage,
            });
        }

        /// <summary>Parameter batches go to a LAN machine every second while the work runs.</summary>
        private void JqbClient2SendCanShuListLoop(ServiceReference2ForOtherPc.Service2ForOtherPcClient client2Tmp, ObrivexCloundSetDataGrid cloundDataGrid)
        {
            while (youHuaWorkingBool)
            {
                JqbClient2SendCanShuList((int)(cloundDataGrid.canShuCount * 1.25f), client2Tmp, cloundDataGrid);
                Thread.Sleep(1000);
            }
        }

        private void clientForCloundTaskReq_GetCountForCanSheToCacheCompleted(object sender, ServiceForClientTaskReq.GetCountForCanSheToCacheCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                JqbClientCloundTaskReqSendCanShuList(e.Result);
            }
            else
            {
                ObrivexInformAdd(e.Error.Message);
            }
        }

        private void clientForCloundTaskReq_SendCanShuListListCompleted(object sender, ServiceForClientTaskReq.SendCanShuListListCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ObrivexInformAdd(e.Error.Message);
            }
        }

        private void clientForCloundTaskReq_GetJieGuoCompleted(object sender, ServiceForClientTaskReq.GetJieGuoCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                ObrivexClientsGetYouHuaJieGuoAsync(e.Result, DiYuClass.obrivexCloundFree);
            }
            else
            {
                ObrivexInformAdd(e.Error.Message);
            }
        }

        /// <summary>While a task runs on the cloud queue, its room for parameters is asked for every 10 s.</summary>
        private void timerForCloundTaskReq_Tick(object sender, EventArgs e)
        {
            if (youHuaWorkingBool && jqbCloundQiYongBool && clientForCloundTaskReq.State == System.ServiceModel.CommunicationState.Opened)
            {
                clientForCloundTaskReq.GetCountForCanSheToCacheAsync(guid, userNameguest, userPasswordguest);
            }
        }

        /// <summary>The heartbeat to the cloud manager: this machine's information; the reply brings the task.</summary>
        private void timerForCloundClient_Tick(object sender, EventArgs e)
        {
            if (clientForCloundTiGong.State != System.ServiceModel.CommunicationState.Faulted)
            {
                clientForCloundTiGong.LoginAndSendInfoAndGetTaskWorkingBiaoShiAsync(Wmi.GetMachineInfo(), guid, passwordBoxForCloundShouQuan.Password);
            }
        }

        private void ObrivexWriteServiceLogFile(ServiceReference1ForLocal.Service1ForLocalClient client)
        {
            JqbLogHelp.SaveLogTxt(string.Concat(client.Endpoint.Address, " ", client.State));
        }

        private void ObrivexWriteNeiWangLogFile(ServiceReference2ForOtherPc.Service2ForOtherPcClient client, string macForLocal)
        {
            JqbLogHelp.SaveLogTxt(string.Concat(macForLocal, " ", client.Endpoint.Address, " ", client.State));
        }

        /// <summary>The local compute server (TalviBex) beside this program is started when it does not run.</summary>
        private void JqbStartSever()
        {
            string fileName = Path.Combine(obrivexAppStartPath, "TalviBex.exe");
            if (File.Exists(fileName) && Process.GetProcessesByName("TalviBex").Length == 0)
            {
                Process.Start(new ProcessStartInfo(fileName) { WindowStyle = ProcessWindowStyle.Hidden });
            }
        }

        /// <summary>A result's trades (csv) and equity (csv); lots is its starting equity.</summary>
        private void LoadOrderMinXi(string fileNameForOrderMinXicsv, string fileNameForQuanYi, out List<OrderMinXiDataGridClass> orderMinXiList,
            out float lots, out List<ObrivexHistory> historyList, bool sortNeedBool)
        {
            orderMinXiList = OrderMinXicsvReadAndWrite.OrderMinXicsvRead(fileNameForOrderMinXicsv);
            historyList = QuanYitxtReadAndWrite.QuanYitxtRead(fileNameForQuanYi);
            lots = historyList.Count > 0 ? historyList[0].mfClose : balanceStart;
            jqbOrderMinXiDataGridObsCollection.Clear();
            foreach (OrderMinXiDataGridClass orderMinXi in orderMinXiList)
            {
                jqbOrderMinXiDataGridObsCollection.Add(orderMinXi);
            }
            ObrivexMoXintTestChartUpdata(orderMinXiList, historyList, sortNeedBool);
        }

        /// <summary>The charts of the trades: the balance curve from the trade detail.</summary>
        private void ObrivexMoXintTestChartUpdata(List<OrderMinXiDataGridClass> orderMinXiList, List<ObrivexHistory> quanYiList, bool sortNeedBool)
        {
            ObrivexMoXingTestBalanceUpdateForUnionTpl(orderMinXiList, false);
        }

        /// <summary>The report figures of the shown trades are shown (and kept for the report files).</summary>
        private void Jqb资金统计展示并保存(bool reportUnionBool)
        {
            ObrivexMoXingBaoGaoMainShow(nameToShow, zhouQiString, dateTimeStar, dateTimeEnd, fuPanMoXing, volForData, volForTick, zhiLiangData,
                JqbTestClientLib.shouXuFeiMeiShou, JqbTestClientLib.shouXuFeiMeiShou * ReportHomeJiShuanHelp.SummaryTrades交易总数, reportUnionBool);
        }
    }
}
