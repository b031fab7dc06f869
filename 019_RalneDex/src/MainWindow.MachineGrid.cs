/*
 * Builds and maintains the machine grid rows that MainWindow shows, and drives parameter
 * generation from a timer. ObserCollInit reads the local machine's info and inserts it as row 0.
 * It then starts a one-second DispatcherTimer whose MachineInfoHandler targets that row, records
 * the MAC-to-IP pair and starts the server. The row builders turn ObrivexMachineInfo into grid
 * rows, and JqbGetOthersPcUseableCount tallies rows by their "no" label. The CheckCanShuAllCopy
 * tick watches the parameter dictionaries, triggering the first or a follow-up round of parameter
 * creation. CloundGongXiangStatusSaveTpl copies the sharing controls into CloundSettings and saves
 * them off the UI thread.
 */
using SolbeTix;
using Microsoft.CSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Security;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Xml.Serialization;
using System.Windows.Threading;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using RalneDex.Service3ForSubDataBase;
using System.ServiceModel.Channels;


namespace RalneDex
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {


        /// <summary>
        /// Adds to the caller's counters rather than resetting them, and only counts rows with
        /// isHaveUri set. Example: starting from zeros with the local row "01" and two "超级收费" rows,
        /// countOfJqbCloundFree ends at 2 and countOfNeiWang stays 0. The local row falls through
        /// to default because its label is "01".
        /// </summary>
        public void JqbGetOthersPcUseableCount(ref int countOfNeiWang,ref int countOfJqbCloundFree,ref int countOfJqbCloundShouFei, ref int countOfCustomPc){

            ObrivexCloundSetDataGrid jqbCloundSetDataGridForEnumItem;

            foreach (var item in jqbCloundSetDataGridCollection)
            {
                jqbCloundSetDataGridForEnumItem = item;

                if (jqbCloundSetDataGridForEnumItem.isHaveUri)
                {

                    switch (jqbCloundSetDataGridForEnumItem.no)
                    {
                        case "内网计算":
                            countOfNeiWang++;
                            break;
                        case "超级收费":
                            countOfJqbCloundFree++;
                            break;
                        default:
                            break;

                    }

                }



            }

        }

        /// <summary>
        /// The static flag yiChuanBool picks which helper produces the batch of countOfSend
        /// parameter lists; both helpers receive the same count.
        /// </summary>
        private static List<List<CanShu>> JqbGetCanShuListListForSuanFa(int countOfSend)
        {

            if (!MainWindow.yiChuanBool)
            {
                return ObrivexCanShuDictConHelp.ObrivexGetCanShuListListToSend(countOfSend);
            }

            return CanShuZhuHeCreateHelpForYiChuan.JqbGetCanShuListListForSuanFa(countOfSend);
        }

        /// <summary>
        /// Only acts when the Copy dictionary is empty. If the All dictionary is also empty, it
        /// creates the first parameter set; otherwise it runs CreateCanShuAfterFirst and reports
        /// the result in the title.
        /// </summary>
        private void timerForCheckCanShuAllCopy_Tick(object sender, EventArgs e)
        {

            // This diagnostic title is replaced by the branches below whenever the Copy dictionary
            // is empty.
            string str= "*****CanShuDictConHelp-" + ObrivexCanShuDictConHelp.canShuDictCon.Count + ",CanShuDictConHelpForYiChuanAll-" + ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon.Count + ",CanShuDictConHelpForYiChuanAllCopy-" + ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon.Count + ",TestStartSum-"+CanShuZhuHeCreateHelpForYiChuan.indexOfZhongQunCreate;

            this.Title = str;

                if (ObrivexCanShuDictConHelpForYiChuanAllCopy.canShuDictCon.Count < 1)
                {

                    if (ObrivexCanShuDictConHelpForYiChuanAll.canShuDictCon.Count < 1)
                    {

                        this.Title = "100";
                        CanShuZhuHeCreateHelpForYiChuan.CreateCanShuFirst(zhiBiaoMoXingShuXingDataGridList);

                    }
                    else
                    {

                        this.Title = "当前任务已完成，ObrivexCanShuDictConHelpForYiChuanAll没完成！";


                        string valueStringCan = CanShuZhuHeCreateHelpForYiChuan.CreateCanShuAfterFirst(zhiBiaoMoXingShuXingDataGridList);

                        string sum = "";

                        // Concatenates every range entry without a separator; Value[0] is shown as
                        // the minimum and Value[1] as the maximum.
                        foreach (var item in CanShuZhuHeCreateHelpForYiChuan.fanWeiNewDict)
                        {
                            sum += "值域:" + item.Key + ",最小:" + item.Value[0] + ",最大:" + item.Value[1];
                        }


                        // A null or empty result leaves the "task finished" title in place and
                        // does nothing else.
                        if (!valueStringCan.JqbIsNullOrEmptyForString())
                        {
                            Boolean isTrue = true;
                            // true.ToString() is "True", so this is an exact, case-sensitive
                            // string match. Any other non-empty result takes the else branch and
                            // closes the window.
                            if (valueStringCan == isTrue.ToString())
                            {
                                this.Title = "参数已获得，种群序号:" + CanShuZhuHeCreateHelpForYiChuan.indexOfZhongQunCreate + "\n" + sum;
                            }
                            else
                            {
                                this.Title = "参数已调整，种群序号:" + CanShuZhuHeCreateHelpForYiChuan.indexOfZhongQunCreate + "\n" + sum;
                                this.Close();
                            }
                        }

                    }


                }

        }

        /// <summary>
        /// Order matters here: the local row must be inserted at position 0 before the timer
        /// starts, because the handler is given indexOfCol 0 and updates that row on each
        /// one-second tick.
        /// </summary>
        public void ObserCollInit()
        {

            ObrivexMachineInfo machineInfoTimer;
            ObrivexCloundSetDataGrid jqbCloundSetDataGridTimer;
            DispatcherTimer timerForCheckSeverCpuAndProcess;

            MachineInfoHandler machineInfoHandler = new MachineInfoHandler();
            machineInfoHandler.mainWindow = this;

            machineInfoTimer = Wmi.GetMachineInfo();
            macForLocalForNeiWangUse = Wmi.GetMac();

            this.Title = "JqbGetMacSuccessInfo::mac=" + macForLocalForNeiWangUse;

            jqbCloundSetDataGridTimer = this.JqbGetCloundSetDataGridForBenJi(machineInfoTimer);
            // Inserting at the front keeps the local machine first even if other rows were already
            // added. Its index field is still set to 1 by the builder.
            jqbCloundSetDataGridCollection.Insert(0, jqbCloundSetDataGridTimer);

            timerForCheckSeverCpuAndProcess = new System.Windows.Threading.DispatcherTimer();
            timerForCheckSeverCpuAndProcess.Interval = new TimeSpan(0, 0, 1);
            machineInfoHandler.indexOfCol = 0;
            timerForCheckSeverCpuAndProcess.Tick += new EventHandler(machineInfoHandler.OnMachineInfoTick);

            timerForCheckSeverCpuAndProcess.Start();

            // The MAC-to-IP entry is recorded only when the machine info returned a non-empty MAC.
            if (!string.IsNullOrEmpty(machineInfoTimer.mac))
            {
                macDataGridColDict.Add(machineInfoTimer.mac, machineInfoTimer.ipAdress);
            }

            this.JqbStartSever();


        }

       




        /// <summary>
        /// 更新指定行的CPU状态、IP和名称
        /// </summary>
        private void JqbCloundDataGridColCpuChange(int indexOfCol, ObrivexMachineInfo machineInfoTimer)
        {
            // Overwrites only the CPU usage, IP and name of the row at indexOfCol. Frequency, core
            // and process counts keep the values set when the row was built.
            jqbCloundSetDataGridCollection[indexOfCol].cpuDoubleOne = machineInfoTimer.cpuUserStatus;
            jqbCloundSetDataGridCollection[indexOfCol].ip = machineInfoTimer.ipAdress;
            jqbCloundSetDataGridCollection[indexOfCol].name = machineInfoTimer.name;
        }

        /// <summary>
        /// 获取本机服务器端DG
        /// </summary>
        public ObrivexCloundSetDataGrid JqbGetCloundSetDataGridForBenJi(ObrivexMachineInfo machineInfo)
        {
            ObrivexCloundSetDataGrid jqbCloundSetDataGrid = new ObrivexCloundSetDataGrid();
            // The label "01" matches no case in JqbGetOthersPcUseableCount, so the local row is
            // never counted there.
            jqbCloundSetDataGrid.index = 1;
            jqbCloundSetDataGrid.name = machineInfo.name;
            jqbCloundSetDataGrid.no = "01";
            jqbCloundSetDataGrid.ip = machineInfo.ipAdress;
            jqbCloundSetDataGrid.isHaveUri = true;


            jqbCloundSetDataGrid.cpuDoubleOne = machineInfo.cpuUserStatus;
            jqbCloundSetDataGrid.cpuAllStatus = machineInfo.cpuPinLv;
            jqbCloundSetDataGrid.cpuHeXin = machineInfo.cpuHeXinCount;
            jqbCloundSetDataGrid.cpuJinCheng = machineInfo.cpuJinChengCount;
            jqbCloundSetDataGrid.cpuAllPingLvAll = machineInfo.pinLvSum;

            jqbCloundSetDataGrid.infoList = machineInfo.machineInfoStrings;

            return jqbCloundSetDataGrid;
        }

        public ObrivexCloundSetDataGrid JqbGetCloundSetDataGridForCloundSuperMachine(ObrivexMachineInfo superMachineInfo)
        {
            ObrivexCloundSetDataGrid jqbCloundSetDataGrid = new ObrivexCloundSetDataGrid();
            // The row number is taken from the current count before the row is added. For example,
            // with two rows present the new row gets 3, which fits only if the caller appends it.
            jqbCloundSetDataGrid.index = jqbCloundSetDataGridCollection.Count() + 1;
            jqbCloundSetDataGrid.name = superMachineInfo.name;
            // This label is the one JqbGetOthersPcUseableCount tallies into countOfJqbCloundFree.
            jqbCloundSetDataGrid.no = "超级收费";
            jqbCloundSetDataGrid.mac = superMachineInfo.mac;
            jqbCloundSetDataGrid.ip = superMachineInfo.ipAdress;
            jqbCloundSetDataGrid.uri = superMachineInfo.uri;
            jqbCloundSetDataGrid.tiGongZhe = superMachineInfo.tiGongZhe;
            jqbCloundSetDataGrid.isHaveUri = true;


            jqbCloundSetDataGrid.cpuDoubleOne = superMachineInfo.cpuUserStatus;
            jqbCloundSetDataGrid.cpuAllStatus = superMachineInfo.cpuPinLv;
            jqbCloundSetDataGrid.cpuHeXin = superMachineInfo.cpuHeXinCount;
            jqbCloundSetDataGrid.cpuJinCheng = superMachineInfo.cpuJinChengCount;
            jqbCloundSetDataGrid.cpuAllPingLvAll = superMachineInfo.pinLvSum;
            jqbCloundSetDataGrid.infoList = superMachineInfo.machineInfoStrings;

            return jqbCloundSetDataGrid;
        }



        /// <summary>
        /// Reads every control on the calling thread, then hands only the filled CloundSettings
        /// object to a background task. The controls are not touched off the UI thread.
        /// </summary>
        private void CloundGongXiangStatusSaveTpl()
        {
            try
            {
                CloundSettings cloundSettings = new CloundSettings();
                // IsChecked is bool?; .Value throws if a radio button is indeterminate, and the
                // catch below then shows the exception.
                cloundSettings.gongXiangNotBool = radioButtonForGongXiangNo.IsChecked.Value;
                cloundSettings.gongXiangYesBool = radioButtonGongXiangYes.IsChecked.Value;
                cloundSettings.passwordForGongXiang = passwordBoxForGongXiang.Password;


                cloundSettings.fanWeiForBenDiBool = radioButtonForBenDiGongXiang.IsChecked.Value;
                cloundSettings.fanWeiForCloundFreeBool = radioButtonForCloundFree.IsChecked.Value;

                cloundSettings.startAutoBool = radioButtonForAuto.IsChecked.Value;
                cloundSettings.startShouDongBool = radioButtonForShouDong.IsChecked.Value;

                // Stores the selected position, not the item text, so an empty selection is saved
                // as "-1".
                cloundSettings.minutesForQieHuan = comboBoxForTimeQieHuan.SelectedIndex.ToString();

                cloundSettings.name = textBoxForCloundTiGongName.Text;
                cloundSettings.uri = textBoxForCloundTiGongUri.Text;

                cloundSettings.passwordForCloundShouQuan = passwordBoxForCloundShouQuan.Password;

                // The task is not awaited, so exceptions thrown inside Save do not reach the catch
                // below.
                System.Threading.Tasks.Task.Run(new Action(cloundSettings.Save));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

    }
}
