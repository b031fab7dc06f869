/*
 * Builds a self-contained indicator that takes an eight-slot object list and returns an eight-slot
 * object list. Jqb指标简单模式测试New calls the loader first. The loader casts each input slot into a
 * field, then splits obrivexHistoryList into open, high, low, close, volume and amount series. The
 * method then adds one curve, close plus open, and packs the output lists. The series, the curve
 * list and listObjectOut are private instance fields that are only ever appended to. Data from one
 * call stays in place for the next call on the same instance.
 */
using System;
using System.Collections.Generic;

using ObrivexOrder;
using SolbeTix;
using EldeLio;    //    改成自己的类

namespace Alrenix
{/*
 * 			listObjectIn[0] = lable
			listObjectIn[1] = obrivexHistoryList
			listObjectIn[2] = obrivexHistoryMinuteOneTodayList
			listObjectIn[3] = obrivexHistoryMinuteOneBeforeTodayList
			listObjectIn[4] = xianZuZhouQi
			listObjectIn[5] = obrivexBuySellInfo
			listObjectIn[6] = brineDorPanKouInfo
			listObjectIn[7] = obrivexCtpZhangHaoClass
 */
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    // 指标VF类型简单模式    
    class ZhiBiaoDiy1指标自定义示例1
    {
     
        /*****起什么名字也是自己定的
         * 1*******************************/        
        public static float ScaleFactor = 1.02F;
        public static byte MaxByte = Byte.MaxValue;
        public static char MaxChar = '\uFFFF';
        public static char NullChar = '\u0000';
        public static bool FlagTrue = true;
        public static bool FlagFalse = false;
        public static sbyte SByteMax = 127;
        public static sbyte SByteSample = 3;
        public static int IntMax = int.MaxValue;
        public static Int16  ShortMax= Int16.MaxValue;
        public static Int32 IntMaxAlt = Int32.MaxValue;
        public static Int64 LongMax = Int64.MaxValue;

        public static uint UIntMax = uint.MaxValue;
        public static UInt16 UShortMax = UInt16.MaxValue;
        public static UInt32 UIntMaxAlt = UInt32.MaxValue;
        public static UInt64 ULongMax = UInt64.MaxValue;

        public static Single single1 = Single.MaxValue;
        public static double DoubleMax = double.MaxValue;
        public static decimal DecimalPrimary = decimal.MaxValue;
        public static decimal DecimalSecondary = decimal.MaxValue;

        public static string SampleText = "s2mm";

        public static string addString = "add string";
        //一个常量
        public int CallCount =  0 ;
        //最终结果    
        private int label = 0;
        //用户变量
        private List<ObrivexHistory> obrivexHistoryList = new List<ObrivexHistory>();
        private List<ObrivexHistory> obrivexHistoryMinuteOneTodayList = new List<ObrivexHistory>();
        private List<ObrivexHistory> obrivexHistoryMinuteOneBeforeTodayList = new List<ObrivexHistory>();
        /// <summary>
        /// These defaults last only until the loader overwrites them from listObjectIn.
        /// </summary>
        private uint zhouQi = 1;
        private ObrivexBuySellClass obrivexBuySellInfo = new ObrivexBuySellClass();
        private BrineDorPanKou brineDorPanKouInfo = new BrineDorPanKou();
        private ObrivexCtpZhangHaoClass obrivexCtpZhangHaoClass = new ObrivexCtpZhangHaoClass();
        private CtpAccount ctpAccount = new CtpAccount();
        private List<CtpCangDan> ctpCangdanList = new List<CtpCangDan>();
        private List<CtpOrder> ctpOrderList = new List<CtpOrder>();
        private List<CtpTrade> ctpTradeList = new List<CtpTrade>();
        //输入结果   listObjectOut必须放这些
        private List<Object> listObjectOut = new List<Object>();
        private List<List<float>> quXianListOut = new List<List<float>>();
        private List<float> chuiZhiListOut = new List<float>();
        private List<float> shuiPingListOut = new List<float>();
        private List<float> juXingListOut = new List<float>();
        private List<float> pointListOut = new List<float>();
        private List<string> textBlockListOut = new List<string>();
        private string debugStringOut = "";
        private List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();
        

        // 取出来数据，常用数据
        VfClass open = new VfClass();        // 开盘
        /// <summary>
        /// These six series are filled only by ObrivexDataGetFromClientExtend从客户端获取数据扩展, one value
        /// per history bar.
        /// </summary>
        VfClass high = new VfClass();        // 最高
        VfClass low = new VfClass();        // 最低
        VfClass close = new VfClass();        // 收盘
        VfClass vol = new VfClass();        // 成交量
        VfClass amount = new VfClass();        // 成交额
        //**********定义区***********

