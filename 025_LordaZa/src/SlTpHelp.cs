/*
 * Computes take-profit and stop-loss prices for an order from the entered price, the current best
 * quotes and two offset texts. If the entered price would cross the best opposite quote, that
 * quote replaces it, and both targets are then measured from the resulting order price. An offset
 * between 0 and 1 is a fraction of the price, and an offset of 1 or more is a number of price
 * ticks. Any other offset leaves the ref value as the caller passed it. Each result is then passed
 * through CtpCodeAttr for the instrument.
 */
using System.Collections.Generic;
using System.Windows;
using ZendeVo;
using System.Xml.Serialization;
using MyLovePingZhongClass;
using SolbeTix;
using ObrivexQiHuoClass;
using ClientMethodClass;
namespace LordaZa
{
    public class SlTpHelp
    {
        /// <summary>
        /// 根据给定的参数得到止赢止损价
        /// </summary>
        /// <param name="tp">输出的止赢价</param>
        /// <param name="sl">输出的止损价</param>
        /// <param name="instrumentId">合约代码</param>
        /// <param name="label">该合约放在jqbQihuoAllNewestDict对应的key 用于查找出jqbQihuoAllNewestDict[label]来</param>
        /// <param name="priceTick">最小变动单位</param>
        /// <param name="jqbQihuoAllNewestDict">该界面存放行情参数的字典</param>
        /// <param name="jqbComboBoxForPriceText">下单价格</param>
        /// <param name="doubleUpDownForOffsetTrText">止赢点差</param>
        /// <param name="doubleUpDownForOffsetSlText">止损点差</param>
        /// <param name="buyBool">方向</param>
        public static void SlTpPriceGet(ref double tp, ref double sl, string instrumentId, int label, double priceTick, Dictionary<int, ObrivexQiHuo> jqbQihuoAllNewestDict,
           string jqbComboBoxForPriceText,
            string doubleUpDownForOffsetTrText, string doubleUpDownForOffsetSlText, bool buyBool)
        {
            //得到止盈止损的价格
            double SellPrice = double.Parse(jqbComboBoxForPriceText);
            //计算orderPrice和tpPrice和slPrice
            double orderPrice = SellPrice;

            #region         //确定下单的价格

            // When there is no quote for this label, the typed price is used unchanged as the
            // order price.
            if (jqbQihuoAllNewestDict.ContainsKey(label))
            {
                if (buyBool)
                {
                    //下单价>=卖一价时，取卖一价
                    if (SellPrice >= jqbQihuoAllNewestDict[label].mfSellPrice1)
                    {
                        // For example, a buy entered at 3510 with best ask 3505 gives order price
                        // 3505. A buy entered at 3500 stays at 3500.
                        orderPrice = jqbQihuoAllNewestDict[label].mfSellPrice1;
                    }
                }
                else
                {
                    //下单价<=买一价时，取买一价
                    if (SellPrice <= jqbQihuoAllNewestDict[label].mfBuyPrice1)
                    {
                        // For example, a sell entered at 3490 with best bid 3495 gives order price
                        // 3495. A sell at or below the bid moves up to the bid.
                        orderPrice = jqbQihuoAllNewestDict[label].mfBuyPrice1;
                    }

                }
            }
            #endregion
            double offsetTp = Support.NumericParser.ParseDouble(doubleUpDownForOffsetTrText);

            #region 确定止赢

            float RtValue = 0;
            // Fraction case: with order price 3500 and offset 0.02, a buy gets a take-profit of
            // 3570 and a sell gets 3430.
            if ((offsetTp) < 1 && (offsetTp) > 0)
            {
                if (buyBool)
                {
                    //买入方向止赢价要使用 orderPrice 而不是使用 SellPrice
                    tp = orderPrice * (1.0 + offsetTp);
                }
                else
                {
                    //卖出方向止赢价要使用 orderPrice 而不是使用 SellPrice
                    tp = orderPrice * (1.0 - offsetTp);
                }
            }
            else
                if (offsetTp >= 1)
                {
                    // Tick case: with order price 3500, priceTick 0.5 and offset 10, a buy gets
                    // 3505 and a sell gets 3495. An offset of exactly 1 lands here and means one
                    // tick, not 100%.
                    if (buyBool)
                    {
                        //买入方向止赢价要使用 orderPrice 而不是使用 SellPrice
                        tp = orderPrice + priceTick * offsetTp;
                    }
                    else
                    {
                        //卖出方向止赢价要使用 orderPrice 而不是使用 SellPrice
                        tp = orderPrice - priceTick * offsetTp;
                    }
                }
            // The conversion runs even when the offset is 0 or negative, so the caller's unchanged
            // tp value still passes through it.
            tp = CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(instrumentId, tp, out RtValue);
            #endregion
            double offsetSl = Support.NumericParser.ParseDouble(doubleUpDownForOffsetSlText);

            #region 确定止损
            RtValue = 0;
            // This mirrors the take-profit rules with the signs reversed: with order price 3500
            // and offset 0.02, a buy stop-loss is 3430 and a sell stop-loss is 3570.
            if ((offsetSl) < 1 && (offsetSl) > 0)
            {
                if (buyBool)
                {
                    //买入方向止损价要使用 orderPrice 而不是使用 SellPrice
                    sl = orderPrice * (1.0 - offsetSl);
                }
                else
                {
                    //卖出方向止损价要使用 orderPrice 而不是使用 SellPrice
                    sl = orderPrice * (1.0 + offsetSl);
                }
            }
            else
                if (offsetSl >= 1)
                {
                    // With priceTick 1 and offset 4 from 3500, a buy stop-loss is 3496 and a sell
                    // stop-loss is 3504.
                    if (buyBool)
                    {
                        //买入方向止损价要使用 orderPrice 而不是使用 SellPrice
                        sl = orderPrice - priceTick * offsetSl;
                    }
                    else
                    {
                        //卖出方向止损价要使用 orderPrice 而不是使用 SellPrice
                        sl = orderPrice + priceTick * offsetSl;
                    }
                }
            sl = CtpCodeAttr.GetHasMeasureCodePriceFromNotMeasureCode(instrumentId, sl, out RtValue);
            #endregion
        }
    }
}
