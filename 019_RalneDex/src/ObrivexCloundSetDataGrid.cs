using System.Collections.ObjectModel;
using ObservableClass;

namespace RalneDex
{
    /// <summary>
    /// 云设置表格(dataGridForCloundSet)的一行: 一台局域网或云端计算机, 它的连接设置和机器信息
    /// </summary>
    public class ObrivexCloundSetDataGrid
    {
        //行号与名称
        public int index { get; set; }
        public string no { get; set; }
        public int count { get; set; }
        public int ObrivexBianHaoForCloundSetDataGrid { get; set; }
        public string name { get; set; }
        public string MachineName { get; set; }
        public string itemName { get; set; }
        public bool itemIncluded { get; set; }

        //地址与登录
        public string ip { get; set; }
        public string MachineIP { get; set; }
        public string mac { get; set; }
        public string MachineMAC { get; set; }
        public string uri { get; set; }
        public bool isHaveUri { get; set; }
        public string diyu { get; set; }
        public string tiGongZhe { get; set; }
        public string userName { get; set; }
        public string userPsw { get; set; }
        public string userPassword { get; set; }
        public string password { get; set; }
        public string YouHuaNo { get; set; }
        public string MachineOS { get; set; }
        public string Cloundaddress { get; set; }
        public string Cloundsecret { get; set; }
        public string Cloundpassword { get; set; }
        public string Cloundtype { get; set; }
        public bool Cloundisuse { get; set; }
        public string jqbYunType { get; set; }
        public string jqbServerMac { get; set; }

        //状态
        public string status { get; set; }
        public string State { get; set; }
        public bool isConnected { get; set; }
        public bool jqbCloundImageTrue { get; set; }
        public bool MachineStateForMoXingTest { get; set; }
        public int paiDuiCount { get; set; }
        public int paiduiCountForCloudGrid { get; set; }
        public int jqbYunCount { get; set; }
        public int canShuCount { get; set; }
        public int MachineSunCanShuZuHe { get; set; }
        public int MachineBeforeMeCanShuZuHe { get; set; }
        public float needTimeForOne { get; set; }
        public ObservableCollection<ZhiBiaoMoXingShuXingDataGridClassForTest> jqbCanShuDataGridCollection { get; set; } = new ObservableCollection<ZhiBiaoMoXingShuXingDataGridClassForTest>();

        //机器信息(ObrivexMachineInfo)
        public float cpuDoubleOne { get; set; }
        public float cpuUserStatus { get; set; }
        public float cpuAllStatus { get; set; }
        public float cpuPinLv { get; set; }
        public float cpuHeXin { get; set; }
        public float cpuHeXinCount { get; set; }
        public float cpuJinCheng { get; set; }
        public float cpuJinChengCount { get; set; }
        public float cpuAllPingLvAll { get; set; }
        public float pinLvSum { get; set; }
        public string infoList { get; set; }
        public string machineInfoStrings { get; set; }

        //云设置表格的列(CloundSet.csv 一行13列)
        public string ObrivexYunSheZhiMingChengDataGrid { get; set; }
        public string ObrivexYunDiZhiDataGrid { get; set; }
        public string ObrivexYunDuanKouDataGrid { get; set; }
        public string ObrivexYunFuWuMingChengDataGrid { get; set; }
        public string ObrivexYunDunShuDataGrid { get; set; }
        public string ObrivexYunPriceJiaoDuDataGrid { get; set; }
        public string ObrivexYunHuYaQingKongDataGrid { get; set; }
        public bool ObrivexYunNoplResendNumRemoteDataGrid { get; set; }
        public float ObrivexYunPlMonitorInMilliSeRemoteDataGrid { get; set; }
        public float ObrivexRemoteResultWaitInMilliSeRemoteDataGrid { get; set; }
        public float ObrivexRemoteResultReTryTimesMaxRemoteDataGrid { get; set; }
        public float ObrivexJianGeInMinuteRemoteDataGrid { get; set; }
        public string ObrivexYunBeiZhuDataGrid { get; set; }
        public bool ObrivexYunCheckVersionWrongDataGrid { get; set; }


        public ObrivexCloundSetDataGrid()
        {
        }

        /// <summary>服务器列出的一台云端计算机(類型"計算機", 以其MAC辨认)</summary>
        public ObrivexCloundSetDataGrid(MainWindow window, ObrivexMachineInfo machineInfo)
        {
            jqbYunType = "計算機";
            jqbServerMac = machineInfo.mac;
            JqbSetMachineInfo(machineInfo);
        }

        /// <summary>把服务器返回的机器信息写入这一行</summary>
        public void JqbSetMachineInfo(ObrivexMachineInfo machineInfo)
        {
            name = machineInfo.name;
            ip = machineInfo.ipAdress;
            mac = machineInfo.mac;
            uri = machineInfo.uri;
            tiGongZhe = machineInfo.tiGongZhe;
            cpuUserStatus = machineInfo.cpuUserStatus;
            cpuPinLv = machineInfo.cpuPinLv;
            cpuHeXinCount = machineInfo.cpuHeXinCount;
            cpuJinChengCount = machineInfo.cpuJinChengCount;
            pinLvSum = machineInfo.pinLvSum;
            machineInfoStrings = machineInfo.machineInfoStrings;
        }
    }
}
