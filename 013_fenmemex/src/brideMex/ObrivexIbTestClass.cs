/*
 * Builds the same four moving-average lines as the other brideMex tests. It also creates two limit
 * buy orders tagged "IbPlaceOrder", each for 100 units and priced 0.5 percent above the last
 * close. Both order ids are derived from the current time, the second one higher by 1. The orders
 * go out in the last slot of the eight-slot output list.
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
    public class ObrivexIbTestClass
    {       
        /// <summary>
        /// Returns the four lines, the label "4" and the two orders. Every other output slot is
        /// empty.
        /// </summary>
        public List<object> ObrivexIb模型简单模式测试(List<object> listObjectIn)
        {
            // Uses the same eight-slot input layout as the brideMex tests. Slot 7 must not be
            // null.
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
            // Only slot 1's history feeds both the lines and the order prices.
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
            labelInfo = (tubiaoList.Count).ToString();



            /////-----------


            obrivexOrderList.Add(new ObrivexOrderClass());
            obrivexOrderList[0].OrderLeiBie = "IbPlaceOrder";
            // The id comes from converting the current time with ObrivexConvert and casting it to
            // int. The second order adds 1, so the two ids from one call differ.
            obrivexOrderList[0].OrderId = (int)ObrivexConvert.ConvertDateTimeToTime(DateTime.Now);
            obrivexOrderList[0].OrderForIb = new OrderForIb();
            obrivexOrderList[0].OrderForIb.Action = "buy";
            obrivexOrderList[0].OrderForIb.TotalQuantity = 100;
            obrivexOrderList[0].OrderForIb.OrderType = "LMT";
            // The price is the last close times 1.005, rounded to two decimals: a close of 200
            // gives 201.00, and 10 gives about 10.05 subject to float error. With no closes, the
            // price is not set and keeps OrderForIb's default.
            if (cpClsoeList.Count > 0) obrivexOrderList[0].OrderForIb.LmtPrice = Math.Round((cpClsoeList.Last()) * 1.005f, 2) ;


            obrivexOrderList.Add(new ObrivexOrderClass());
            obrivexOrderList[1].OrderLeiBie = "IbPlaceOrder";
            // Only the second order sets Label, so the first keeps the default value of
            // ObrivexOrderClass.
            obrivexOrderList[1].Label = 840000;
            obrivexOrderList[1].OrderId = (int)ObrivexConvert.ConvertDateTimeToTime(DateTime.Now) + 1;
            obrivexOrderList[1].OrderForIb = new OrderForIb();
            obrivexOrderList[1].OrderForIb.Action = "buy";
            obrivexOrderList[1].OrderForIb.TotalQuantity = 100;
            obrivexOrderList[1].OrderForIb.OrderType = "LMT";
            // Uses the same price rule as the first order, so both orders carry the same limit
            // price.
            if (cpClsoeList.Count > 0) obrivexOrderList[1].OrderForIb.LmtPrice = Math.Round((cpClsoeList.Last()) * 1.005f, 2);
            /////--

            //--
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
    }
}
