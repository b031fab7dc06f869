/*
 * Maps each position-detail key to the key of the close order sent against that position, so the
 * position is not closed twice while that order is in flight. An empty value marks a cancelled
 * close. Init rebuilds entries from pending orders and CheckBeforeClose reads them before a close.
 * AddAfterCloseSend records a new order and ClearAfterRecOrder updates entries from order replies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using SolbeTix;

namespace LordaZa
{
    public class PositionDetailCloseStatusDictHelp
    {
        public static void Init(ref Dictionary<string, string> positionDetailCloseStatusHelpDict, Dictionary<string, OrderInsertAction> orderInsertActionDict, Dictionary<string, CThostFtdcOrderFieldExtend> orderDictGuaDan, Dictionary<string, CThostFtdcInvestorPositionDetailFieldExtend> positionDetailDictExtend)
        {
            // Only pending orders that also have a recorded insert action can be traced back to
            // the position they close.
            List<string> orderDictGuaDanKeyList = orderDictGuaDan.Keys.ToList<string>();
            foreach (string orderDictGuaDanKey in orderDictGuaDanKeyList)
            {
                if (orderInsertActionDict.ContainsKey(orderDictGuaDanKey))
                {
                    OrderInsertAction orderInsertActionTemp = orderInsertActionDict[orderDictGuaDanKey];
                    // Must build the same key as
                    // ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict, or entries added here
                    // will never match later lookups.
                    string posiDetailKeyTemp = orderInsertActionTemp.tradeDateForCloseOrder + orderInsertActionTemp.tradeIDForCloseOrder + orderInsertActionTemp.directionForCloseOrder + orderInsertActionTemp.sender + orderInsertActionTemp.instrumentId;
                    // The position must still exist with volume left. An existing entry is not
                    // overwritten, which also keeps Add from throwing on a duplicate key.
                    if (positionDetailDictExtend.ContainsKey(posiDetailKeyTemp) && positionDetailDictExtend[posiDetailKeyTemp].Volume > 0 && !positionDetailCloseStatusHelpDict.ContainsKey(posiDetailKeyTemp))
                    {
                        positionDetailCloseStatusHelpDict.Add(posiDetailKeyTemp, orderDictGuaDanKey);
                    }
                }
            }
        }

        /// <summary>
        /// True when the position has no entry or its entry was reset to empty by a cancel. False
        /// while an order key is stored.
        /// </summary>
        public static bool CheckBeforeClose(CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, Dictionary<string, string> positionDetailCloseStatusHelpDict)
        {
            bool mayClose = false;
            string posiDetailKey = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(positionDetailExtend);
            if (!positionDetailCloseStatusHelpDict.ContainsKey(posiDetailKey))
            {
                mayClose = true;
            }
            else if (string.IsNullOrEmpty(positionDetailCloseStatusHelpDict[posiDetailKey]))
            {
                mayClose = true;
            }
            return mayClose;
        }

        public static void AddAfterCloseSend(CThostFtdcInvestorPositionDetailFieldExtend positionDetailExtend, Dictionary<string, string> positionDetailCloseStatusHelpDict, OrderInsertAction orderInsertAction, Dictionary<string, CThostFtdcOrderFieldExtend> orderDictGuaDan)
        {
            string posiDetailKey = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(positionDetailExtend);
            if (!positionDetailCloseStatusHelpDict.ContainsKey(posiDetailKey))
            {
                positionDetailCloseStatusHelpDict.Add(posiDetailKey, "");
            }
            // This key must equal what JqbOrderKeyForCtp builds for the same order's replies, or
            // ClearAfterRecOrder never finds the entry.
            string stringTemp = OrderInsertActionHelp.ObrivexGetKeyForOrderInsertActionDict(orderInsertAction);
            positionDetailCloseStatusHelpDict[posiDetailKey] = stringTemp;
            // The timer stops itself on its first tick after 5000 ms. If the order key is then
            // absent from orderDictGuaDan, the entry is dropped so the position can be closed
            // again. Elapsed runs on a thread-pool thread, hence the lock around the removal.
            System.Timers.Timer timerTemp = new System.Timers.Timer();
            timerTemp.Interval = 5000;
            timerTemp.Elapsed += delegate
            {
                timerTemp.Stop();
                // The order id is looked for among the pending orders; the entry is the position's.
                if (!orderDictGuaDan.ContainsKey(stringTemp) && positionDetailCloseStatusHelpDict.ContainsKey(posiDetailKey))
                {
                    lock (Window1.jqbLockForRecData)
                    {
                        positionDetailCloseStatusHelpDict.Remove(posiDetailKey);
                    }
                }
            };
            timerTemp.Start();
        }

        public static void ClearAfterRecOrder(CThostFtdcOrderFieldExtend orderExtend, ref Dictionary<string, string> positionDetailCloseStatusHelpDict)
        {
            // Only orders whose first offset flag is not Open are treated as closes and can touch
            // entries.
            if ((OffsetFlagType)orderExtend.CombOffsetFlag[0] != OffsetFlagType.Open)
            {
                string orderLocalId = JqbCtpOrderHelp.JqbOrderKeyForCtp(orderExtend);
                // Statuses other than AllTraded and Canceled leave the entry unchanged.
                switch (orderExtend.OrderStatus)
                {
                    case CTPOrderStatusType.AllTraded:
                        // Dictionary Keys and Values enumerate in the same order, so an index into
                        // the value list picks the matching key. With values ["", "X", "Y"] and
                        // order id "Y", index 2 selects the third key. IndexOf finds only the
                        // first position holding that id.
                        List<string> posiDetailNoCloseKeyList = positionDetailCloseStatusHelpDict.Values.ToList<string>();
                        // Both branches find the order local id among the stored values and take
                        // the position-detail key at the matching index.
                        if (posiDetailNoCloseKeyList.Contains(orderLocalId))
                        {
                            int posiNoCloseKeyIndex = posiDetailNoCloseKeyList.IndexOf(orderLocalId);
                            if (posiNoCloseKeyIndex > -1)
                            {
                                string posiDetailKeyTemp = positionDetailCloseStatusHelpDict.Keys.ToList()[posiNoCloseKeyIndex];
                                // A fully traded close leaves nothing to guard, so the entry is
                                // removed.
                                positionDetailCloseStatusHelpDict.Remove(posiDetailKeyTemp);
                            }
                        }
                        break;
                    case CTPOrderStatusType.Canceled:
                        List<string> posiDetailNoCloseKeyList1 = positionDetailCloseStatusHelpDict.Values.ToList<string>();
                        if (posiDetailNoCloseKeyList1.Contains(orderLocalId))
                        {
                            int posiNoCloseKeyIndex1 = posiDetailNoCloseKeyList1.IndexOf(orderLocalId);
                            if (posiNoCloseKeyIndex1 > -1)
                            {
                                string posiDetailKeyTemp1 = positionDetailCloseStatusHelpDict.Keys.ToList()[posiNoCloseKeyIndex1];
                                // A cancelled close sets the value to "" instead of removing it,
                                // and CheckBeforeClose treats that as free to close again.
                                positionDetailCloseStatusHelpDict[posiDetailKeyTemp1] = "";
                            }
                        }
                        break;
                }
            }
        }
    }
}
