/*
 * Three test routines share one pattern. Each unpacks an eight-slot input list by position, takes
 * each bar's close from the history in slot 1, computes 10, 20, 30 and 40 period averages with
 * IndicatorCalculator.JqbMa, and returns them in an eight-slot output list with empty
 * placeholders. The first two multiply the 10-period line by the static ScaleFactor and put the
 * factor's text in the label; the third reports the number of lines instead. Two static helpers
 * append either a CTP limit order or a cancel request to a caller's order list at a given index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SolbeTix;
using EldeLio;
using ObrivexOrder;
using fenmemex;

namespace brideMex
{
    public class BrineDorClass1
    {
        /// <summary>
        /// Input slots are: 0 a boxed int, 1 to 3 history lists, 4 a boxed uint, 5 buy and sell
        /// data, 6 market depth and 7 the account holder. Slot 7 is dereferenced at once to read
        /// its account, positions, orders and trades, so a null there throws
        /// NullReferenceException. Of all the inputs, only slot 1 reaches the output.
        /// </summary>
        public List<object> Jqb指标简单模式测试(List<object> listObjectIn)
        {
            int label = (int)listObjectIn[0];
       
            List<ObrivexHistory> tfDays5History = (List<ObrivexHistory>)listObjectIn[1];
            List<ObrivexHistory> obrivexHistoryMinuteOneTodayList = (List<ObrivexHistory>)listObjectIn[2];
            List<ObrivexHistory> cpDays5History = (List<ObrivexHistory>)listObjectIn[3];

            uint timeNow = (uint)listObjectIn[4];           //指数态的当前时间

            ObrivexBuySellClass obrivexBuySell = (ObrivexBuySellClass)listObjectIn[5];
            BrineDorPanKou marketDepth = (BrineDorPanKou)listObjectIn[6];

            ObrivexCtpZhangHaoClass obrivexCtpZhangHao = (ObrivexCtpZhangHaoClass)listObjectIn[7];
            CtpAccount ctpAccount = obrivexCtpZhangHao.CtpAccount;
            List<CtpCangDan> ctpCangDanList = obrivexCtpZhangHao.CtpCangdanList;
            List<CtpOrder> ctpOrderList = obrivexCtpZhangHao.CtpOrderList;
            List<CtpTrade> ctpTradeList = obrivexCtpZhangHao.CtpTradeList;

            ///--变量, 返回参数
            List<object> listObjectOut = new List<object>();
            List<List<float>> tubiaoList = new List<List<float>>();
            List<float> floatList = new List<float>();
            List<float> floatLine2List = new List<float>();
            List<float> floatLine3List = new List<float>();
            List<float> floatLine4List = new List<float>();
            List<string> lableList = new List<string>();
            string labelInfo = "";

            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();

            //---

            List<float> cpClsoeList = new List<float>();
            // Closes are copied in list order, so the averages follow the history's order. An
            // empty history gives JqbMa an empty close list.
            foreach (ObrivexHistory obrivexHistory in tfDays5History) cpClsoeList.Add(obrivexHistory.mfClose);

            //变量计算
            List<float> jqbma1 = IndicatorCalculator.JqbMa(cpClsoeList, 10);
            List<float> jqbma2 = IndicatorCalculator.JqbMa(cpClsoeList, 20);
            List<float> jqbma3 = IndicatorCalculator.JqbMa(cpClsoeList, 30);
            List<float> jqbma4 = IndicatorCalculator.JqbMa(cpClsoeList, 40);

            // Scales the 10-period line in place, entry by entry. With ScaleFactor 1.02, an
            // average of 100 becomes about 102 after float rounding, while the 20, 30 and 40
            // period lines stay unscaled.
            for (int i = 0; i < jqbma1.Count ; i++) jqbma1[i] = jqbma1[i] * ScaleFactor;
            //--
            tubiaoList.Add(jqbma1);
            tubiaoList.Add(jqbma2);
            tubiaoList.Add(jqbma3);
            tubiaoList.Add(jqbma4); 
            // float.ToString uses the current culture, so 1.02 can appear as "1,02" on some
            // systems.
            labelInfo = ScaleFactor.ToString();

            // Output positions: 0 is the four lines, 1 to 4 are empty float lists, 5 an empty
            // label list, 6 the label text and 7 an empty order list.
            listObjectOut.Add(tubiaoList);
            listObjectOut.Add(floatList);
            listObjectOut.Add(floatLine2List);
            listObjectOut.Add(floatLine3List);
            listObjectOut.Add(floatLine4List);
            listObjectOut.Add(lableList);
            listObjectOut.Add(labelInfo);
            listObjectOut.Add(obrivexOrderList);
            //--
            return listObjectOut;
        }

        /// <summary>
        /// Repeats Jqb指标简单模式测试 step for step, with the same input layout, scaling and output, so
        /// the two give equal results for equal input and the same ScaleFactor.
        /// </summary>
        public List<object> Jqb指标简单模式测试2(List<object> listObjectIn)
        {
            int label = (int)listObjectIn[0];

            List<ObrivexHistory> tfDays5History = (List<ObrivexHistory>)listObjectIn[1];
            List<ObrivexHistory> obrivexHistoryMinuteOneTodayList = (List<ObrivexHistory>)listObjectIn[2];
            List<ObrivexHistory> cpDays5History = (List<ObrivexHistory>)listObjectIn[3];

            uint timeNow = (uint)listObjectIn[4];           //指数态的当前时间

            ObrivexBuySellClass obrivexBuySell = (ObrivexBuySellClass)listObjectIn[5];
            BrineDorPanKou marketDepth = (BrineDorPanKou)listObjectIn[6];

            ObrivexCtpZhangHaoClass obrivexCtpZhangHao = (ObrivexCtpZhangHaoClass)listObjectIn[7];
            CtpAccount ctpAccount = obrivexCtpZhangHao.CtpAccount;
            List<CtpCangDan> ctpCangDanList = obrivexCtpZhangHao.CtpCangdanList;
            List<CtpOrder> ctpOrderList = obrivexCtpZhangHao.CtpOrderList;
            List<CtpTrade> ctpTradeList = obrivexCtpZhangHao.CtpTradeList;

            ///--变量, 返回参数
            List<object> listObjectOut = new List<object>();
            List<List<float>> tubiaoList = new List<List<float>>();
            List<float> floatList = new List<float>();
            List<float> floatLine2List = new List<float>();
            List<float> floatLine3List = new List<float>();
            List<float> floatLine4List = new List<float>();
            List<string> lableList = new List<string>();
            string labelInfo = "";

            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();

            //---

            List<float> cpClsoeList = new List<float>();
            foreach (ObrivexHistory obrivexHistory in tfDays5History) cpClsoeList.Add(obrivexHistory.mfClose);

            //变量计算
            List<float> jqbma1 = IndicatorCalculator.JqbMa(cpClsoeList, 10);
            List<float> jqbma2 = IndicatorCalculator.JqbMa(cpClsoeList, 20);
            List<float> jqbma3 = IndicatorCalculator.JqbMa(cpClsoeList, 30);
            List<float> jqbma4 = IndicatorCalculator.JqbMa(cpClsoeList, 40);

            // ScaleFactor is read on every call, so changing it between calls changes this line's
            // values.
            for (int i = 0; i < jqbma1.Count; i++) jqbma1[i] = jqbma1[i] * ScaleFactor;
            //--
            tubiaoList.Add(jqbma1);
            tubiaoList.Add(jqbma2);
            tubiaoList.Add(jqbma3);
            tubiaoList.Add(jqbma4);
            labelInfo = ScaleFactor.ToString();

            listObjectOut.Add(tubiaoList);
            listObjectOut.Add(floatList);
            listObjectOut.Add(floatLine2List);
            listObjectOut.Add(floatLine3List);
            listObjectOut.Add(floatLine4List);
            listObjectOut.Add(lableList);
            listObjectOut.Add(labelInfo);
            listObjectOut.Add(obrivexOrderList);
            //--
            return listObjectOut;
        }


        /// <summary>
        /// Uses the same input and output layout as the two tests above, but scales no line and
        /// sets the label text to the line count.
        /// </summary>
        public List<object> Jqb模型简单模式测试(List<object> listObjectIn)
        {
            int label = (int)listObjectIn[0];

            List<ObrivexHistory> tfDays5History = (List<ObrivexHistory>)listObjectIn[1];
            List<ObrivexHistory> obrivexHistoryMinuteOneTodayList = (List<ObrivexHistory>)listObjectIn[2];
            List<ObrivexHistory> cpDays5History = (List<ObrivexHistory>)listObjectIn[3];

            uint timeNow = (uint)listObjectIn[4];           //指数态的当前时间

            ObrivexBuySellClass obrivexBuySell = (ObrivexBuySellClass)listObjectIn[5];
            BrineDorPanKou marketDepth = (BrineDorPanKou)listObjectIn[6];

            ObrivexCtpZhangHaoClass obrivexCtpZhangHao = (ObrivexCtpZhangHaoClass)listObjectIn[7];
            CtpAccount ctpAccount = obrivexCtpZhangHao.CtpAccount;
            List<CtpCangDan> ctpCangDanList = obrivexCtpZhangHao.CtpCangdanList;
            List<CtpOrder> ctpOrderList = obrivexCtpZhangHao.CtpOrderList;
            List<CtpTrade> ctpTradeList = obrivexCtpZhangHao.CtpTradeList;

            ///--变量, 返回参数
            List<object> listObjectOut = new List<object>();
            List<List<float>> tubiaoList = new List<List<float>>();
            List<float> floatList = new List<float>();
            List<float> floatLine2List = new List<float>();
            List<float> floatLine3List = new List<float>();
            List<float> floatLine4List = new List<float>();
            List<string> lableList = new List<string>();
            string labelInfo = "";

            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();

            //---

            List<float> cpClsoeList = new List<float>();
            foreach (ObrivexHistory obrivexHistory in tfDays5History) cpClsoeList.Add(obrivexHistory.mfClose);

            //变量计算
            List<float> jqbma1 = IndicatorCalculator.JqbMa(cpClsoeList, 10);
            List<float> jqbma2 = IndicatorCalculator.JqbMa(cpClsoeList, 20);
            List<float> jqbma3 = IndicatorCalculator.JqbMa(cpClsoeList, 30);
            List<float> jqbma4 = IndicatorCalculator.JqbMa(cpClsoeList, 40);

            tubiaoList.Add(jqbma1);
            tubiaoList.Add(jqbma2);
            tubiaoList.Add(jqbma3);
            tubiaoList.Add(jqbma4);
            // Four lines were just added, so the label is "4".
            labelInfo = (tubiaoList.Count).ToString();

            listObjectOut.Add(tubiaoList);
            listObjectOut.Add(floatList);
            listObjectOut.Add(floatLine2List);
            listObjectOut.Add(floatLine3List);
            listObjectOut.Add(floatLine4List);
            listObjectOut.Add(lableList);
            listObjectOut.Add(labelInfo);
            listObjectOut.Add(obrivexOrderList);
            //--
            return listObjectOut;
        }

        /// <summary>
        /// 生成一个CTP限价报单, indexOfOrder为该单在列表中的位置
        /// </summary>
        /// <param name="obrivexOrderList"></param>
        /// <param name="indexOfOrder"></param> 
        static void ObrivexOrderInsert(List<ObrivexOrderClass> obrivexOrderList, string symbolCode, double price, CTPDirectionType direct, int volume, OffsetFlagType flag, int indexOfOrder)
        {            
            #region
            //--
            obrivexOrderList.Add(new ObrivexOrderClass());
            // indexOfOrder must equal the list's count before this call, so that it addresses the
            // entry just added. A larger value throws ArgumentOutOfRangeException; a smaller one
            // writes into an earlier entry and leaves the new one blank.
            obrivexOrderList[indexOfOrder].OrderForCtpInput = new CThostFtdcInputOrderField();
            // The tag marks the entry as an insert, and only OrderForCtpInput is filled.
            // ObrivexOrderDel uses "CtpOrderAction" with OrderForCtpAction instead.
            obrivexOrderList[indexOfOrder].OrderLeiBie = "CtpOrderInsert";
            obrivexOrderList[indexOfOrder].OrderForCtpInput.InstrumentID = symbolCode;  //这个必须选合约           
            obrivexOrderList[indexOfOrder].OrderForCtpInput.OrderPriceType = OrderPriceType.LimitPrice;  //限价单

            obrivexOrderList[indexOfOrder].OrderForCtpInput.Direction =  direct ;

            // The offset flag's value goes into the first of five bytes, and the other four stay
            // zero.
            obrivexOrderList[indexOfOrder].OrderForCtpInput.CombOffsetFlag = new byte[] { (byte)flag, 0, 0, 0, 0 }; 
            obrivexOrderList[indexOfOrder].OrderForCtpInput.CombHedgeFlag = new byte[] { (byte)'1', 0, 0, 0, 0 };
            obrivexOrderList[indexOfOrder].OrderForCtpInput.LimitPrice = price;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.VolumeTotalOriginal = volume;  //volume为数量
            // GFD keeps the order for the current trading day. Together with volume condition AV
            // and MinVolume 1, it lets the order fill in parts of any size.
            obrivexOrderList[indexOfOrder].OrderForCtpInput.TimeCondition = TimeConditionType.GFD;   //时间条件
            obrivexOrderList[indexOfOrder].OrderForCtpInput.VolumeCondition = VolumeConditionType.AV;  //交易量条件
            obrivexOrderList[indexOfOrder].OrderForCtpInput.MinVolume = 1;
            obrivexOrderList[indexOfOrder].OrderForCtpInput.ContingentCondition = ContingentConditionType.Immediately; //触发条件
            obrivexOrderList[indexOfOrder].OrderForCtpInput.ForceCloseReason = ForceCloseReasonType.NotForceClose;   //强平原因
            obrivexOrderList[indexOfOrder].OrderForCtpInput.IsAutoSuspend = true;  //是否自动挂起
            obrivexOrderList[indexOfOrder].OrderForCtpInput.UserForceClose = false;  //是否强平

            #endregion
        }

        static void ObrivexOrderDel(List<ObrivexOrderClass> obrivexOrderList, string symbolCode, string exChangeId, int frontId, int sessionId, string orderRef, int indexOfOrder)
        {
            #region
            //--
            obrivexOrderList.Add(new ObrivexOrderClass());
            // The same index rule as in ObrivexOrderInsert applies. The order to cancel is named
            // by FrontID, SessionID and OrderRef, together with instrument and exchange.
            obrivexOrderList[indexOfOrder].OrderForCtpAction = new CThostFtdcInputOrderActionField();
            obrivexOrderList[indexOfOrder].OrderLeiBie = "CtpOrderAction";
            obrivexOrderList[indexOfOrder].OrderForCtpAction.InstrumentID = symbolCode;  //合约ID          
            obrivexOrderList[indexOfOrder].OrderForCtpAction.ExchangeID = exChangeId; //交易所ID
            obrivexOrderList[indexOfOrder].OrderForCtpAction.FrontID = frontId;  //前置ID
            obrivexOrderList[indexOfOrder].OrderForCtpAction.SessionID = sessionId;  //sessionId
            obrivexOrderList[indexOfOrder].OrderForCtpAction.OrderRef = orderRef; //报单编号           
            #endregion
        }

        //--
        public static float ScaleFactor = 1.02f;                                                                            //可以对读到的数据进行推拿

        //变量测试-C#版
        public static byte MaxByteValue = 255;           //byte 0 到 255 的整型
        public static char MaxCharValue = '\uffff';               //char UTF-16 编码的 Unicode 字符
        public static char NullChar = '\u0000';
        public static bool TrueFlag = true;
        public static bool FalseFlag = false;
        public static sbyte MaxSByteValue = 127;            //sbyte -128 到 127 的有符号的整型
        public static sbyte SmallSByteValue = 3;
        public static int MaxIntValue = 2147483647;             //int -2,147,483,648 到 2,147,483,647 的有符号的整型        
        public static short MaxInt16Value = 32767;     //short -32,768 到 32,767 的有符号的整型
        /// <summary>
        /// Holds the same value as MaxIntValue.
        /// </summary>
        public static int MaxInt32Value = 2147483647;  //int -2,147,483,648 到 2,147,483,647 的有符号的整型
        public static long MaxInt64Value = 9223372036854775807;  //long -9,223,372,036,854,775,808  到 9,223,372,036,854,775,807 的有符号的整型        
        public static uint MaxUIntValue = 4294967295;    //uint 0 到 4,294,967,295的无符号的整型
        public static ushort MaxUInt16Value = 65535;  //ushort 0 到 65,535的无符号的整型
        /// <summary>
        /// Holds the same value as MaxUIntValue, taken from the library constant rather than a
        /// literal.
        /// </summary>
        public static uint MaxUInt32Value = UInt32.MaxValue;  //uint 0 到 4,294,967,295的无符号的整型
        public static ulong MaxUInt64Value = UInt64.MaxValue;  //ulong 0 到 18,446,744,073,709,551,615 的无符号的长整型
        public static float single1 = Single.MaxValue; //float -3.402823e38 到 3.402823e38 的单精度浮点型
        public static double MaxDoubleValue = Double.MaxValue;  //double -1.79769313486232e308 到 1.79769313486232e308 的双精度浮点型
        public static decimal NegativeDecimalOne = Decimal.MaxValue; //decimal -79,228,162,514,264,337,593,543,950,335 到 79,228,162,514,264,337,593,543,950,335的十进制浮点型
        public static decimal NegativeDecimalTwo = Decimal.MaxValue; //decimal 最大79,228,162,514,264,337,593,543,950,335 
        public static string SampleStringTwo = "s2mm";    //String 一串 Unicode 字符
        public static string addString = "add string";
    }
}
