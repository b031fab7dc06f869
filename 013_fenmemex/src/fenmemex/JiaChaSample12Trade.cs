/*
 * Trading model that takes the spread from JiaChaSample11Main.JqbJiaChaGet and draws it with five
 * lines set from fixed values around zhongXin. Crossings of those lines become open-buy, open-sell
 * and close-all signals, and orders are placed for the labelFu trading code. JqbJiaCha unpacks an
 * 11-slot object list into fields of JqbZhiBiaoMoXingBase指标模型基类 and calls the base client-data
 * step. It then computes the spread from the inherited close and time and sets the signals. Last,
 * it runs close-all, open and cancel in that order and returns the base's client payload, or an
 * empty list and the exception text if anything throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using EldeLio;
using SolbeTix;

using JqbOrder;

namespace fenmemex
{
    public class JiaChaSample12Trade : JqbZhiBiaoMoXingBase指标模型基类
    {
        //价差 
        private int labelMail = 820109;           //固定品种为 螺纹钢主力连续
        private int labelFu = 820105;             //副品种螺纹钢沪指 820005 820105 只计算开盘时间相同的品种
        private float zhongXin = -16;
        private float fanWeiClose = 1;
        private float fanWeiOpen = 2;


        /// <summary>
        ///  各种参数 开始       
        /// </summary>
        public static int periodShort = 20;
        public static int periodLong = 30;
        public static float kForPriceOpen = 0.0020f;  //buy sell        
        public static float kForPriceClose = 0.0040f; //closeall 
        public static float BaselineValue = 0;
        public static char SymbolLetter = 'c';
        public static byte StatusByte = 1;
        public static string NoticeText = "ok!";

        public static int volForOrderSend = 2;
        public static int countOfOrderMax = 4;


        public List<object> JqbJiaCha(List<object> listObjectIn)
        {
            List<object> listObjectOut = new List<object>();
            try
            {
                // Slot order differs from JiaChaSample11Main: there is no close or time slot, the
                // period is slot 6, and slot 10 is a bool stored in newBarBool.
                label = (int)listObjectIn[0];



                this.jqbHistoryList = (List<JqbHistory>)listObjectIn[1];
                Dictionary<int, List<JqbHistory>> jqbHistoryMinuteOneTodayDict = (Dictionary<int, List<JqbHistory>>)listObjectIn[2];
                Dictionary<int, List<JqbHistory>> jqbHistoryMinuteOneBeforeTodayDict = (Dictionary<int, List<JqbHistory>>)listObjectIn[3];
                Dictionary<int, List<JqbReportForClientDict>> jqbReportForClientTodayDict = (Dictionary<int, List<JqbReportForClientDict>>)listObjectIn[4];
                Dictionary<long, List<JqbReportForClientDict>> jqbReportForClientBeforeTodayDict = (Dictionary<long, List<JqbReportForClientDict>>)listObjectIn[5];
                this.zhouQi = (UInt32)listObjectIn[6];

                Dictionary<int, JqbBuySellClass> jqbBuySellDict = (Dictionary<int, JqbBuySellClass>)listObjectIn[7];
                Dictionary<int, MarketDepth> brineDorPanKouDict = (Dictionary<int, MarketDepth>)listObjectIn[8];
                // When the label is missing, jqbBuySellInfo and brineDorPanKouInfo keep whatever
                // they held before, including values from an earlier call on this instance.
                if (jqbBuySellDict.ContainsKey(label))
                {
                    this.jqbBuySellInfo = jqbBuySellDict[label];
                }
                if (brineDorPanKouDict.ContainsKey(label))
                {
                    this.brineDorPanKouInfo = brineDorPanKouDict[label];
                }



                // `as` gives null for a slot of another type, and the next line then throws into
                // the catch.
                jqbCtpZhangHaoClass = listObjectIn[9] as JqbCtpZhangHaoClass;
                this.ctpAccount = jqbCtpZhangHaoClass.CtpAccount;
                this.ctpCangdanList = jqbCtpZhangHaoClass.CtpCangdanList;
                this.ctpOrderList = jqbCtpZhangHaoClass.CtpOrderList;
                this.ctpTradeList = jqbCtpZhangHaoClass.CtpTradeList;

                newBarBool = (bool)listObjectIn[10];



                base.JqbDataGetFromClientExtend从客户端获取数据扩展();

                //客户端传递数据 
                string labelStringCode = "";
                // Orders go out under the trading code of labelFu, not labelMail.
                labelStringCode = JqbGetLabelAndName.GetTradingCode(labelFu);

                //以下开始处理
                #region 以下开始处理


                #region 以下开始计算价差

                List<float> jiaChaList = new List<float>();


                debugStringOut = "ok";
                List<float> closeListFu = new List<float>();//补齐新长度为 close收盘 备用输出
                // close and time are read after the base client-data call; jiaChaList gets one
                // spread per time.
                JiaChaSample11Main.JqbJiaChaGet(close, time, jqbHistoryList, jqbHistoryMinuteOneTodayDict, jqbHistoryMinuteOneBeforeTodayDict,
                    jqbReportForClientTodayDict, jqbReportForClientBeforeTodayDict,
                    jiaChaList, labelMail, labelFu, ref debugStringOut, ref closeListFu, zhouQi);

                //状态 加入此时的周期
                List<float> jqbPanduanDataList = new List<float>();
                for (int i = 0; i < time.Count; i++)
                {
                    jqbPanduanDataList.Add((float)zhouQi);
                }

                #endregion 以下开始计算价差



                SlTrCheck(500, 400);




                //以下重新开始 重新加价差买卖线
                VfClass jqbMa2UpVfc = new VfClass(zhongXin + fanWeiOpen, time.Count);
                // With zhongXin -16, fanWeiOpen 2 and fanWeiClose 1, the five lines use -14 and
                // -18 for opening, -16 for the centre, and -15 and -17 for closing.
                VfClass jqbMa2DowmVfc = new VfClass(zhongXin - fanWeiOpen, time.Count);
                VfClass jqbMa3CenterVfc = new VfClass(zhongXin, time.Count);

                VfClass jqbMa2DowmUpVfc = new VfClass(zhongXin + fanWeiClose, time.Count);
                VfClass jqbMa2DowmDowmVfc = new VfClass(zhongXin - fanWeiClose, time.Count);

                JqbQuXianAdd添加曲线(jiaChaList);
                JqbQuXianAdd添加曲线(jqbMa2UpVfc);
                JqbQuXianAdd添加曲线(jqbMa2DowmVfc);
                JqbQuXianAdd添加曲线(jqbMa3CenterVfc);
                JqbQuXianAdd添加曲线(jqbMa2DowmUpVfc);
                JqbQuXianAdd添加曲线(jqbMa2DowmDowmVfc);


                // A buy opens when the spread crosses down through -18; a sell opens when it
                // crosses up through -14.
                xinHaoOpenBuy买入信号 = JqbHanShu函数.CrossDown(jiaChaList, jqbMa2DowmVfc);//下穿				
                xinHaoOpenSell卖出信号 = JqbHanShu函数.CrossUp(jiaChaList, jqbMa2UpVfc);//上穿	

                // Close-all fires when the spread crosses up through -17 or down through -15, that
                // is, when it comes back from either opening side toward the centre.
                xinHaoCloseAll清仓信号 = JqbListHelp.Or(JqbHanShu函数.CrossUp(jiaChaList, jqbMa2DowmDowmVfc), JqbHanShu函数.CrossDown(jiaChaList, jqbMa2DowmUpVfc));




               


                TradeXinHaoShow();
                OrderCloseAll清仓();
                // closeListFu.Last() throws on an empty list, which reaches the catch after the
                // first OrderCloseAll清仓() but before the open and cancel calls.
                OrderCloseAll清仓(labelStringCode, closeListFu.Last(), kForPriceClose);
                // The price offset passed here is kForPriceOpen, not kForPriceClose.
                OrderSendOpen发送订单套利(labelStringCode, closeListFu.Last(), kForPriceOpen, volForOrderSend, countOfOrderMax);
                OrderDel撤单();

                #endregion 以下开始处理



                return JqbDataTransToClient传递数据到客户端();

            }
            catch (Exception e)
            {

                listObjectOut.Add(new List<List<float>>());
                listObjectOut.Add(e.ToString());
                return listObjectOut;
            }

        }



    }
}
