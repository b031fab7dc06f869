/*
 * Looks up per-instrument contract data for order and position calculations: volume multiple,
 * price tick, margin rate and commission rate. A static dictionary of instrument fields is loaded
 * from a file or replaced as a whole by InstrumentIdUpdate. VolumeMul and PriceTick read that
 * dictionary first and fall back to JqbFileHelp values, keyed by a trimmed instrument id, when the
 * id is missing. GetVolMulAndPriceTickAndMarginRate does the same against the dictionaries of a
 * trade helper instance. The margin and commission lookups take their dictionary as an argument
 * and return a default when no entry applies.
 */
using System.Collections.Generic;
using System.IO;
using CTPInterop;
using SolbeTix;

namespace LordaZa
{
    public class PrickTickAndVolMulAndMarginRateAndComminHelp
    {
        /// <summary>
        /// 每个合约的tick和volupm设置信息
        /// </summary>
        public static Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict = new Dictionary<string, CThostFtdcInstrumentField>();

        /// <summary>
        /// 获得合约的冲定合约的volumeMul与priceTick与marginRate
        /// </summary>
        /// <param name="instrumentID">合约</param>
        /// <param name="direction">方向</param>
        /// <param name="volumeMul">输出的放大倍数</param>
        /// <param name="priceTick">最小变动单位</param>
        /// <param name="marginRate">保证金比率</param>
        public static void GetVolMulAndPriceTickAndMarginRate(ObrivexCtpTradeHelp ctpTradeHelp, string instrumentID, CTPDirectionType direction, ref int volumeMul, ref double priceTick,
            ref double marginRate)
        {
            // With a null helper all three ref values stay as passed in, so callers need to set
            // defaults before the call.
            if (ctpTradeHelp != null)
            {
                // Values found here come from the helper's own dictionary. The static
                // instrumentFieldDict of this class is not used by this method.
                if (ctpTradeHelp.instrumentFieldDict.ContainsKey(instrumentID))
                {
                    volumeMul = ctpTradeHelp.instrumentFieldDict[instrumentID].VolumeMultiple;
                    priceTick = ctpTradeHelp.instrumentFieldDict[instrumentID].PriceTick;
                }
                else
                {
                    // The fallback looks up the trimmed id, while the dictionary lookup above uses
                    // the full id.
                    string instrumentIdTmp = JqbFileHelp.JqbInstrumentIdTrLite(instrumentID);
                    volumeMul = JqbFileHelp.JqbVolumeMul(instrumentIdTmp);
                    priceTick = JqbFileHelp.JqbPriceTick(instrumentIdTmp);
                }

                // The margin rate is looked up with the untrimmed id, so it stays at 0.13 unless
                // the margin dictionary has that exact key.
                marginRate = JqbGetMarginRate(ctpTradeHelp.marginRateDict, instrumentID, direction);
            }
        }
        public static void InstrumentIdFileRead()
        {
            string ctpTradeInstrumentDictFullFileName = Window1.jqbAppStartPath + @"\data\baseData\" + CtpTradeInstrumentDictAndDictSerAndDesHelp.directoryForCtpTradeBaseData + @"\ctpTradeInstrumentDict.txt";
            // When the file is missing, the dictionary keeps what it already held: empty at
            // start-up, or whatever InstrumentIdUpdate last stored.
            if (File.Exists(ctpTradeInstrumentDictFullFileName))
            {
                // The returned object replaces the dictionary reference after a cast, and the cast
                // throws if the file holds an object of another type.
                instrumentFieldDict = (Dictionary<string, CThostFtdcInstrumentField>)ClientStatusSaveHelp.StatusSaveHelp.ObjectRead(instrumentFieldDict, ctpTradeInstrumentDictFullFileName);
            }
        }
        public static void InstrumentIdUpdate(Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDictTmp)
        {
            // Only the reference is stored, so later changes the caller makes to that dictionary
            // also show up in lookups here.
            instrumentFieldDict = instrumentFieldDictTmp;
        }
        public static int VolumeMul(string instrumentID)
        {
            if (instrumentFieldDict.ContainsKey(instrumentID))
            {
                return instrumentFieldDict[instrumentID].VolumeMultiple;
            }
            else
            {
                string instrumentIdTmp = JqbFileHelp.JqbInstrumentIdTrLite(instrumentID);
                return JqbFileHelp.JqbVolumeMul(instrumentIdTmp);
            }
        }
        public static double PriceTick(string instrumentID)
        {
            if (instrumentFieldDict.ContainsKey(instrumentID))
            {
                return instrumentFieldDict[instrumentID].PriceTick;
            }
            else
            {
                string instrumentIdTmp = JqbFileHelp.JqbInstrumentIdTrLite(instrumentID);
                return JqbFileHelp.JqbPriceTick(instrumentIdTmp);
            }
        }
        /// <summary>
        /// 得到保证金比率的方法
        /// </summary>
        /// <param name="marginRateDict">存放保证金率的字典</param>
        /// <param name="InstrumentID">合约</param>
        /// <param name="direction">合约的方向</param>
        /// <returns></returns>
        public static double JqbGetMarginRate(Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict, string InstrumentID, CTPDirectionType direction)
        {
            //保证金比率默认为13%，字典中有该合约按金额的保证金率时取该值
            double marginRate = 0.13;
            // For example, a Buy with LongMarginRatioByMoney 0.1 returns 0.1. A ratio of 0 or
            // below keeps 0.13. Every direction other than Buy uses the short ratio.
            if (marginRateDict.ContainsKey(InstrumentID))
            {
                if (direction == CTPDirectionType.Buy)
                {
                    if (marginRateDict[InstrumentID].LongMarginRatioByMoney > 0)
                    {
                        marginRate = marginRateDict[InstrumentID].LongMarginRatioByMoney;
                    }
                }
                else
                {
                    if (marginRateDict[InstrumentID].ShortMarginRatioByMoney > 0)
                    {
                        marginRate = marginRateDict[InstrumentID].ShortMarginRatioByMoney;
                    }
                }
            }
            return marginRate;
        }
        /// <summary>
        /// 交易所的保证金率
        /// </summary>
        /// <param name="instrumentFieldDict"></param>
        /// <param name="InstrumentID"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static double JqbGetMarginRatioExch(Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict, string InstrumentID, CTPDirectionType direction)
        {
            // The default here is 0.0, not the 0.13 used by JqbGetMarginRate, so a zero result
            // means no exchange ratio is known for that side.
            double marginRate = 0.0;
            if (instrumentFieldDict.ContainsKey(InstrumentID))
            {
                if (direction == CTPDirectionType.Buy)
                {
                    if (instrumentFieldDict[InstrumentID].LongMarginRatio > 0)
                    {
                        marginRate = instrumentFieldDict[InstrumentID].LongMarginRatio;
                    }
                }
                else
                {
                    if (instrumentFieldDict[InstrumentID].ShortMarginRatio > 0)
                    {
                        marginRate = instrumentFieldDict[InstrumentID].ShortMarginRatio;
                    }
                }
            }
            return marginRate;
        }

        public static CThostFtdcInstrumentCommissionRateField JqbGetCommisionRate(Dictionary<string, CThostFtdcInstrumentCommissionRateField> commisionRateDict, string InstrumentId)
        {
            // Commission is keyed by the trimmed id, unlike the margin lookups. A miss returns a
            // newly constructed field rather than null.
            string instrumentIdTmp = JqbFileHelp.JqbInstrumentIdTrLite(InstrumentId);
            if (commisionRateDict.ContainsKey(instrumentIdTmp))
            {
                return commisionRateDict[instrumentIdTmp];
            }
            else
            {
                return new CThostFtdcInstrumentCommissionRateField();
            }
        }
    }
}
