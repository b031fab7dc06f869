using System.Collections.Generic;
using System.Linq;

namespace LordaZa
{
    /// <summary>
    /// Reads a company's address list with the scheme prefix stripped, and makes copies of a server
    /// table whose lists can be changed on their own.
    /// </summary>
    public class ServerDictHelp
    {
        public static List<string> IpListGet(Dictionary<string,List<string>> jqbCtpServerDict,string companyInfo)
        {
            // Indexing the dictionary throws KeyNotFoundException when companyInfo is not one of
            // its keys.
            return AddressHelp.IpListGet(jqbCtpServerDict[companyInfo]);
        }
        public static Dictionary<string, List<string>> jqbCtpServerDictFuZhiNotRef(Dictionary<string, List<string>> jqbCtpServerDictIn)
        {
            Dictionary<string, List<string>> fuzhiRes = new Dictionary<string, List<string>>();
            foreach (KeyValuePair<string, List<string>> kvp in jqbCtpServerDictIn)
            {
                // ToList gives each key a new list, so adding or removing entries in the copy
                // leaves the input's lists unchanged; the strings themselves are shared.
                fuzhiRes.Add(kvp.Key,kvp.Value.ToList());
            }
            return fuzhiRes;
        }
    }
}
