using CTPInterop;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// Cancel-and-close: a resting close order of a position detail is cancelled, and the close is
    /// sent again at the new price once the cancel comes back (ObrivexCtpTradeHelp listens to
    /// DeleteOrderEvent and keeps the pending close in its orderActionHelpDict).
    /// </summary>
    public class NJqbCtpTradeFunction
    {
        public delegate void DeleteOrderHandler(CThostFtdcOrderField order, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, float priceForClose);

        public static event DeleteOrderHandler DeleteOrderEvent;

        public static void JqbCtpOrderActionAndClose(CTPTrader ctpTrader, CThostFtdcOrderField order, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, float priceForClose)
        {
            // Recorded before the cancel is sent, so the cancel's return always finds it.
            if (DeleteOrderEvent != null)
            {
                DeleteOrderEvent(order, positionDetailExtend, priceForClose);
            }
            ctpTrader.DeleteOrder(order);
        }
    }
}
