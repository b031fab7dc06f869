using System.Collections.Generic;
using System.Linq;

namespace ClientMethodClass
{
    /// <summary>
    /// 服务器地址字典的键(经纪公司名称、网关名和代码合成一个字符串)和地址列表.
    /// </summary>
    public static class ObrivexServiceAddressClass
    {
        private const char Separator = '|';

        public static string Key(string brokerName, string netName, int brokerId)
        {
            return brokerName + Separator + netName + Separator + brokerId;
        }

        /// <summary>
        /// 从键拆回名称、网关名和代码; 不是 Key 合成的键时名称为整个键.
        /// </summary>
        public static void GetBrokerNameAndId(string key, ref string brokerName, ref string netName, ref int brokerId)
        {
            string[] parts = key.Split(Separator);
            brokerName = parts[0];
            if (parts.Length == 3)
            {
                netName = parts[1];
                int.TryParse(parts[2], out brokerId);
            }
        }

        /// <summary>
        /// 输入的地址去掉首尾空白, 没有协议头的加 "tcp://".
        /// </summary>
        public static List<string> GetAddressListFromNormalEditString(List<string> addresses)
        {
            return addresses.Select(address => address.Trim()).Select(address => address.Contains("://") ? address : "tcp://" + address).ToList();
        }
    }
}
