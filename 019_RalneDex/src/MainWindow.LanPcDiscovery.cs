/*
 * Restores the sharing settings panel from a saved file with one value per line, and keeps one
 * net.tcp service client for each machine found on the local network. A two-second dispatcher
 * timer polls the network list. A MAC not yet in macStartedList gets a row in
 * jqbCloundSetDataGridCollection and a new client. A known MAC whose IP differs from
 * macDataGridColDict has its row re-pointed and its client rebuilt. Rows are matched to machines
 * by the MAC stored in Cloundsecret, and clients are matched to rows by endpoint host, while one
 * factory wires each client's completion events and starts its two check timers.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using ZendeVo;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Effects;
using RadioButton = System.Windows.Controls.RadioButton;
using CheckBox = System.Windows.Controls.CheckBox;
using System.Diagnostics;//用于进程
using System.Data.OleDb;
using System.Timers;
using System.Windows.Threading;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using RalneDex.Service3ForSubDataBase;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using RalneDex.ServiceReference2ForOtherPc;

namespace RalneDex
{
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
        /// <summary>
        /// Restores the sharing options in a fixed order: two sharing radio buttons, sharing
        /// password, four mode radio buttons, switch interval, provider name, provider URI, and an
        /// optional authorization password on the eleventh line. A file with fewer than ten lines
        /// is ignored and the controls keep their current values.
        /// </summary>
        private void CloundGongXiangStatusLoad()
        {
            try
            {
                string fileGongXiangFKPath = string.Concat(obrivexAppStartPath, JqbMainWindowClass.JqbCloundConfigName);
                if (File.Exists(fileGongXiangFKPath))//读取配置信息
                {
                    List<string> dataList = StringWriteHelpUtf8.ReadString(fileGongXiangFKPath);
                    if (dataList.Count > 9)
                    {
                        // Convert.ToBoolean accepts only True or False text, ignoring case. Any
                        // other value throws into the catch, which leaves the later controls unset
                        // and also skips the enable step below.
                        radioButtonForGongXiangNo.IsChecked = Convert.ToBoolean(dataList[0]);
                        radioButtonGongXiangYes.IsChecked = Convert.ToBoolean(dataList[1]);
                        passwordBoxForGongXiang.Password = dataList[2];
                        radioButtonForBenDiGongXiang.IsChecked = Convert.ToBoolean(dataList[3]);
                        radioButtonForCloundFree.IsChecked = Convert.ToBoolean(dataList[4]);
                        radioButtonForAuto.IsChecked = Convert.ToBoolean(dataList[5]);
                        radioButtonForShouDong.IsChecked = Convert.ToBoolean(dataList[6]);
                        comboBoxForTimeQieHuan.Text = dataList[7];
                        textBoxForCloundTiGongName.Text = dataList[8];
                        textBoxForCloundTiGongUri.Text = dataList[9];
                        if (dataList.Count > 10)
                        {
                            passwordBoxForCloundShouQuan.Password = dataList[10];
                        }
                    }
                }
                // This runs whether or not the file existed, so it also reflects the controls'
                // default state. Comparing the nullable IsChecked with true treats an
                // indeterminate state as off.
                if (radioButtonGongXiangYes.IsChecked == true && radioButtonForCloundFree.IsChecked == true)
                {
                    groupBoxForCloundTiGongZheSet.IsEnabled = true;
                }
                else
                {
                    groupBoxForCloundTiGongZheSet.IsEnabled = false;
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// 检测网络内的其它设备，并建立通信
        /// </summary>
        public void NeiWangPcsCheckNewDispatcherTime()
        {
            // Each call creates and starts a separate timer. The local variable is dropped, but a
            // running DispatcherTimer stays referenced by its dispatcher, so polling continues
            // every two seconds on the UI thread.
            DispatcherTimer netWorkTimer = new DispatcherTimer();
            netWorkTimer.Interval = new TimeSpan(0, 0, 2);
            netWorkTimer.Tick += new EventHandler(timer_Tick);
            netWorkTimer.Start();
        }

        /// <summary>
        /// Runs on the UI thread, so it can change the bound collection and the client list
        /// directly. A MAC seen for the first time is registered and given a client. A known MAC
        /// whose remembered IP changed has its row address updated and its client rebuilt. A known
        /// MAC with the same IP, or with no dictionary entry, is left alone.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            List<NeiWangMachineIpAndMac> neiWangList = JqbLoginClass.GetNeiWangPcList();
            foreach (NeiWangMachineIpAndMac neiWangMachineIpAndMac in neiWangList)
            {
                if (!macStartedList.Contains(neiWangMachineIpAndMac.MachineMAC))
                {
                    Client2ForNeiWangCreateNewAndAddToList(neiWangMachineIpAndMac);
                }
                else if (macDataGridColDict.ContainsKey(neiWangMachineIpAndMac.MachineMAC))
                {
                    if (macDataGridColDict[neiWangMachineIpAndMac.MachineMAC] != neiWangMachineIpAndMac.MachineIP)
                    {
                        LogDataGridClass logDataGridClass = new LogDataGridClass();
                        logDataGridClass.LogType = string.Concat("与机器ip:", neiWangMachineIpAndMac.MachineIP);
                        logDataGridClass.LogTime = System.DateTime.Now.ToString();
                        JqbLogInsertDispatcher(logDataGridClass);
                        // addresscheck keeps the row's previous address so the old client can be
                        // found below. If no row carries this MAC, it stays empty,
                        // cloundcheckDataGrid stays a blank row, and the dictionary keeps the old
                        // IP.
                        string addresscheck = "";
                        ObrivexCloundSetDataGrid cloundcheckDataGrid = new ObrivexCloundSetDataGrid();
                        for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
                        {
                            if (jqbCloundSetDataGridCollection[i].Cloundsecret == neiWangMachineIpAndMac.MachineMAC)
                            {
                                cloundcheckDataGrid = jqbCloundSetDataGridCollection[i];
                                addresscheck = jqbCloundSetDataGridCollection[i].Cloundaddress;
                                // The row is changed in place before the client is rebuilt,
                                // because Client2ForNeiWangCreateNew reads Cloundaddress to build
                                // the endpoint.
                                jqbCloundSetDataGridCollection[i].Cloundaddress = neiWangMachineIpAndMac.MachineIP;
                                macDataGridColDict[neiWangMachineIpAndMac.MachineMAC] = neiWangMachineIpAndMac.MachineIP;
                                break;
                            }
                        }

                        bool hasClient = false;
                        for (int j = 0; j < clientForNeiWangList.Count; j++)
                        {
                            // The old client is found by comparing its endpoint host with the
                            // previous row address. If nothing matches, the new client is
                            // appended instead of replacing one.
                            if (clientForNeiWangList[j].Endpoint.Address.Uri.Host == addresscheck)
                            {
                                // The replaced client is aborted; its two timers stop on the closed state.
                                clientForNeiWangList[j].Abort();
                                // The replacement is built from the row that was just updated, so
                                // its endpoint already points at the new IP.
                                clientForNeiWangList[j] = Client2ForNeiWangCreateNew(cloundcheckDataGrid);
                                hasClient = true;
                                break;
                            }
                        }
                        if (!hasClient)
                        {
                            clientForNeiWangList.Add(Client2ForNeiWangCreateNew(cloundcheckDataGrid));
                        }

                    }                    
                }
            }
        }

        /// <summary>
        /// Registration must come first, because MacGotListAddAndShowLogAndDataGrid appends the row
        /// whose Cloundsecret holds this MAC, and the search below then finds it. If the MAC was
        /// already registered, no row is added and the earliest matching row is used.
        /// </summary>
        private void Client2ForNeiWangCreateNewAndAddToList(NeiWangMachineIpAndMac machineIpAndMac)
        {
            MacGotListAddAndShowLogAndDataGrid(machineIpAndMac);//此块注释后，不在日志到处显示该机器
            ObrivexCloundSetDataGrid cloundDataGrid = new ObrivexCloundSetDataGrid();
            for (int i = 0; i < jqbCloundSetDataGridCollection.Count; i++)
            {
                if (jqbCloundSetDataGridCollection[i].Cloundsecret == machineIpAndMac.MachineMAC)
                {
                    cloundDataGrid = jqbCloundSetDataGridCollection[i];
                    break;
                }
            }
            Service2ForOtherPcClient clientForNeiWang = Client2ForNeiWangCreateNew(cloundDataGrid);
            clientForNeiWangList.Add(clientForNeiWang);
        }

        /// <summary>
        /// Replaces the client at index i with a fresh one built from the given row, then registers
        /// the machine. Registration adds nothing when the MAC is already in macStartedList.
        /// </summary>
        private void ClientForNeiWangListUpdate(List<Service2ForOtherPcClient> clientForNeiWangList, int i, NeiWangMachineIpAndMac machineIpAndMac, ObrivexCloundSetDataGrid cloundDataGrid)
        {
            Service2ForOtherPcClient clientForNeiWang = Client2ForNeiWangCreateNew(cloundDataGrid);
            clientForNeiWangList[i] = clientForNeiWang;
            MacGotListAddAndShowLogAndDataGrid(machineIpAndMac);//此块注释后，不在日志到处显示该机器            
        }

        /// <summary>
        /// macStartedList keeps duplicates out, so a MAC gets one log entry and one row. The row
        /// uses the IP as both MachineIP and Cloundaddress, and the MAC as both MachineMAC and
        /// Cloundsecret. The Cloundsecret value is how timer_Tick and the creator methods find the
        /// row again.
        /// </summary>
        private void MacGotListAddAndShowLogAndDataGrid(NeiWangMachineIpAndMac machineIpAndMac)
        {
            if (!macStartedList.Contains(machineIpAndMac.MachineMAC))
            {
                macStartedList.Add(machineIpAndMac.MachineMAC);
                LogDataGridClass logDataGridClass = new LogDataGridClass();
                logDataGridClass.LogType = string.Concat("与计算机ip:", machineIpAndMac.MachineIP);
                logDataGridClass.LogTime = System.DateTime.Now.ToString();
                JqbLogInsertDispatcher(logDataGridClass);
                jqbCloundSetDataGridCollection.Add(new ObrivexCloundSetDataGrid { MachineIP = machineIpAndMac.MachineIP, MachineMAC = machineIpAndMac.MachineMAC, Cloundaddress = machineIpAndMac.MachineIP, Cloundsecret = machineIpAndMac.MachineMAC });
            }
        }

        /// <summary>
        /// Builds a client for one row and gives the row, the window and the client to a
        /// ClientCreationContext, whose tick handlers are driven by the two timers started here.
        /// When the row is null, it returns null before any client or timer exists.
        /// </summary>
        private Service2ForOtherPcClient Client2ForNeiWangCreateNew(ObrivexCloundSetDataGrid cloundDataGrid)
        {
            ClientCreationContext creationContext = new ClientCreationContext();
            creationContext.cloundDataGrid = cloundDataGrid;
            creationContext.Owner = this;
            if (creationContext.cloundDataGrid == null)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile("machineIpAndMac is NULL");
                return null;
            }            

            EndpointAddress endpointForNeiWang = new EndpointAddress(string.Concat("net.tcp://", (creationContext.cloundDataGrid.Cloundaddress), ":4553/Service2ForOtherPc"));
            creationContext.clientForNeiWang = new Service2ForOtherPcClient(endpointCofigName, endpointForNeiWang);
            // All ten completion events go to the same window handlers, so results from every
            // client arrive through one set of methods.
            creationContext.clientForNeiWang.TestDuanKouOpenBoolCompleted += clientForNeiWang_TestDuanKouOpenBoolCompleted;
            creationContext.clientForNeiWang.LoginCompleted += clientForNeiWang_LoginCompleted;
            creationContext.clientForNeiWang.GetCountOfBeforeMeCompleted += clientForNeiWang_GetCountOfBeforeMeCompleted;
            creationContext.clientForNeiWang.ReqTaskPaiDuiCompleted += clientForNeiWang_ReqTaskPaiDuiCompleted;
            creationContext.clientForNeiWang.SendDataBaseCompleted += clientForNeiWang_SendDataBaseCompleted;
            creationContext.clientForNeiWang.SendBytesCompleted += clientForNeiWang_SendBytesCompleted;
            creationContext.clientForNeiWang.SendCanShuListListCompleted += clientForNeiWang_SendCanShuListListCompleted;
            creationContext.clientForNeiWang.GetCountForCanSheToCacheCompleted += clientForNeiWang_GetCountForCanSheToCacheCompleted;
            creationContext.clientForNeiWang.GetJieGuoCompleted += clientForNeiWang_GetJieGuoCompleted;
            creationContext.clientForNeiWang.SetCloundGongXiangCompleted += clientForNeiWang_SetCloundGongXiangCompleted;
            // The one-second timer calls OnCheckTick on the context, and the ten-second timer
            // below calls OnFaultedTick. Both tick on the UI thread and hold the context while
            // they run.
            creationContext.timerForTestDuanKouAndLogion = new DispatcherTimer();
            creationContext.timerForTestDuanKouAndLogion.Interval = new TimeSpan(0, 0, 1);          
            creationContext.timerForTestDuanKouAndLogion.Tick += new EventHandler(creationContext.OnCheckTick);
            creationContext.timerForTestDuanKouAndLogion.Start();

            creationContext.timerForCheckFaulted = new DispatcherTimer();
            creationContext.timerForCheckFaulted.Interval = new TimeSpan(0, 0, 10);
            creationContext.timerForCheckFaulted.Tick += new EventHandler(creationContext.OnFaultedTick);
            creationContext.timerForCheckFaulted.Start();

            // Only the client is returned; the context stays reachable through the timers' tick
            // delegates.
            return creationContext.clientForNeiWang;
        }       

    }
}
