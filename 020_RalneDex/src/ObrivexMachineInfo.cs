/*
 * Describes one machine in a pool: its id, name, region, provider, addresses, connection password
 * and load figures such as CPU usage, frequency, core and process counts. Every field is a data
 * member, so the whole record travels through data-contract serialization as well as binary
 * serialization.
 */
using System;
using System.Management;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace RalneDex
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexMachineInfo
    {
        [DataMember]
        public int id;
        [DataMember]
        public string name;//机器名字
        [DataMember]
        public string diYu;//机器所在地域
        [DataMember]
        public string tiGongZhe;//机器提供者
        [DataMember]
        public string uri;//机器的URI地址 可以直接访问

        [DataMember]
        public string ipAdress;//机器的ip在主入口
        [DataMember]
        public string mac;//机器的MAc地址
        [DataMember]
        public string password;//机器的链接密码
        /// <summary>
        /// From here on the fields hold status and load; CPU usage is a percentage, and the core
        /// and process counts are stored as float like the frequency values.
        /// </summary>
        [DataMember]
        //公用信息
        public float cpuUserStatus;//cpu使用率百分比
        [DataMember]
        public bool loginedBool;//是否登陆
        [DataMember]
        public bool qiyongBool;//是否启用
        [DataMember]
        public float cpuPinLv;//cpu频率、主频
        [DataMember]
        public float cpuHeXinCount;//cpu核心数
        [DataMember]
        public float cpuJinChengCount;//进程数
        [DataMember]
        public float pinLvSum;//cpu频率和
        [DataMember]
        public string machineInfoStrings;//机器信息
    }
}
