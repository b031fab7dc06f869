using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// Mends of received quote records.
    /// </summary>
    public static class JqbReportForClientDictTransHelp
    {
        /// <summary>
        /// Sets the amount (mfAmount) of every record from startIndex on to 0.
        /// </summary>
        public static void JqbReportForClientDictZeroXLinAmount(List<ObrivexReportForClientDict> jqbReportForClientDictList, int startIndex)
        {
            for (int i = startIndex; i < jqbReportForClientDictList.Count; i++)
            {
                jqbReportForClientDictList[i].mfAmount = 0;
            }
        }
    }
}
