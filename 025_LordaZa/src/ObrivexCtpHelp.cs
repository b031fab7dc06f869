using System.Collections.Generic;
using System.Windows.Controls;

namespace LordaZa
{
    /// <summary>
    /// CTP 行情通道的服务器: 由公司信息("名称-网络-经纪商代码")查出经纪商代码、行情前置和交易前置.
    /// </summary>
    public class ObrivexCtpHelp
    {
        /// <summary>
        /// 经纪商代码取公司信息的最后一段; 前置地址取两个服务器字典里这家公司的地址, 没有则为空数组.
        /// </summary>
        public static void SetCtpServerAdressAndBrokeIdFromFile(string companyInfo, Dictionary<string, List<string>> ctpServerDictForMarket, Dictionary<string, List<string>> ctpServerDictForTrade, out string brokeId, out string[] frontAddrForData, out string[] frontAddrForTrade)
        {
            brokeId = CompanyInfoHelp.BrokerIdGet(companyInfo ?? "");
            List<string> dataList = CompanyInfoHelp.AddressListGet(ctpServerDictForMarket, companyInfo ?? "");
            List<string> tradeList = CompanyInfoHelp.AddressListGet(ctpServerDictForTrade, companyInfo ?? "");
            frontAddrForData = dataList == null ? new string[0] : dataList.ToArray();
            frontAddrForTrade = tradeList == null ? new string[0] : tradeList.ToArray();
        }

        /// <summary>
        /// 界面上选中的行情服务器(公司信息)及其经纪商代码和前置地址.
        /// </summary>
        public static void ObrivexSetDingYueHangQingServerForUi(ComboBox comboBox, Dictionary<string, List<string>> ctpServerDictForMarket, Dictionary<string, List<string>> ctpServerDictForTrade, out string brokeId, out string[] frontAddrForData, out string[] frontAddrForTrade, out string companyInfo)
        {
            companyInfo = comboBox.SelectedItem as string ?? "";
            SetCtpServerAdressAndBrokeIdFromFile(companyInfo, ctpServerDictForMarket, ctpServerDictForTrade, out brokeId, out frontAddrForData, out frontAddrForTrade);
        }
    }
}
