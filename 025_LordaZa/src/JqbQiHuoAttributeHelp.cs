using System.Collections.Generic;
using EldeLio;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// Contract attributes a fill's commission needs: the contract multiplier and the commission
    /// rates of the instrument.
    /// </summary>
    public class JqbQiHuoAttributeHelp
    {
        /// <summary>
        /// Multiplier of the instrument's product: "rb1810" is product "rb".
        /// </summary>
        public static int JqbGetVolumeMultipleForClient(string instrumentId)
        {
            return ObrivexQiHuoHuanShan.GetQihuoDunShuK(ObrivexConvert.ObrivexGetQihuoPinZhongFromInstrume(instrumentId));
        }

        /// <summary>
        /// The instrument's rates as queried from the broker; all rates 0 when none was queried.
        /// </summary>
        public static CThostFtdcInstrumentCommissionRateField JqbGetInstrumentCommissionRate(Dictionary<string, CThostFtdcInstrumentCommissionRateField> commisionRateDict, string instrumentId)
        {
            CThostFtdcInstrumentCommissionRateField commissionRate;
            if (commisionRateDict.TryGetValue(instrumentId, out commissionRate))
            {
                return commissionRate;
            }
            return new CThostFtdcInstrumentCommissionRateField();
        }
    }
}
