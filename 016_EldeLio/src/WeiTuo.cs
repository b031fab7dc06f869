/*
 * Totals the remaining volume of working orders for one instrument code and one sender in an order
 * list. An order counts when CombOffsetFlag starts with '0', its status is neither AllTraded nor
 * Canceled, and VolumeTotal is positive. The Buy and Sell variants add a filter on Direction. Each
 * method returns 0 for an empty list or when nothing matches.
 */
using System.Collections.Generic;
using SolbeTix;

namespace EldeLio
{
    public class WeiTuo委托处理
    {
        /*
        没有成交的委托而且没有撤销的委托。
        */
        public static int OrderNotTradedAndCanceled(string jiaoYiCode, List<Order> ctpOrderList, string sender)
        {
            int volumeOrder = 0;
            foreach (Order order in ctpOrderList)
            {
                // CombOffsetFlag[0] throws IndexOutOfRangeException on an empty flag string, and
                // in this method the check runs before the sender test.
                if (order.CombOffsetFlag[0] == '0' && order.InstrumentID == jiaoYiCode)
                {
                    if (order.Sender == sender)
                    {
                        // Every other status, partly traded ones included, counts as still
                        // working.
                        if (order.OrderStatus != CTPOrderStatusType.AllTraded && order.OrderStatus != CTPOrderStatusType.Canceled)
                        {
                            // VolumeTotal is summed as it stands: two matching orders with 5 and 3
                            // give 8.
                            if (order.VolumeTotal > 0)
                            {
                                volumeOrder += order.VolumeTotal;
                            }
                        }
                    }

                }
            }
            return volumeOrder;
        }
        //未成交的买委托单数量
        public static int OrderNotTradedAndCanceledBuy(string jiaoYiCode, List<Order> ctpOrderList, string sender)
        {
            int volumeOrder = 0;
            foreach (Order order in ctpOrderList)
            {
                if (order.Sender == sender)
                {
                    if (order.CombOffsetFlag[0] == '0' && order.InstrumentID == jiaoYiCode)
                    {
                        if (order.OrderStatus != CTPOrderStatusType.AllTraded && order.OrderStatus != CTPOrderStatusType.Canceled)
                        {
                            if (order.VolumeTotal > 0)
                            {
                                if (order.Direction == CTPDirectionType.Buy)
                                {
                                    volumeOrder += order.VolumeTotal;
                                }
                            }
                        }
                    }
                }
            }
            return volumeOrder;
        }
        //未成交的卖委托单数量
        public static int OrderNotTradedAndCanceledSell(string jiaoYiCode, List<Order> ctpOrderList, string sender)
        {
            int volumeOrder = 0;
            foreach (Order order in ctpOrderList)
            {
                if (order.Sender == sender)
                {
                    if (order.CombOffsetFlag[0] == '0' && order.InstrumentID == jiaoYiCode)
                    {
                        if (order.OrderStatus != CTPOrderStatusType.AllTraded && order.OrderStatus != CTPOrderStatusType.Canceled)
                        {
                            if (order.VolumeTotal > 0)
                            {
                                if (order.Direction == CTPDirectionType.Sell)
                                {
                                    volumeOrder += order.VolumeTotal;
                                }
                            }
                        }
                    }
                }
            }
            return volumeOrder;
        }

    }
}
