/*
 * Loads and saves two server tables, one for trade and one for market, together with a list of
 * company keys for each, in files under Window1.jqbAppStartPath. Each table maps a company key to
 * its list of server addresses. The Read methods replace the static fields with what
 * StatusSaveHelp.ObjectRead gives back, and the Write methods save both the table and its list, so
 * a Read is needed before these fields hold saved data.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClientStatusSaveHelp;


namespace LordaZa
{
    public class JqbCtpServerDict
    {
        /// <summary>
        /// Filled by JqbCtpServerSetValueForTradeRead, which replaces this empty default with the
        /// loaded object.
        /// </summary>
        public static Dictionary<string, List<string>> jqbCtpServerDictForTrade = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> obrivexCtpServerDictForMarket = new Dictionary<string, List<string>>();
        /// <summary>
        /// Holds company keys of the trade table; when no saved list file exists it starts as every
        /// key of that table.
        /// </summary>
        public static List<string> companyInfoChangYongBoolListForTrade = new List<string>();
        public static List<string> companyInfoChangYongBoolListForMarket = new List<string>();

        /// <summary>
        /// Static initializers run when the class is first used, so these paths take whatever
        /// jqbAppStartPath holds at that moment.
        /// </summary>
        public static string fileNameForTradeDict = Window1.jqbAppStartPath + @"\ServerDictForTrade.dat";
        public static string fileNameForMarketDict = Window1.jqbAppStartPath + @"\ServerDictForMarket.dat";
        public static string fileNameForChangYongServerListTrade = Window1.jqbAppStartPath + @"\ChangYongServerListForTrade.dat";
        public static string fileNameForChangYongServerListMarket = Window1.jqbAppStartPath + @"\ChangYongServerListForMarket.dat";

        public static void JqbCtpServerSetValueForTradeRead()
        {
            // The "as" cast yields null when the object that is read is not a Dictionary<string,
            // List<string>>.
            jqbCtpServerDictForTrade = StatusSaveHelp.ObjectRead(jqbCtpServerDictForTrade, fileNameForTradeDict) as Dictionary<string, List<string>>;
            if (!File.Exists(fileNameForChangYongServerListTrade))
            {
                // The key list is taken only after the table has been read, so it reflects the
                // loaded keys and is a separate list from the dictionary.
                companyInfoChangYongBoolListForTrade = jqbCtpServerDictForTrade.Keys.ToList();
                return;
            }
            companyInfoChangYongBoolListForTrade = StatusSaveHelp.ObjectRead(companyInfoChangYongBoolListForTrade, fileNameForChangYongServerListTrade) as List<string>;
        }

        public static void JqbCtpServerSetValueForMarketRead()
        {
            // Same sequence as the trade read: the table is loaded first, because the fallback key
            // list is built from it.
            obrivexCtpServerDictForMarket = StatusSaveHelp.ObjectRead(obrivexCtpServerDictForMarket, fileNameForMarketDict) as Dictionary<string, List<string>>;
            if (!File.Exists(fileNameForChangYongServerListMarket))
            {
                companyInfoChangYongBoolListForMarket = obrivexCtpServerDictForMarket.Keys.ToList();
                return;
            }
            companyInfoChangYongBoolListForMarket = StatusSaveHelp.ObjectRead(companyInfoChangYongBoolListForMarket, fileNameForChangYongServerListMarket) as List<string>;
        }

        public static void JqbCtpServerSetValueForTradeWrite()
        {
            // The table and the key list are written to separate files, so a later read can find
            // the table file present while the list file is still missing.
            StatusSaveHelp.ObjectSave(jqbCtpServerDictForTrade, fileNameForTradeDict);
            StatusSaveHelp.ObjectSave(companyInfoChangYongBoolListForTrade, fileNameForChangYongServerListTrade);
        }

        public static void JqbCtpServerSetValueForMarketWrite()
        {
            StatusSaveHelp.ObjectSave(obrivexCtpServerDictForMarket, fileNameForMarketDict);
            StatusSaveHelp.ObjectSave(companyInfoChangYongBoolListForMarket, fileNameForChangYongServerListMarket);
        }
    }
}
