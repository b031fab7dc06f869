/*
 * Replaces the inherited combined order routine with explicit order calls. After the averages and
 * signals are computed, it acts only when newBarBool is set. A buy signal sends BP then BK, and a
 * sell signal sends SP then SK, each guarded by a cap on held positions plus pending orders on
 * that side. Prices are offset from the latest close by kForPriceOpen.
 */
using System;
using System.Linq;
using System.Windows;
using SolbeTix;
using EldeLio;

namespace PritaVik
{
    public class JqbMaCross模型Ma交叉示例4撤单加止盈止损新模式 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public static int periodShort = 20;
        public static int periodLong = 30;

        public static float kForPriceOpen = 0.001f;

        public static float kForPriceClose = 0.002f;

        public static float newf1 = 0f;

        public static char c = 'c';

        public static byte b = 1;

        public static string s = "ok!";

        public static int volForOrderSend = 2;

        public static int countOfOrderMax = 4;

        public override OutputClassForDll MoXing模型(InputClassForDll listObjectIn)
        {
            try
            {
                DataGet(listObjectIn);

                vTmp1 = ObrivexHanShu函数.MovingAverage(CLOSE, periodShort);
                vTmp2 = ObrivexHanShu函数.MovingAverage(CLOSE, periodLong);

                Draw(vTmp1);
                Draw(vTmp2);

                conditionBK = vTmp1.CROSSBase(vTmp2);
                conditionSK = vTmp1.CROSSDownBase(vTmp2);

                TradeXinHaoShow();

                // Gating on newBarBool means orders go out only on passes that start a new bar.
                if (newBarBool)
                {
                    // Last() throws on an empty list; the catch below records that and the pass
                    // still returns.
                    if (conditionBK.Last())
                    {
                        // With countOfOrderMax 4, e.g. 2 held plus 1 pending gives 3 < 4 and
                        // allows the orders; 2 plus 2 blocks them.
                        if (PositionsBuy() + OrderNotTradedAndCanceledBuy() < countOfOrderMax)
                        {
                            // Price is the latest close raised by kForPriceOpen; e.g. 100 × 1.001
                            // = 100.1.
                            BP(instrumentId, CLOSE.Last() * (1f + kForPriceOpen), volForOrderSend);
                            // BK receives the whole CLOSE series scaled by the factor, while SK
                            // below receives a single float.
                            BK(CLOSE * (1f + kForPriceOpen), volForOrderSend);
                        }
                    }

                    if (conditionSK.Last())
                    {
                        if (PositionsSell() + OrderNotTradedAndCanceledSell() < countOfOrderMax)
                        {
                            // Sell-side prices are lowered by the same factor; e.g. 100 × 0.999 =
                            // 99.9.
                            SP(instrumentId, CLOSE.Last() * (1f - kForPriceOpen), volForOrderSend);
                            SK(CLOSE.Last() * (1f - kForPriceOpen), volForOrderSend);
                        } 
                    }
                }
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
            }

            return DataReturn();
        }
    }


}
