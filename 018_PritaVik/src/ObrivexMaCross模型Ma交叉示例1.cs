/*
 * Runs a moving-average crossover trading model over bar data received from the client. The 10-
 * and 30-bar averages of close are plotted, and their crossings become buy and sell signals. Every
 * bar then gets a marker code and a text label for display. Orders are only considered on the
 * newest bar, once per bar time: a fresh buy signal closes short positions and opens one long
 * contract just above the last close, and a fresh sell signal does the mirror. Held volume comes
 * from ctpCangdanList filtered by jiaoYiCode, and pending volume comes from ctpOrderList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
    /// 模型示例02
    /// </summary>
    public class ObrivexMaCross模型Ma交叉示例1 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        /// <summary>
        /// Bar counts for the fast and slow averages; as public statics they are shared by every
        /// instance and can be set from outside.
        /// </summary>
        public static int periodShort = 10;
        public static int periodLong = 30;
        /// <summary>
        /// Fraction added to or subtracted from the last close to price an opening order, e.g. 3500
        /// × (1 + 0.001) = 3503.5 for a buy.
        /// </summary>
        public static float kForPriceOpen = 0.001f;
        public static float kForPriceClose = 0.002f;

        //对于bar-Na模式，是否全部成交，或者或者统一订单全部成交，一次委托全部成交
        private static uint barTime = 0;//最新的一根bar时间 

        public override List<object> MoXing模型(List<object> listObjectIn)
        {
            //贯穿所有的拷贝
            ObrivexDataGetFromClient从客户端获取数据(listObjectIn);
            // Both averages are later cast to List<float>, so the casts throw if MaV hands back
            // another type.
            vTmp1 = ObrivexHanShu函数.MaV(close, periodShort);
            vTmp2 = ObrivexHanShu函数.MaV(close, periodLong);
            //列表数值拷贝（加曲线显示）
            ObrivexQuXianAdd添加曲线((List<float>)vTmp1);
            ObrivexQuXianAdd添加曲线((List<float>)vTmp2);
            //策略选择【错位逻辑】
            xinHaoOpenBuy买入信号 = ObrivexHanShu函数.CrossUp((List<float>)vTmp1, (List<float>)vTmp2);
            // The same CrossUp test with the averages swapped yields the sell signal, so the two
            // signals mirror each other.
            xinHaoOpenSell卖出信号 = ObrivexHanShu函数.CrossUp((List<float>)vTmp2, (List<float>)vTmp1);
            //信号与时间的沉浸作业（不是很理解逻辑）
            ObrivexXinHaoJiaoZhen(xinHaoCloseBuyOrder买单平仓信号, time);
            ObrivexXinHaoJiaoZhen(xinHaoCloseSellOrder卖单平仓信号, time);
            ObrivexXinHaoJiaoZhen(xinHaoOpenBuy买入信号, time);
            ObrivexXinHaoJiaoZhen(xinHaoOpenSell卖出信号, time);
            ObrivexXinHaoJiaoZhen(xinHaoCloseAll清仓信号, time);
            //根据信号使用Tablayout2线程进行显示                                                           
            for (int i = 0; i < time.Count; i++)
            {
                chuiZhiListOut.Add(-1);
                textBlockListOut.Add("");
                // The checks run in this order and a later match overwrites an earlier one, so the
                // priority is close-all (5), sell (3), buy (0), sell close (4), buy close (1); a
                // bar with no signal stays -1 with an empty label.
                if (xinHaoCloseBuyOrder买单平仓信号[i]) { chuiZhiListOut[i] = 1; textBlockListOut[i] = "买单平仓"; }
                if (xinHaoCloseSellOrder卖单平仓信号[i]) { chuiZhiListOut[i] = 4; textBlockListOut[i] = "卖单平仓"; }
                if (xinHaoOpenBuy买入信号[i]) { chuiZhiListOut[i] = 0; textBlockListOut[i] = "买入"; }
                if (xinHaoOpenSell卖出信号[i]) { chuiZhiListOut[i] = 3; textBlockListOut[i] = "卖出"; }
                if (xinHaoCloseAll清仓信号[i]) { chuiZhiListOut[i] = 5; textBlockListOut[i] = "清仓"; }
            }



            // Read once per call, because IsNewBar records the bar time and a second call for the
            // same bar returns false; this limits each opening signal to one attempt per bar.
            bool newBarJudge是否新K线024 = IsNewBar新的一格否();
            int openPosition = CheckOpenPositions();
            int volcommonVol统一的按键开仓合约量 = 1;

            //存在信号才开仓，使用布尔类型来操作
            if (xinHaoOpenBuy买入信号.Count > 0)
            {
                // Only the last element is traded, so signals on older bars never place orders;
                // the Count check above keeps Last from throwing on an empty list.
                if (Enumerable.Last(xinHaoOpenBuy买入信号) && newBarJudge是否新K线024)//新的开仓信号，且是bar-Na开仓模式
                {
                    // Any short position is sent to close before going long.
                    if (CheckOpenSellPositions() > 0)
                    {
                        ObrivexOrderForCtpSellClose卖单平仓();
                    }
                    // Opens only if held long contracts plus pending buy-open volume are below the
                    // one-contract target. For example, 0 held and 1 pending gives 1, which blocks
                    // a duplicate order.
                    if ((CheckOpenBuyPositions() + CheckOrderWeiTuoVolNotTradeCanceleBuy未成交也未取消的订单量()) < volcommonVol统一的按键开仓合约量)//当仓位为空,才开仓
                    {
                        // Limit price is the last close raised by kForPriceOpen, e.g. 3500 gives
                        // 3503.5.
                        ObrivexOrderForCtpBuyOpen买入开仓(((double)((float)Enumerable.Last(close) * (1 + kForPriceOpen))), volcommonVol统一的按键开仓合约量);
                    }
                }
            }

            if (xinHaoOpenSell卖出信号.Count > 0)
            {
                if (Enumerable.Last(xinHaoOpenSell卖出信号) && newBarJudge是否新K线024)//新的开仓信号，且是bar-Na开仓模式
                {
                    if (CheckOpenBuyPositions() > 0)
                    {
                        ObrivexOrderForCtpBuyClose买单平仓();
                    }
                    // Mirror of the long guard, using held short contracts plus pending sell-open
                    // volume.
                    if ((CheckOpenSellPositions() + CheckOrderWeiTuoVolNotTradeCanceleSell未成交也未取消的订单量()) < volcommonVol统一的按键开仓合约量)
                    {
                        // Limit price is the last close lowered by kForPriceOpen, e.g. 3500 × (1 −
                        // 0.001) = 3496.5.
                        ObrivexOrderForCtpSellOpen卖出开仓(((double)((float)Enumerable.Last(close) * (1 - kForPriceOpen))), volcommonVol统一的按键开仓合约量);
                    }
                }
            }

            //数据对象序列化反序列传递
            return ObrivexDataTransToClient传递数据到客户端();//必须屏显，并显示最后一行长度
        }


        #region Jqblibray库方法
        
        /// <summary>
        /// 信号和时间的沉浸作业。不是很理解
        /// </summary>
        /// <param name="xinHao"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        private void ObrivexXinHaoJiaoZhen(List<bool> xinHao, List<uint> time)
        {
            // Lists of equal or greater length are left untouched. A shorter one gets time.Count −
            // xinHao.Count falses inserted at the front, e.g. 100 bars and 71 signals gives 29, so
            // the signals line up with the newest bars.
            if (xinHao.Count < time.Count)
            {
                int num = time.Count - xinHao.Count;
                for (var i = 0; i < num; i++)
                {
                    xinHao.Insert(0, false);
                }
            }
        }

        /// <summary>
        /// 判定是否是新的一格，这个做法必须在释放的线程中做。防止new-Kbar的的开仓信号重复开仓
        /// </summary>
        /// <returns></returns>
        public bool IsNewBar新的一格否()
        {
            bool newBarJudge = false;
            // barTime is static, so the last seen bar time is shared by all instances. The first
            // call for a new last time returns true and records it, and later calls for that time
            // return false. Enumerable.Last throws if time is empty.
            if (barTime != Enumerable.Last(time))
            {
                barTime = time.Last();
                newBarJudge = true;
            }
            return newBarJudge;
        }

        /// <summary>
        /// 用于开仓时，统计开仓量之和;多空持仓总量,开仓的时候使用
        /// </summary>
        private int CheckOpenPositions()//可以判断同方向多单两个并存，//改变合约代码，这样以便显示和重用
        {
            // Adds the Position of both 买 and 卖 entries for jiaoYiCode, giving total held
            // contracts on either side.
            int firstOpenBuyPosition = 0;
            foreach (var item in ctpCangdanList)
            {
                //给第一品种号码进行自动选择

                //买和卖方向【多持比大，或者说初始仓位不空】判定
                if (item.InstrumentID == jiaoYiCode && item.Direction == "买")
                {
                    firstOpenBuyPosition += (int)item.Position;
                }
                if (item.InstrumentID == jiaoYiCode && item.Direction == "卖")
                {
                    firstOpenBuyPosition += (int)item.Position;
                }
            }
            return firstOpenBuyPosition;
        }
        /// <summary>
        /// 用于开仓时，统计开仓量之和;多空持仓总量,开仓的时候使用
        /// </summary>
        private int CheckOpenBuyPositions()//可以判断同方向多单两个并存，//改变合约代码，这样以便显示和重用
        {
            // Adds only the Position of 买 entries for jiaoYiCode.
            int firstOpenSellPosition = 0;
            foreach (var item in ctpCangdanList)
            {
                //给第一品种号码进行自动选择

                //买和卖方向【多持比大，或者说初始仓位不空】判定
                if (item.InstrumentID == jiaoYiCode && item.Direction == "买")
                {
                    firstOpenSellPosition += (int)item.Position;
                }
            }
            return firstOpenSellPosition;
        }
        /// <summary>
        /// 用于开仓时，统计开仓量之和;多空持仓总量,开仓的时候使用
        /// </summary>
        private int CheckOpenSellPositions()//可以判断同方向多单两个并存，//改变合约代码，这样以便显示和重用
        {
            // Adds only the Position of 卖 entries for jiaoYiCode.
            int firstOpenSellPosition = 0;
            foreach (var item in ctpCangdanList)
            {
                //给第一品种号码进行自动选择

                //买和卖方向【多持比大，或者说初始仓位不空】判定
                if (item.InstrumentID == jiaoYiCode && item.Direction == "卖")
                {
                    firstOpenSellPosition += (int)item.Position;
                }
            }
            return firstOpenSellPosition;
        }

        /// <summary>
        /// 查询，最新【未成交】也【未取消】的订单量
        /// </summary>
        /// <returns></returns>
        private int CheckOrderWeiTuoVolNotTradeCancele未成交也未取消的订单量()
        {
            //[查询未取消量]//布尔判定
            int buyOpenOrderVolume = 0;

            // An order counts when its first CombOffsetFlag character is '0', its status is
            // neither AllTraded nor Canceled, and VolumeTotal is positive. Both directions are
            // summed over every order in ctpOrderList.
            foreach (CtpOrder item in ctpOrderList)
            {

                //先判定报单状态是否【未成交】,且【未完全成交也未取消】在《委托单里面,使用《未成交量》来判定
                if (item.CombOffsetFlag[0] == '0') //开仓
                {
                    if (!(item.OrderStatus == CTPOrderStatusType.AllTraded || item.OrderStatus == CTPOrderStatusType.Canceled))//【允许】
                    {
                        if (item.VolumeTotal > 0)
                        {
                            buyOpenOrderVolume += item.VolumeTotal;
                        }
                    }
                }
            }
            return buyOpenOrderVolume;
        }
        /// <summary>
        /// 查询，最新【未成交】也【未取消】的订单量  
        /// </summary>
        /// <returns></returns>
        private int CheckOrderWeiTuoVolNotTradeCanceleBuy未成交也未取消的订单量()
        {
            //[查询未取消量]//布尔判定
            int buyOpenOrderVolume = 0;

            // Same filter as above, restricted to Buy direction; feeds the long-open guard.
            foreach (CtpOrder item in ctpOrderList)
            {

                //先判定报单状态是否【未成交】,且【未完全成交也未取消】在《委托单里面,使用《未成交量》来判定
                if (item.CombOffsetFlag[0] == '0') //开仓
                {
                    if (!(item.OrderStatus == CTPOrderStatusType.AllTraded || item.OrderStatus == CTPOrderStatusType.Canceled))//【允许】
                    {
                        if (item.VolumeTotal > 0)
                        {
                            if (item.Direction == CTPDirectionType.Buy)
                            {
                                buyOpenOrderVolume += item.VolumeTotal;
                            }
                        }
                    }
                }
            }
            return buyOpenOrderVolume;
        }

        /// <summary>
        /// 查询，最新【未成交】也【未取消】的订单量   
        /// </summary>
        /// <returns></returns>
        private int CheckOrderWeiTuoVolNotTradeCanceleSell未成交也未取消的订单量()
        {
            //[查询未取消量]//布尔判定
            int sellOpenOrderVolume = 0;

            // Same filter, restricted to Sell direction; feeds the short-open guard.
            foreach (CtpOrder item in ctpOrderList)
            {

                //先判定报单状态是否【未成交】,且【未完全成交也未取消】在《委托单里面,使用《未成交量》来判定
                if (item.CombOffsetFlag[0] == '0') //开仓
                {
                    if (!(item.OrderStatus == CTPOrderStatusType.AllTraded || item.OrderStatus == CTPOrderStatusType.Canceled))//【允许】
                    {
                        if (item.VolumeTotal > 0)
                        {
                            if (item.Direction == CTPDirectionType.Sell)
                            {
                                sellOpenOrderVolume += item.VolumeTotal;
                            }
                        }
                    }
                }
            }
            return sellOpenOrderVolume;
        }

        #endregion
    }
}
