// Stand-in for AxTWSLib.AxTws, the Windows Forms wrapper of the IB TWS ActiveX control, and for the TWS host program
// behind it, which cannot be had here. It is a plain in-process host: connect always reaches it; orders fill at their
// limit price (market orders at the contract's last trade, and rest until cancelled when there is none); each fill
// moves the position and the last/open/high/low of its symbol and raises the events of the subscriptions on that
// symbol (quotes, depth, real-time bars, portfolio); history requests return the bars of the fills it has seen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TWSLib;

namespace AxTWSLib
{
    public class AxTws : Control, ISupportInitialize
    {
        private class Trade
        {
            public DateTime Time;
            public double Price;
            public int Size;
        }

        private class Position
        {
            public IContract Contract;
            public int Size;
            public double AverageCost;
            public double RealizedPnl;
        }

        private bool connected;
        private bool accountUpdates;
        private readonly Dictionary<string, List<Trade>> trades = new Dictionary<string, List<Trade>>();
        private readonly Dictionary<string, Position> positions = new Dictionary<string, Position>();
        private readonly Dictionary<int, IContract> mktData = new Dictionary<int, IContract>();
        private readonly Dictionary<int, IContract> realTimeBars = new Dictionary<int, IContract>();
        private readonly Dictionary<int, IContract> mktDepth = new Dictionary<int, IContract>();
        private readonly Dictionary<int, KeyValuePair<IContract, IOrder>> resting = new Dictionary<int, KeyValuePair<IContract, IOrder>>();

        public event EventHandler connectionClosed;
        public event _DTwsEvents_tickPriceEventHandler tickPrice;
        public event _DTwsEvents_tickSizeEventHandler tickSize;
        public event _DTwsEvents_tickStringEventHandler tickString;
        public event _DTwsEvents_tickGenericEventHandler tickGeneric;
        public event _DTwsEvents_tickEFPEventHandler tickEFP;
        public event _DTwsEvents_updatePortfolioExEventHandler updatePortfolioEx;
        public event _DTwsEvents_updateMktDepthEventHandler updateMktDepth;
        public event _DTwsEvents_updateMktDepthL2EventHandler updateMktDepthL2;
        public event _DTwsEvents_realtimeBarEventHandler realtimeBar;
        public event _DTwsEvents_historicalDataEventHandler historicalData;

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>The host's version once connected, 0 before.</summary>
        public int serverVersion
        {
            get { return connected ? 1 : 0; }
        }

        public void connect(string host, int port, int clientId)
        {
            connected = true;
        }

        /// <summary>Closes the link to the host (raises connectionClosed).</summary>
        public void disconnect()
        {
            connected = false;
            if (connectionClosed != null) connectionClosed(this, EventArgs.Empty);
        }

        public IContract createContract()
        {
            return new Contract();
        }

        public IOrder createOrder()
        {
            return new Order();
        }

        public void reqAccountUpdates(int subscribe, string acctCode)
        {
            accountUpdates = subscribe != 0;
            if (accountUpdates)
                foreach (string key in positions.Keys.ToList()) RaisePortfolio(key);
        }

        public void reqMktData(int id, IContract contract, string genericTicks, bool snapshot)
        {
            if (!snapshot) mktData[id] = contract;
            List<Trade> list;
            if (trades.TryGetValue(Key(contract), out list)) RaiseQuote(id, list, list.Last());
        }

        public void cancelMktData(int id)
        {
            mktData.Remove(id);
        }

        public void reqMktDepthEx(int id, IContract contract, int numRows)
        {
            mktDepth[id] = contract;
        }

        public void cancelMktDepthEx(int id)
        {
            mktDepth.Remove(id);
        }

        public void reqRealTimeBars(int id, IContract contract, int barSize, string whatToShow, bool useRTH)
        {
            realTimeBars[id] = contract;
        }

        public void cancelRealTimeBars(int id)
        {
            realTimeBars.Remove(id);
        }

        /// <summary>
        /// Sends the bars of barSize ("5 secs", "1 min", "1 hour", "1 day"...) built from the fills of the contract, then
        /// the end of the answer (date "finished", prices -1). formatDate 2 writes the bar time as epoch seconds, else
        /// as "yyyyMMdd  HH:mm:ss".
        /// </summary>
        public void reqHistoricalDataEx(int id, IContract contract, string endDateTime, string duration, string whatToShow,
            string barSize, int useRTH, int formatDate)
        {
            List<Trade> list;
            if (trades.TryGetValue(Key(contract), out list))
            {
                long seconds = BarSeconds(barSize);
                foreach (var bar in list.GroupBy(t => Epoch(t.Time) / seconds * seconds))
                {
                    DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(bar.Key).ToLocalTime();
                    var e = new _DTwsEvents_historicalDataEvent();
                    e.reqId = id;
                    e.date = formatDate == 2 ? bar.Key.ToString(CultureInfo.InvariantCulture) : start.ToString("yyyyMMdd  HH:mm:ss", CultureInfo.InvariantCulture);
                    e.open = bar.First().Price;
                    e.high = bar.Max(t => t.Price);
                    e.low = bar.Min(t => t.Price);
                    e.close = bar.Last().Price;
                    e.volume = bar.Sum(t => t.Size);
                    e.wAP = Vwap(bar);
                    if (historicalData != null) historicalData(this, e);
                }
            }
            var end = new _DTwsEvents_historicalDataEvent { reqId = id, date = "finished", open = -1, high = -1, low = -1, close = -1, volume = -1, wAP = -1 };
            if (historicalData != null) historicalData(this, end);
        }

