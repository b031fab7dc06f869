using System.Collections.Generic;
using SolbeTix;

namespace LordaZa
{
    /// <summary>
    /// A close waiting for the cancel of the position detail's resting close order: when that
    /// order comes back cancelled, the close is sent at priceForClose.
    /// </summary>
    public class OrderActionHelpClass
    {
        public CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend;
        public float priceForClose;

        private static string Key(CThostFtdcOrderField order)
        {
            return string.Concat(order.FrontID.ToString().Trim(), order.SessionID.ToString().Trim(), order.OrderRef.Trim(), order.InstrumentID.Trim());
        }

        public static void ProcessForOrderOptActionHelp(CThostFtdcOrderField order, CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, float priceForClose, ref Dictionary<string, OrderActionHelpClass> orderActionHelpDict)
        {
            OrderActionHelpClass orderActionHelp = new OrderActionHelpClass();
            orderActionHelp.positionDetailExtend = positionDetailExtend;
            orderActionHelp.priceForClose = priceForClose;
            orderActionHelpDict[Key(order)] = orderActionHelp;
        }

        /// <summary>
        /// On an order return: a cancelled order with a waiting close sends that close; a filled one
        /// drops it (the position is closed already).
        /// </summary>
        public static void OrderReturnActionHelp(ObrivexCtpTradeHelp ctpTradeHelp, CThostFtdcOrderField order, ref Dictionary<string, OrderActionHelpClass> orderActionHelpDict)
        {
            string key = Key(order);
            OrderActionHelpClass orderActionHelp;
            if (!orderActionHelpDict.TryGetValue(key, out orderActionHelp))
            {
                return;
            }
            if (order.OrderStatus == CTPOrderStatusType.Canceled)
            {
                orderActionHelpDict.Remove(key);
                CloseHelp.JqbCtpOrderInsertClose(ctpTradeHelp, orderActionHelp.positionDetailExtend, orderActionHelp.priceForClose);
            }
            else if (order.OrderStatus == CTPOrderStatusType.AllTraded)
            {
                orderActionHelpDict.Remove(key);
            }
        }
    }
}
