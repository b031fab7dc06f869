/*
 * Converts CTP exchange codes into display names and finds an instrument's exchange code from the
 * position details.
 */
using System.Collections.Generic;
using System.Linq;
using SolbeTix;
using System.Collections.Concurrent;

namespace LordaZa
{
    public class CtpExchangeIdHelp
    {
        /// <summary>
        /// Only the four codes SHFE, CZCE, DCE and CFFEX map to a LetterFront string. Any other
        /// value, null included, returns "".
        /// </summary>
        public static string ExchangeIdChn(string exchangeIdEng)
        {
            string exchangeIdChn = "";
            switch (exchangeIdEng)
            {
                case CtpExchangeId.SHFE:
                    exchangeIdChn = LetterFront.SHFEStr;
                    break;
                case CtpExchangeId.CZCE:
                    exchangeIdChn = LetterFront.CZCEStr;
                    break;
                case CtpExchangeId.DCE:
                    exchangeIdChn = LetterFront.DCEStr;
                    break;
                case CtpExchangeId.CFFEX:
                    exchangeIdChn = LetterFront.CFFEXStr;
                    break;
            }
            return exchangeIdChn;
        }

        /// <summary>
        /// Scans a snapshot of the keys and returns the ExchangeID of the first detail whose
        /// InstrumentID matches, in dictionary order. Returns null when no detail holds the
        /// instrument.
        /// </summary>
        public static string ExchangeIdEngGet(Dictionary<string, CThostFtdcInvestorPositionDetailField> positionDetailDict, string instrumentId)
        {
            List<string> posiDetailKeyList = positionDetailDict.Keys.ToList<string>();
            foreach (string posiDetailKey in posiDetailKeyList)
            {
                if (positionDetailDict[posiDetailKey].InstrumentID == instrumentId)
                {
                    return positionDetailDict[posiDetailKey].ExchangeID;
                }
            }
            return null;
        }
    }
}
