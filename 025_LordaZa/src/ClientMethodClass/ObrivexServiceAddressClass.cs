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

        /// <summary>
        /// 从地址文件读入: 每行 "trade 或 simulate,经纪公司键,地址,地址..."; trade 行进交易字典, simulate 行进模拟字典.
        /// </summary>
        public static void SetServicesAddressFormFile(string fileName, Dictionary<string, List<string>> tradeDict, Dictionary<string, List<string>> simulateDict)
        {
            foreach (string line in System.IO.File.ReadAllLines(fileName))
            {
                string[] fields = line.Split(',');
                if (fields.Length < 3)
                    continue;
                Dictionary<string, List<string>> dict = fields[0].Trim() == "simulate" ? simulateDict : tradeDict;
                dict[fields[1].Trim()] = GetAddressListFromNormalEditString(fields.Skip(2).ToList());
            }
        }
    }
}
