/*
 * Builds and parses company-info strings of the form name-net-brokerId, and looks up server
 * address lists keyed by that same string. CompanyInfoGet writes the format that BrokerIdGet and
 * BrokerNameAndNetAndIdGet split on '-', so a name or net containing '-' gives more than three
 * parts.
 */
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LordaZa
{
    public class CompanyInfoHelp
    {
        public static string CompanyInfoGet(string companyName, string netName, int brokerId)
        {
            return companyName + "-" + netName + "-" + brokerId;
        }

        /// <summary>
        /// Takes the text after the last '-' as the broker id, so "A-B-42" gives "42". A zero or
        /// negative id gives "". When the input is null or the last part is not an integer, the
        /// exception is logged and "" is returned.
        /// </summary>
        public static string BrokerIdGet(string companyInfo)
        {
            string broderId = "";

            try
            {
                string[] companyInfoArry = companyInfo.Split(new char[] { '-' });
                int brokerIdTemp = Convert.ToInt32(companyInfoArry.Last());

                if (brokerIdTemp > 0)
                {
                    broderId = brokerIdTemp.ToString();
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }

            return broderId;
        }

        /// <summary>
        /// Sets the three ref values only when the string splits into exactly three parts and the
        /// last part is a positive integer; otherwise they keep what the caller passed in. For
        /// "A-B-C-7" nothing is set, since there are four parts.
        /// </summary>
        public static void BrokerNameAndNetAndIdGet(string companyInfo, ref string companyName, ref string netName, ref int brokerId)
        {
            try
            {
                string[] companyInfoArry = companyInfo.Split(new char[] { '-' });
                if (companyInfoArry.Length == 3)
                {
                    int brokerIdTemp = Convert.ToInt32(companyInfoArry.Last());
                    if (brokerIdTemp > 0)
                    {
                        brokerId = brokerIdTemp;
                        companyName = companyInfoArry[0];
                        netName = companyInfoArry[1];
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelp.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns a new list copied from the entry, so changes by the caller do not reach the
        /// dictionary. Returns null when the key is absent.
        /// </summary>
        public static List<string> AddressListGet(Dictionary<string, List<string>> jqbCtpServerDict, string companyInfo)
        {
            if (jqbCtpServerDict.ContainsKey(companyInfo))
            {
                return jqbCtpServerDict[companyInfo].ToList<string>();
            }
            return null;
        }

        /// <summary>
        /// Returns null both when the key is absent and when its list is empty.
        /// </summary>
        public static string AddressListFirstGet(Dictionary<string, List<string>> jqbCtpServerDict, string companyInfo)
        {
            if (jqbCtpServerDict.ContainsKey(companyInfo))
            {
                if (jqbCtpServerDict[companyInfo].Count > 0)
                {
                    return jqbCtpServerDict[companyInfo][0];
                }
                return null;
            }
            return null;
        }
    }
}
