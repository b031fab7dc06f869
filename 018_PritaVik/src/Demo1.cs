/*
 * Trading model whose MoXing模型 override runs one full pass each time the host calls it. DataGet
 * loads the input, and two moving averages of CLOSE (periodShort and periodLong bars) are computed
 * and drawn. CROSSBase and CROSSDownBase turn the averages into buy and sell condition lists, and
 * inherited routines then show signals, send orders and delete orders, in that order. Any
 * exception is kept as text in debugStringOut, so DataReturn still builds the output.
 */
using System;
using System.Windows;
using SolbeTix;
using EldeLio;

namespace PritaVik
{
    public class Demo1 : ObrivexZhiBiaoMoXingBase指标模型基类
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

                // Sends volForOrderSend lots per order, with countOfOrderMax passed as the cap on
                // orders.
                OrderSendCloseThenOpen发送订单先平反向单后开仓(volForOrderSend, countOfOrderMax);

                OrderDel撤单();
            }
            catch (Exception ex)
            {
                // Swallowing the exception here lets the return below still run, so the host gets
                // output even on a failed pass.
                debugStringOut = ex.ToString();
            }

            return DataReturn();
        }
    }


}
