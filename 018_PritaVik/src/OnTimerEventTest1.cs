/*
 * Basic moving-average crossing model that also overrides OnTimer. MoXing模型 computes and draws two
 * averages, derives buy and sell conditions and sends orders through the inherited close-then-open
 * routine, storing any exception in debugStringOut. OnTimer only displays the time it is given.
 */
using System;
using System.Windows;
using SolbeTix;
using EldeLio;

namespace PritaVik
{
    public class OnTimerEventTest1 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// The host sets these by reflection before a run; every thread reads the same values.
        /// </summary>
        public static int periodShort = 5;
        public static int periodLong = 30;

        public static int volForOrderSend = 2;

        public static int countOfOrderMax = 4;

        public static float u = 715f;
        public static float u3 = 10f;
        public static float uu = 1f;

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

                OrderSendCloseThenOpen发送订单先平反向单后开仓(volForOrderSend, countOfOrderMax);
            }
            catch (Exception ex)
            {
                debugStringOut = ex.ToString();
            }

            return DataReturn();
        }

        public override void OnTimer(DateTime dateTime)
        {
            // MessageBox.Show is modal and blocks the calling thread until the box is closed, so
            // each timer call waits for the user.
            MessageBox.Show("OnTimer : " + dateTime.ToString());
        }
    }


}
