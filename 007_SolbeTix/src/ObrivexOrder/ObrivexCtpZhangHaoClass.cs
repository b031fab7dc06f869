using System;
using System.Collections.Generic;
using SolbeTix;

namespace ObrivexOrder
{
    /// <summary>
    /// A trading account (账号) as a formula sees it: funds, positions, orders and trades; the Ctp* lists are
    /// the same snapshot as strategies of the list protocol read it.
    /// </summary>
    [Serializable]
    public class ObrivexCtpZhangHaoClass
    {
        public Account Account = new Account();
        public List<Position> PositionList = new List<Position>();
        public List<Order> OrderList = new List<Order>();
        public List<Trade> TradeList = new List<Trade>();
        public CtpAccount CtpAccount = new CtpAccount();
        public List<CtpCangDan> CtpCangdanList = new List<CtpCangDan>();
        public List<CtpOrder> CtpOrderList = new List<CtpOrder>();
        public List<CtpTrade> CtpTradeList = new List<CtpTrade>();
    }
}
