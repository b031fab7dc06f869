using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// Contract size and price step by product (the contract code less its month, "rb1810" gives
    /// "rb"), for contracts the session has no record of: taken from any contract of the same
    /// product among the instrument records the broker sent (CtpCodeAttr); 1 when none is known.
    /// </summary>
    public class JqbFileHelp
    {
        public static string JqbInstrumentIdTrLite(string instrumentId)
        {
            int i = 0;
            while (i < instrumentId.Length && char.IsLetter(instrumentId[i]))
            {
                i++;
            }
            return instrumentId.Substring(0, i);
        }

        public static int JqbVolumeMul(string pinZhong)
        {
            CThostFtdcInstrumentField instrumentField = InstrumentOfPinZhong(pinZhong);
            return instrumentField == null ? 1 : instrumentField.VolumeMultiple;
        }

        public static double JqbPriceTick(string pinZhong)
        {
            CThostFtdcInstrumentField instrumentField = InstrumentOfPinZhong(pinZhong);
            return instrumentField == null ? 1 : instrumentField.PriceTick;
        }

        private static CThostFtdcInstrumentField InstrumentOfPinZhong(string pinZhong)
        {
            lock (CtpCodeAttr.instrumentFieldDict)
            {
                foreach (KeyValuePair<string, CThostFtdcInstrumentField> kv in CtpCodeAttr.instrumentFieldDict)
                {
                    if (JqbInstrumentIdTrLite(kv.Key) == pinZhong)
                    {
                        return kv.Value;
                    }
                }
            }
            return null;
        }
    }
}
