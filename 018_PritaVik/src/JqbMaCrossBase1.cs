/*
 * Minimal crossing model: two moving averages of CLOSE (5 and 30 bars) are computed and drawn,
 * CROSSBase and CROSSDownBase give buy and sell conditions, then signals are shown and orders sent
 * through the inherited close-then-open routine. Unlike the other variants, it never calls
 * OrderDel撤单.
 */
using System;
using System.Windows;
using SolbeTix;
using EldeLio;

namespace PritaVik
{
    public class JqbMaCrossBase1 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public static int periodShort = 5;
        public static int periodLong = 30;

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

                // Uses a volume of 2 and a cap of 4 from the static fields.
                OrderSendCloseThenOpen发送订单先平反向单后开仓(volForOrderSend, countOfOrderMax);
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
            }

            return DataReturn();
        }
    }


}
