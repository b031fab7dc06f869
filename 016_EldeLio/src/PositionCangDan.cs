/*
 * Looks up open positions in a position list for one instrument code and one sender. One overload
 * returns the first record that matches a given direction; the others add up Position over
 * matching records, for both directions, long only or short only. Every method walks the list in
 * order and tests Sender first.
 */
using System.Collections.Generic;
using SolbeTix;

namespace EldeLio
{
    public class Position持仓
    {
        /// <summary>
        /// 根据电脑持仓单确定本地编撰的策略的委托单状态
        /// </summary>
        /// <param name="jiaoYiCode"></param>
        /// <param name="ctpCangdanList"></param>
        public static SolbeTix.Position Positions(string jiaoYiCode, List<Position> ctpCangdanList, string sender,SolbeTix.PositionDirectionType direction)
        {
            // Returns the first record in list order with this sender, code and direction,
            // ignoring later ones. Returns null when none matches or the list is empty.
            foreach (Position position in ctpCangdanList)
            {
                if (position.Sender == sender)
                {
                    if (position.InstrumentID == jiaoYiCode && position.PosiDirection == direction)
                    {
                        return position;
                    }
                }
            }
            return null;
        }

        //获得某策略的持仓手数
        public static int Positions(string jiaoYiCode, List<Position> ctpCangdanList, string sender)
        {
            // Long and short quantities are added together rather than netted, so 3 long and 2
            // short give 5. Records with any other direction are skipped.
            int volume = 0;
            foreach (Position position in ctpCangdanList)
            {
                if (position.Sender == sender)
                {
                    if (position.InstrumentID == jiaoYiCode && position.PosiDirection == PositionDirectionType.Long)
                    {
                        volume += position.Position;
                    }
                    if (position.InstrumentID == jiaoYiCode && position.PosiDirection == PositionDirectionType.Short)
                    {
                        volume += position.Position;
                    }
                }
            }
            return volume;
        }
        public static int PositionsBuy(string jiaoYiCode, List<Position> ctpCangdanList, string sender)
        {
            // An empty list or no matching record gives 0.
            int volume = 0;
            foreach (Position position in ctpCangdanList)
            {
                if (position.Sender == sender)
                {
                    if (position.InstrumentID == jiaoYiCode && position.PosiDirection == PositionDirectionType.Long)
                    {
                        volume += position.Position;
                    }
                }
            }
            return volume;
        }
        public static int PositionsSell(string jiaoYiCode, List<Position> ctpCangdanList, string sender)
        {
            int volume = 0;
            foreach (Position position in ctpCangdanList)
            {
                if (position.Sender == sender)
                {
                    if (position.InstrumentID == jiaoYiCode && position.PosiDirection == PositionDirectionType.Short)
                    {
                        volume += position.Position;
                    }
                }
            }
            return volume;
        }
    }
}