        public void placeOrderEx(int id, IContract contract, IOrder order)
        {
            List<Trade> list;
            trades.TryGetValue(Key(contract), out list);
            if (order.orderType == "MKT" && list == null)
            {
                resting[id] = new KeyValuePair<IContract, IOrder>(contract, order);
                return;
            }
            resting.Remove(id);
            Fill(contract, order, order.orderType == "MKT" ? list.Last().Price : order.lmtPrice);
        }

        public void cancelOrder(int id)
        {
            resting.Remove(id);
        }

        private void Fill(IContract contract, IOrder order, double price)
        {
            string key = Key(contract);
            int signed = order.action == "BUY" ? order.totalQuantity : -order.totalQuantity;
            var trade = new Trade { Time = DateTime.Now, Price = price, Size = order.totalQuantity };
            if (!trades.ContainsKey(key)) trades[key] = new List<Trade>();
            trades[key].Add(trade);

            Position p;
            if (!positions.TryGetValue(key, out p)) positions[key] = p = new Position { Contract = contract };
            if (p.Size == 0 || Math.Sign(p.Size) == Math.Sign(signed))
                p.AverageCost = (p.AverageCost * Math.Abs(p.Size) + price * Math.Abs(signed)) / (Math.Abs(p.Size) + Math.Abs(signed));
            else
            {
                int closed = Math.Min(Math.Abs(p.Size), Math.Abs(signed));
                p.RealizedPnl += (price - p.AverageCost) * closed * Math.Sign(p.Size);
                if (Math.Abs(signed) > Math.Abs(p.Size)) p.AverageCost = price;
            }
            p.Size += signed;

            foreach (var s in mktData.Where(s => Key(s.Value) == key).ToList()) RaiseQuote(s.Key, trades[key], trade);
            foreach (var s in mktDepth.Where(s => Key(s.Value) == key).ToList())
                if (updateMktDepth != null)
                    updateMktDepth(this, new _DTwsEvents_updateMktDepthEvent { id = s.Key, position = 0, operation = 1, side = signed > 0 ? 1 : 0, price = price, size = trade.Size });
            foreach (var s in realTimeBars.Where(s => Key(s.Value) == key).ToList())
            {
                long start = Epoch(trade.Time) / 5 * 5;
                var bar = trades[key].Where(t => Epoch(t.Time) / 5 * 5 == start).ToList();
                if (realtimeBar != null)
                    realtimeBar(this, new _DTwsEvents_realtimeBarEvent { tickerId = s.Key, time = (int)start, close = price, wAP = Vwap(bar) });
            }
            if (accountUpdates) RaisePortfolio(key);
        }

        /// <summary>Last (4) with its size (5), and the day's open (14), high (6) and low (7) of the fills.</summary>
        private void RaiseQuote(int id, List<Trade> list, Trade last)
        {
            var today = list.Where(t => t.Time.Date == last.Time.Date).ToList();
            if (tickPrice != null)
            {
                tickPrice(this, new _DTwsEvents_tickPriceEvent { id = id, tickType = 4, price = last.Price });
                tickPrice(this, new _DTwsEvents_tickPriceEvent { id = id, tickType = 14, price = today.First().Price });
                tickPrice(this, new _DTwsEvents_tickPriceEvent { id = id, tickType = 6, price = today.Max(t => t.Price) });
                tickPrice(this, new _DTwsEvents_tickPriceEvent { id = id, tickType = 7, price = today.Min(t => t.Price) });
            }
            if (tickSize != null)
                tickSize(this, new _DTwsEvents_tickSizeEvent { id = id, tickType = 5, size = last.Size });
            if (tickString != null)
                tickString(this, new _DTwsEvents_tickStringEvent { id = id, tickType = 45, value = Epoch(last.Time).ToString(CultureInfo.InvariantCulture) });
        }

        private void RaisePortfolio(string key)
        {
            Position p = positions[key];
            double last = trades[key].Last().Price;
            if (updatePortfolioEx != null)
                updatePortfolioEx(this, new _DTwsEvents_updatePortfolioExEvent
                {
                    contract = p.Contract,
                    position = p.Size,
                    marketPrice = last,
                    marketValue = last * p.Size,
                    averageCost = p.AverageCost,
                    unrealizedPNL = (last - p.AverageCost) * p.Size,
                    realizedPNL = p.RealizedPnl
                });
        }

        private static string Key(IContract contract)
        {
            return contract.symbol + "_" + contract.primaryExchange;
        }

        private static long Epoch(DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        private static double Vwap(IEnumerable<Trade> bar)
        {
            int size = bar.Sum(t => t.Size);
            return size == 0 ? bar.Last().Price : bar.Sum(t => t.Price * t.Size) / size;
        }

        /// <summary>"5 secs", "1 min", "30 mins", "1 hour", "1 day", "1 week", "1 month" in seconds.</summary>
        private static long BarSeconds(string barSize)
        {
            string[] parts = (barSize ?? "1 min").Trim().Split(' ');
            long n;
            if (!long.TryParse(parts[0], out n) || n <= 0) n = 1;
            string unit = parts.Length > 1 ? parts[1].ToLowerInvariant() : "min";
            if (unit.StartsWith("sec")) return n;
            if (unit.StartsWith("hour")) return n * 3600;
            if (unit.StartsWith("day")) return n * 86400;
            if (unit.StartsWith("week")) return n * 7 * 86400;
            if (unit.StartsWith("month")) return n * 30 * 86400;
            return n * 60;
        }
    }
}
