/*
 * Computes close-order prices from a dictionary of the latest futures quotes keyed by an int
 * label, and picks the offset flag for closing a position. Each price method first checks that the
 * label is present, then reads the opposite side of the book: a Buy uses the first ask level and a
 * Sell uses the first bid level. Some methods also shift that price by a number of ticks and clamp
 * it to the daily limit prices. A missing label, or a direction other than Buy or Sell, yields 0,
 * so callers must treat 0 as "no price". The TodayPosBool overloads produce the flag that
 * OffsetFlagTypeGet takes.
 */
using SolbeTix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DoubleUpDownPopup;

namespace LordaZa
{
    public class CtpCloseHelp
    {
        /// <summary>
        /// 调节最高价调节
        /// </summary>
        public static float tiaoForClose = 10;
        /// <summary>
        /// 卖一买一价格
        /// </summary>
        /// <returns></returns>
        public static float PriceBuySell(Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> obrivexQihuoAllNewestDict, CTPDirectionType directionForClose, string instrumentId)
        {
            // Converts the instrument id to the int label used as the dictionary key, then defers
            // to the int overload.
            int label = LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(instrumentId);
            return PriceBuySell(obrivexQihuoAllNewestDict, directionForClose, label);
        }
        public static float PriceBuySell(Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> obrivexQihuoAllNewestDict, CTPDirectionType directionForClose, int label)
        {
            if (!obrivexQihuoAllNewestDict.ContainsKey(label))
            {
                return 0;
            }
            switch (directionForClose)
            {
                case CTPDirectionType.Buy:
                    // A buy crosses to the ask side, so it takes the first sell price; a sell
                    // takes the first bid.
                    return obrivexQihuoAllNewestDict[label].mfSellPrice1;
                case CTPDirectionType.Sell:
                    return obrivexQihuoAllNewestDict[label].mfBuyPrice1;
            }
            return 0;
        }
        /// <summary>
        /// 调节级数价格
        /// </summary>
        /// <param name="priceTick"></param>
        /// <param name="tiao"></param>
        /// <param name="directionForClose"></param>
        /// <returns></returns>
        public static float PriceTiao(Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> obrivexQihuoAllNewestDict, float priceTick, float tiao, CTPDirectionType directionForClose, int label)
        {
            if (!obrivexQihuoAllNewestDict.ContainsKey(label))
            {
                return 0;
            }
            switch (directionForClose)
            {
                case CTPDirectionType.Buy:
                    // Moves the price tiao ticks past the best quote. For example, ask 3500 with
                    // priceTick 1 and tiao 10 gives 3510, and a sell with bid 3500 gives 3490.
                    return (float)(obrivexQihuoAllNewestDict[label].mfSellPrice1 + tiao * priceTick);
                case CTPDirectionType.Sell:
                    return (float)(obrivexQihuoAllNewestDict[label].mfBuyPrice1 - tiao * priceTick);
            }
            return 0;
        }
        /// <summary>
        /// 调节级数价格与限制范围内
        /// </summary>
        /// <param name="priceTick"></param>
        /// <param name="tiao"></param>
        /// <param name="directionForClose"></param>
        /// <returns></returns>
        public static float PriceTiaoAndLmt(Dictionary<int, ObrivexQiHuoClass.ObrivexQiHuo> obrivexQihuoAllNewestDict, float priceTick, float tiao, CTPDirectionType directionForClose, int label)
        {
            if (!obrivexQihuoAllNewestDict.ContainsKey(label))
            {
                return 0;
            }
            float price = 0;
            switch (directionForClose)
            {
                case CTPDirectionType.Buy:
                    price = obrivexQihuoAllNewestDict[label].mfSellPrice1 + tiao * priceTick;
                    // Uses the same tick shift as PriceTiao but caps it at the upper limit: ask
                    // 3500, tick 1 and tiao 10 give 3510, and an upper limit of 3505 returns 3505.
                    return Math.Min(price, obrivexQihuoAllNewestDict[label].upperLimitPrice);
                case CTPDirectionType.Sell:
                    price = obrivexQihuoAllNewestDict[label].mfBuyPrice1 - tiao * priceTick;
                    // Floored at the lower limit: bid 3500 minus 10 ticks is 3490, which is raised
                    // to 3495 if that is the lower limit.
                    return Math.Max(price, obrivexQihuoAllNewestDict[label].lowerLimitPrice);
            }
            return 0;

        }

        public static OffsetFlagType OffsetFlagTypeGet(string exchangeId, bool todayPosBool)
        {
            // Only SHFE and INE get CloseToday for a today position; every other exchange, and any
            // older position, gets Close.
            if (exchangeId == CtpExchangeId.SHFE ||
                exchangeId == CtpExchangeId.INE)
            {
                if (todayPosBool)
                {
                    return OffsetFlagType.CloseToday;
                }
                else
                {
                    return OffsetFlagType.Close;
                }
            }
            else
            {
                return OffsetFlagType.Close;
            }
        }

        public static bool TodayPosBool(ObservableClass.ObrivexPostionDetailObservableClassForCtpExtend zhangHaoCangDan)
        {
            // A position counts as opened today only when PositionType equals the string "1"; any
            // other value, including null, gives false.
            if (zhangHaoCangDan.PositionType == "1")
            {
                return true;
            }
            return false;
        }
        public static bool TodayPosBool(CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend)
        {
            // In this overload, a today position is one whose open date equals the trading day.
            if (positionDetailExtend.TradingDay == positionDetailExtend.OpenDate)
            {
                return true;
            }
            return false;
        }
    }
}
