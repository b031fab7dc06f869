using System;
using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// Price steps of the contracts, from the instrument records the broker sends after the CTP
    /// login (JqbMarketSubHelpFor单示例 queries them).
    /// </summary>
    public class CtpCodeAttr
    {
        public static Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict = new Dictionary<string, CThostFtdcInstrumentField>();

        /// <summary>
        /// The price rounded to the contract's price step, which jiGe receives: 3500.3 on a step
        /// of 0.5 gives 3500.5. A contract the broker has not sent keeps its price, with a step
        /// of 1.
        /// </summary>
        public static double GetHasMeasureCodePriceFromNotMeasureCode(string instrumentId, double price, out float jiGe)
        {
            CThostFtdcInstrumentField instrumentField;
            lock (instrumentFieldDict)
            {
                if (instrumentId == null || !instrumentFieldDict.TryGetValue(instrumentId, out instrumentField) || instrumentField.PriceTick <= 0)
                {
                    jiGe = 1f;
                    return price;
                }
            }
            jiGe = (float)instrumentField.PriceTick;
            return Math.Round(price / instrumentField.PriceTick) * instrumentField.PriceTick;
        }
    }
}
