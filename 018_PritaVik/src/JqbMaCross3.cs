/*
 * Same flow as the basic crossing model, with SlTrCheck(500f, 200f) called right after DataGet so
 * that it works on the fresh input. The averages, signals, close-then-open order sending and order
 * deletion then follow.
 */
using System;
using System.Windows;
using SolbeTix;
using EldeLio;

namespace PritaVik
{
    public class JqbMaCross模型Ma交叉示例3撤单加止盈止损 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        public static int periodShort = 20;
        public static int periodLong = 30;

        public static float kForPriceOpen = -0.001f;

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
                // SlTrCheck runs before the averages.
                SlTrCheck(500f, 200f);

                vTmp1 = ObrivexHanShu函数.MovingAverage(CLOSE, periodShort);
                vTmp2 = ObrivexHanShu函数.MovingAverage(CLOSE, periodLong);

                Draw(vTmp1);
                Draw(vTmp2);

                conditionBK = vTmp1.CROSSBase(vTmp2);
                conditionSK = vTmp1.CROSSDownBase(vTmp2);

                TradeXinHaoShow();

                // Volume and cap come from static fields, so any change to them applies to every
                // instance of this class.
                OrderSendCloseThenOpen发送订单先平反向单后开仓(volForOrderSend, countOfOrderMax);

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
