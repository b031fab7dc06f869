using System;
using System.Collections.Generic;

namespace SolbeTix
{
    /// <summary>
    /// A trading account (账号) as a formula sees it: funds, positions, orders and trades.
    /// </summary>
    [Serializable]
    public class ObrivexCtpZhangHaoClass
    {
        public Account Account = new Account();
        public List<Position> PositionList = new List<Position>();
        public List<Order> OrderList = new List<Order>();
        public List<Trade> TradeList = new List<Trade>();
    }
}
