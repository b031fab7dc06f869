using System.Collections.Generic;

namespace ObrivexOrder
{
    /// <summary>
    /// The CTP account snapshot a strategy of the list protocol reads: funds, positions, orders and trades.
    /// </summary>
    public class ObrivexCtpZhangHaoClass
    {
        public CtpAccount CtpAccount = new CtpAccount();
        public List<CtpCangDan> CtpCangdanList = new List<CtpCangDan>();
        public List<CtpOrder> CtpOrderList = new List<CtpOrder>();
        public List<CtpTrade> CtpTradeList = new List<CtpTrade>();
    }
}