        VfClass vTmp1 = null;
        VfClass vTmp2 = null;
        VfClass vTmp3 = null;
        VfClass vTmp4 = null;
        VfClass vTmp5 = null;
        VfClass vTmp6 = null;
        VfClass vTmp7 = null;
        VfClass vTmp8 = null;
        VfClass vTmp9 = null;
        VfClass vTmp10 = null;

        //计算函数
        //指标代码简单模式1
        public List<Object> Jqb指标简单模式测试New(List<Object> listObjectIn)
        {

            // Must run first, because the calculation reads the close and open series that this
            // call fills.
            ObrivexDataGetFromClient从客户端获取数据(listObjectIn);

            // Combines the two series with VfClass's + operator and stores the result in vTmp1.
            vTmp1 = close+open;
            ObrivexPlotQuXian绘制曲线(vTmp1);
            

            return ObrivexDataTransToClient传递数据到客户端();
        }
        // 绘制曲线
        void ObrivexPlotQuXian绘制曲线(VfClass v)
        {
            // quXianListOut holds List<float>, so VfClass must be a List<float> or convert to one.
            // Each call adds one more curve.
            quXianListOut.Add(v);
        }
        #region 数据由        客户端到服务端
        void ObrivexDataGetFromClient从客户端获取数据(List<Object> listObjectIn)
        {
            // Each slot is cast to one fixed type. The unboxing casts need an exact match, so a
            // boxed long in slot 0 or a boxed int in slot 4 throws InvalidCastException. A list
            // with fewer than eight items throws ArgumentOutOfRangeException.
            label = (int)listObjectIn[0];
            obrivexHistoryList = (List<ObrivexHistory>)(listObjectIn[1]);
            obrivexHistoryMinuteOneTodayList = (List<ObrivexHistory>)(listObjectIn[2]);
            obrivexHistoryMinuteOneBeforeTodayList = (List<ObrivexHistory>)(listObjectIn[3]);
            zhouQi = (uint)(listObjectIn[4]);
            obrivexBuySellInfo = (ObrivexBuySellClass)(listObjectIn[5]);
            brineDorPanKouInfo = (BrineDorPanKou)(listObjectIn[6]);
            obrivexCtpZhangHaoClass = (ObrivexCtpZhangHaoClass)(listObjectIn[7]);
            // The four account fields come from the object in slot 7. If that slot is null, these
            // reads throw NullReferenceException.
            ctpAccount = obrivexCtpZhangHaoClass.CtpAccount;
            ctpCangdanList = obrivexCtpZhangHaoClass.CtpCangdanList;
            ctpOrderList = obrivexCtpZhangHaoClass.CtpOrderList;
            ctpTradeList = obrivexCtpZhangHaoClass.CtpTradeList;
            // Runs last, because it reads obrivexHistoryList, which is assigned above.
            ObrivexDataGetFromClientExtend从客户端获取数据扩展();
        }
        void ObrivexDataGetFromClientExtend从客户端获取数据扩展()
        {
            // Walks the bars in list order and appends one value to each of the six series. An
            // empty history list adds nothing. A second call on the same instance appends after
            // the earlier values, so two calls with three bars each leave six values in each
            // series.
            foreach (ObrivexHistory tmp in this.obrivexHistoryList)
            {
                open.Add(tmp.mfOpen);
                high.Add(tmp.mfHigh);
                low.Add(tmp.mfLow);
                close.Add(tmp.mfClose);
                vol.Add(tmp.mfVolume);
                amount.Add(tmp.mfAmount);
            }
           
        }
        // 数据由服务端到客户端
        List<Object> ObrivexDataTransToClient传递数据到客户端()
        {
            // Fixes the output layout: 0 curves, 1 vertical, 2 horizontal, 3 rectangle, 4 point, 5
            // text blocks, 6 debug string, 7 orders. Callers read the slots by these positions.
            listObjectOut.Add(quXianListOut);
            listObjectOut.Add(chuiZhiListOut);
            listObjectOut.Add(shuiPingListOut);
            listObjectOut.Add(juXingListOut);
            listObjectOut.Add(pointListOut);
            listObjectOut.Add(textBlockListOut);
            listObjectOut.Add(debugStringOut);
            listObjectOut.Add(obrivexOrderList);
            // Returns the same listObjectOut instance each time. A second call adds eight more
            // slots after the first eight.
            return listObjectOut;
        }
        #endregion




    }
}
