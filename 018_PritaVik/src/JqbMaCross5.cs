/*
 * Extends the order-by-order model with scaling in and out. It draws three averages of CLOSE and
 * takes the reversal signals from the middle and long lines. BKAget, BKSget, SKAget and SKSget are
 * each given a per-bar delegate that decides whether to add to or reduce a long or short position,
 * based on the bar of the last open and the count of adds so far. On a new bar each signal's last
 * value is checked in a fixed order, and opening orders are capped by held positions plus pending
 * orders on their side. OrderDel撤单 then runs on every pass, whether or not the bar is new.
 */
using System;
using System.Linq;
using System.Windows;
using SolbeTix;
using EldeLio;

namespace PritaVik
{
    public class JqbMaCross模型Ma交叉示例5撤单加止盈止损加仓减仓新模式 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// Short line (vTmp3); the crossing signals use the middle line (vTmp1) against the long
        /// line (vTmp2).
        /// </summary>
        public static int periodShort = 5;
        public static int periodMiddle = 20;
        public static int periodLong = 30;

        public static float kForPriceOpen = 0.001f;

        public static float kForPriceClose = 0.002f;

        public static float newf1 = 0f;

        public static char c = 'c';

        public static byte b = 1;

        public static string s = "ok!";

        public static int volForOrderSend = 2;

        public static int countOfOrderMax = 6;

        /// <summary>
        /// interval sets the spacing between allowed adds, intervalMax the bar window after the
        /// last open, and profitForAdd the minimum price ratio gain; profitForSub is not read in
        /// this file.
        /// </summary>
        public static int interval = 5;
        public static int intervalMax = 20;
        public static float profitForAdd = 0.0001f;
        public static float profitForSub = 0.001f;

        /// <summary>
        /// Instance field, unlike the static parameters, so each model instance keeps its own add
        /// limit.
        /// </summary>
        public int countForAddMax = 3;

        public override OutputClassForDll MoXing模型(InputClassForDll listObjectIn)
        {
            try
            {
                DataGet(listObjectIn);
                SlTrCheck(500f, 200f);

                vTmp1 = ObrivexHanShu函数.MovingAverage(CLOSE, periodMiddle);
                vTmp2 = ObrivexHanShu函数.MovingAverage(CLOSE, periodLong);
                vTmp3 = ObrivexHanShu函数.MovingAverage(CLOSE, periodShort);

                Draw(vTmp1);
                Draw(vTmp2);
                Draw(vTmp3);

                conditionBPK = vTmp1.CROSSBase(vTmp2);
                conditionSPK =  vTmp1.CROSSDownBase(vTmp2);

                // The delegate gets the bar index of the last open, the adds made so far and the
                // bar being tested.
                conditionBKA = BKAget(delegate(int indexOfLastOpen, int countForAddTmp, int i)
                {
                    // Example: last open at bar 100, i = 105 with interval 5 gives 5 % 5 = 0;
                    // 100.02 / 100 = 1.0002 > 1.0001; 2 adds < 4; 5 < 20, so true. At i = 120, 20
                    // < 20 fails.
                    return ((i - indexOfLastOpen) % interval == 0 && CLOSE[i] / CLOSE[indexOfLastOpen] > 1f + profitForAdd
                        && countForAddTmp < countForAddMax + 1 && (i - indexOfLastOpen) < intervalMax);
                });
                conditionBKS = BKSget(delegate(int indexOfLastOpen, int countForAddTmp, int i)
                {
                    // Bar 0 has no previous bar, so it returns false instead of indexing -1.
                    if (i < 1)
                        return false;
                    else
                        return (vTmp3[i - 1] < vTmp1[i - 1] && countForAddTmp < positionBKA[i] + 1);
                });
                conditionSKA = SKAget(delegate(int indexOfLastOpen, int countForAddTmp, int i)
                {
                    // Mirror of the long add, but requires the price ratio to fall below 1 -
                    // profitForAdd, e.g. 99.98 / 100 = 0.9998 < 0.9999.
                    return ((i - indexOfLastOpen) % interval == 0 && CLOSE[i] / CLOSE[indexOfLastOpen] < 1f - profitForAdd
                        && countForAddTmp < countForAddMax + 1 && (i - indexOfLastOpen) < intervalMax);
                });
                conditionSKS = SKSget(delegate(int indexOfLastOpen, int countForAddTmp, int i)
                {
                    if (i < 1)
                        return false;
                    else
                        return (vTmp3[i - 1] > vTmp1[i - 1] && countForAddTmp < positionSKA[i] +1 );
                });

                TradeXinHaoShow();
                // Every block below reads Last() on its list; an empty list throws, and the catch
                // records it.
                if (newBarBool)
                {
                    if (conditionBK.Last())
                    {
                        if (PositionsBuy() + OrderNotTradedAndCanceledBuy() < countOfOrderMax)
                        {
                            BK(volForOrderSend);
                        }
                    }
                    if (conditionSK.Last())
                    {
                        if (PositionsSell() + OrderNotTradedAndCanceledSell() < countOfOrderMax)
                        {
                            SK(CLOSE.Last() * (1f - kForPriceOpen), volForOrderSend);
                        }
                    }

                    // On a middle/long upward crossing, BP is sent unconditionally, and BK only
                    // while the buy-side cap allows it.
                    if (conditionBPK.Last())
                    {
                        BP(instrumentId, CLOSE.Last() * (1f + kForPriceOpen), volForOrderSend);
                        if (PositionsBuy() + OrderNotTradedAndCanceledBuy() < countOfOrderMax)
                        {
                            BK(CLOSE * (1f + kForPriceOpen), volForOrderSend);
                        }
                    }
                    // Downward crossing mirror: SP always, then SK if the sell-side cap allows it.
                    if (conditionSPK.Last())
                    {
                        SP(instrumentId, CLOSE.Last() * (1f - kForPriceOpen), volForOrderSend);
                        if (PositionsSell() + OrderNotTradedAndCanceledSell() < countOfOrderMax)
                        {
                            SK(CLOSE.Last() * (1f - kForPriceOpen), volForOrderSend);
                        }
                    }
                    if (conditionBKA.Last())
                    {
                        // The long add is limited by the buy-side count.
                        if (PositionsBuy() + OrderNotTradedAndCanceledBuy() < countOfOrderMax)
                        {
                            BK(CLOSE * (1f + kForPriceOpen), volForOrderSend);
                        }
                    }
                    // Short add uses the sell-side cap and a price lowered by kForPriceOpen.
                    if (conditionSKA.Last())
                    {
                        if (PositionsSell() + OrderNotTradedAndCanceledSell() < countOfOrderMax)
                        {
                            SK(CLOSE.Last() * (1f - kForPriceOpen), volForOrderSend);
                        }
                    }
                    if (conditionBKS.Last())
                    {
                        if (PositionsSell() + OrderNotTradedAndCanceledSell() < countOfOrderMax)
                        {
                        }
                    }
                    if (conditionSKS.Last())
                    {
                        if (PositionsSell() + OrderNotTradedAndCanceledSell() < countOfOrderMax)
                        {
                        }
                    }
                }


                OrderDel撤单();
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
            }

            return DataReturn();
        }
    }
}
