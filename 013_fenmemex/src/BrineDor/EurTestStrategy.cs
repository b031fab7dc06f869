/*
 * Unpacks a fourteen-slot input list by position, derives chart lines from the close series with
 * IndicatorCalculator and returns them in a five-slot output list with empty placeholders. Of all
 * the inputs, only the close list feeds the result. Every slot is still cast, so a slot holding
 * the wrong type throws InvalidCastException before any line is computed. No orders are produced.
 */
using System.Collections.Generic;

using EldeLio;
using SolbeTix;
using ObrivexOrder;
using fenmemex;

namespace BrineDor
{
    public class EurTestStrategy
    {
        /// <summary>
        /// Slots 0 to 13 must all be present, or the first missing index throws
        /// ArgumentOutOfRangeException. Slot 0 must hold a boxed int and slot 11 a boxed uint,
        /// since unboxing to any other numeric type fails.
        /// </summary>
        public List<object> ObrivexEurTest(List<object> listObjectIn)
        {
            int label = (int)listObjectIn[0];
            List<float> closeList = (List<float>)listObjectIn[1];
            List<float> highList = (List<float>)listObjectIn[2];
            List<float> lowList = (List<float>)listObjectIn[3];
            List<float> openList = (List<float>)listObjectIn[4];
            List<float> volList = (List<float>)listObjectIn[5];
            List<float> amtList = (List<float>)listObjectIn[6];
            List<uint> tfDayAllTimeList = (List<uint>)listObjectIn[7];
            List<ObrivexHistory> tfDays5History = (List<ObrivexHistory>)listObjectIn[8];
            Dictionary<int, List<ObrivexHistory>> obrivexHistoryMinuteOneTodayDict = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[9];
            Dictionary<int, List<ObrivexHistory>> obrivexMulHistoryMinuteOneTodayDict = (Dictionary<int, List<ObrivexHistory>>)listObjectIn[10];
            uint nowTimeInt = (uint)listObjectIn[11];
            Dictionary<int, ObrivexBuySellClass> obrivexBuySellListDict = (Dictionary<int, ObrivexBuySellClass>)listObjectIn[12];
            Dictionary<int, BrineDorPanKou> marketDepthDict = (Dictionary<int, BrineDorPanKou>)listObjectIn[13];

            ///变量
            List<object> listObjectOut = new List<object>();
            List<List<float>> tubiaoList = new List<List<float>>();
            List<float> floatList = new List<float>();
            List<string> lableList = new List<string>();
            string labelInfo = "";

            List<ObrivexOrderClass> obrivexOrderList = new List<ObrivexOrderClass>();

            // aaa refers to the caller's close list itself, not a copy, so the first returned line
            // is the same object the caller passed in slot 1.
            List<float> aaa = closeList;
            List<float> bbb = IndicatorCalculator.JqbMa(closeList, 60);
            List<float> ccc = new List<float>();
            ccc = closeList; 
           
            // The earlier assignment to closeList is overwritten here, so the third line is always
            // the JqbAvlNew result.
            ccc = IndicatorCalculator.JqbAvlNew(closeList);
            List<float> ddd = IndicatorCalculator.JqbMaNew(closeList, 100);
            // Lines go out as close, MA60 and the JqbAvlNew result. The 100-period line in ddd
            // is computed but not returned.
            tubiaoList.Add(aaa);
            tubiaoList.Add(bbb);
            tubiaoList.Add(ccc);
           
            //--
            listObjectOut.Add(tubiaoList);
            listObjectOut.Add(floatList);
            listObjectOut.Add(lableList);
            listObjectOut.Add(labelInfo);
            listObjectOut.Add(obrivexOrderList);
            //--
            return listObjectOut;
        }

    }
}
