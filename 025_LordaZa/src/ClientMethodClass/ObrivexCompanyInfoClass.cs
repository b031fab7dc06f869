using System.Collections.Generic;
using LordaZa;

namespace ClientMethodClass
{
    /// <summary>
    /// 常用服务器(经纪公司)的键的列表: 交易服务器或行情服务器的.
    /// </summary>
    public static class ObrivexCompanyInfoClass
    {
        public static List<string> GetChangYongList(bool tradeBool)
        {
            return tradeBool ? JqbCtpServerDict.companyInfoChangYongBoolListForTrade : JqbCtpServerDict.companyInfoChangYongBoolListForMarket;
        }
    }
}
