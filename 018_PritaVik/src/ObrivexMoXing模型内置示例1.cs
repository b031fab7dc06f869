/*
 * Closes out what the account holds in the instrument derived from label and cancels that
 * instrument's still-open orders, plotting the high series as its only curve. Every call repeats
 * the closing and cancelling for as long as matching positions or pending orders remain.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;

using ObrivexOrder;
using EldeLio;

/// <summary>
/// 模型内置
/// </summary>
namespace PritaVik
{
    /// <summary>
    /// 模型示例01
    /// </summary>
    public class ObrivexMoXing模型内置示例1 : ObrivexZhiBiaoMoXingBase指标模型基类
    {

        //只测试第二和第三数据类型赋值。第一数据类型int32
        public static float k = 1.02f;
        public static byte bb = 255;
        public static char c = (char)UInt16.MaxValue;//必须监测是否大于0
        public static char cc = (char)UInt16.MinValue;//必须监测是否大于0
        public static bool b1 = true;
        public static bool b2 = false;
        public static sbyte sb1 = sbyte.MaxValue;
        public static sbyte sb2 = 3;
        public static int i = Int32.MaxValue;
        public static Int16 i16 = Int16.MaxValue;
        public static Int32 i32 = Int32.MaxValue;
        public static Int64 i64 = Int64.MaxValue;
        public static uint ui = UInt32.MaxValue;
        public static UInt16 ui16 = UInt16.MaxValue;
        public static UInt32 ui32 = UInt32.MaxValue;
        public static UInt64 ui64 = UInt64.MaxValue;
        public static float single1 = Single.MaxValue;
        public static double d1 = System.Double.MaxValue;
        public static decimal dec1 = Decimal.MaxValue;
        public static decimal dec2 = Decimal.MaxValue;
        public static string s2 = "s2mm";
        public static string addString = "add string";

        public override List<object> MoXing模型(List<object> listObjectIn)
        {
            //贯穿所有的拷贝
            ObrivexDataGetFromClient从客户端获取数据(listObjectIn);


            //列表数值拷贝（加曲线显示）
            vTmp1 = high;
            // high is plotted unchanged through a List<float> cast, which throws if it holds
            // another type.
            ObrivexQuXianAdd添加曲线((List<float>)vTmp1);


            if (ctpCangdanList.Count > 0)
            {
                foreach (var item in ctpCangdanList)
                {
                    // The instrument code is recomputed from label for each position. Only
                    // matching entries are closed: 买 through the buy-close call and 卖 through the
                    // sell-close call, each with its own small float argument.
                    if (item.InstrumentID == ObrivexGetLabelAndName.GetQihuoJiaoYiCode(label))
                    {
                        if (item.Direction == "买")
                        {
                            //平仓作业，买单平仓，卖单平仓，暂时赋值0.001f
                            ObrivexOrderForCtpBuyCloseK买单平仓(item, 0.001f, obrivexBuySellInfo);
                        }
                        if (item.Direction == "卖")
                        {
                            ObrivexOrderForCtpSellClose卖单平仓(item, 0.0001f, obrivexBuySellInfo);
                        }
                    }
                }
            }

            //有了返回屏撤销的作业
            foreach (var item in ctpOrderList)
            {
                //对于未成交的委托,且委托还在的删除。
                if (item.InstrumentID == ObrivexGetLabelAndName.GetQihuoJiaoYiCode(label))
                {
                    // An order is deleted while it still has remaining volume and its status text
                    // is not "Canceled". Because this compares the enum's name as a string,
                    // renaming that member changes the result.
                    if (item.VolumeTotal > 0 && item.OrderStatus.ToString() != "Canceled")
                    {
                        ObrivexOrderForCtpDel删除订单(item);
                    }
                }
            }

            //数据对象序列化反序列传递
            return ObrivexDataTransToClient传递数据到客户端();//必须屏显，并显示最后一行长度
        }
    }
}
