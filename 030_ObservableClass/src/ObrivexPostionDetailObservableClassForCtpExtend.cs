/*
 * Carries the same position-detail row as ObrivexPostionDetailObservableClassForCtp plus Sender,
 * SL and TP, each stored and announced through PropertyChanged like the rest. Every setter writes
 * its field and then calls OnPropertyChanged with a PropertyChange name, which passes a new
 * PropertyChangedEventArgs to whatever delegate eventhandler holds at that moment. The event's add
 * and remove accessors change that delegate without a lock, retrying a compare-and-swap until no
 * other thread has changed it in between. The matching collection class adds nothing to
 * ObservableCollection, so a bound view learns of row inserts and removals from the collection and
 * of field edits only from the rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ObservableClass
{
    /// <summary>
    /// 2013-5-31 添加说明： ctp接口的持仓明细结构体里的TradeID, 不是成交号（官方文档说明）。
    /// 这个ID分为两个部分：交易所+报单引用= BrokerOrderSeq， 后面的字段FrontID和SessionID应该表
    /// 意 FrontID = Sesserion。后面的 4 号字段是指： 【ExchangeID】-【BrokerOrderRef】 ＋【FrontID】-【SessionID】 组成的报单编号。
    /// </summary>
    public class ObrivexPostionDetailObservableClassForCtpExtend : INotifyPropertyChanged
    {
        /// <summary>
        /// 交易Id
        /// </summary>
        private string tradeID;
        /// <summary>
        /// 合约代码
        /// </summary>
        private string instrumentID;
        /// <summary>
        /// 买卖   
        /// </summary>
        private string direction;
        /// <summary>
        /// 持仓量   
        /// </summary>
        private float vol;
        /// <summary>
        /// 已平仓量   
        /// </summary>
        private float volClosed;
        /// <summary>
        /// 持仓均价
        /// </summary>
        private float openPrice;
        /// <summary>
        /// 最新价
        /// </summary>
        private float newestPrice;
        /// <summary>
        /// 当日平仓盈亏
        /// </summary>
        private float closeProfitByDate;
        /// <summary>
        /// 当日持仓盈亏
        /// </summary>
        private float positionProfitByDate;
        /// <summary>
        /// 持仓盈亏
        /// </summary>
        private float positionProfitByTrade;
        /// <summary>
        /// 占用保证金
        /// </summary>
        private float useMargin;
        /// <summary>
        /// 投机标记类型
        /// </summary>
        private string hedgeFlagType;
        /// <summary>
        /// 交易所
        /// </summary>
        private string jiaoYiSuo;

        /// <summary>
        /// 成交类型
        /// </summary>
        private string positionType;
        /// <summary>
        /// 开仓时间
        /// </summary>
        private string openDataTime;

        /// <summary>
        /// 上日结算价
        /// </summary>
        private float lastSettlementPrice;
        /// <summary>
        /// 策略标识
        /// </summary>
        private string sender;

        /// <summary>
        /// A float with no range check; it is zero until assigned and is read and written only
        /// through SL.
        /// </summary>
        private float sl;

        /// <summary>
        /// Like sl, a float defaulting to zero that is read and written only through TP.
        /// </summary>
        private float tp;

        /// <summary>
        /// Holds all PropertyChanged subscribers as one multicast delegate, or null when there are
        /// none; only the event accessors write it.
        /// </summary>
        private PropertyChangedEventHandler eventhandler;


        /// <summary>
        /// Creates a row with null strings and zero numbers; values assigned before anyone
        /// subscribes notify nobody.
        /// </summary>
        public ObrivexPostionDetailObservableClassForCtpExtend()
        {
        }

        /// <summary>
        /// 交易Id
        /// </summary>
        public string TradeID
        {
            get { return tradeID; }
            set
            {
                // Stores first and then notifies, so a handler reading TradeID gets the new value;
                // the event fires even when the same value is assigned again.
                tradeID = value;
                OnPropertyChanged(PropertyChange.tradeID);
            }
        }

        /// <summary>
        /// 合约代码
        /// </summary>
        public string InstrumentID
        {
            get { return instrumentID; }
            set
            {
                instrumentID = value;
                // The event carries the PropertyChange.instrument string, so a listener filtering
                // by name has to compare against that member.
                OnPropertyChanged(PropertyChange.instrument);
            }
        }

        /// <summary>
        /// 买卖   
        /// </summary>
        public string Direction
        {
            get { return direction; }
            set
            {
                direction = value;
                OnPropertyChanged(PropertyChange.direction);
            }
        }
        /// <summary>
        /// 持仓量   
        /// </summary>
        public float Vol
        {
            get { return vol; }
            set
            {
                // Vol and VolClosed are independent floats; neither setter checks the other or
                // rejects negative values.
                vol = value;
                OnPropertyChanged(PropertyChange.vol);
            }
        }
        /// <summary>
        /// 已平仓量   
        /// </summary>
        public float VolClosed
        {
            get { return volClosed; }
            set
            {
                volClosed = value;
                OnPropertyChanged(PropertyChange.volClosed);
            }
        }

        public float OpenPrice
        {
            get { return openPrice; }
            set
            {
                openPrice = value;
                OnPropertyChanged(PropertyChange.openPrice);
            }
        }

        public float NewestPrice
        {
            get { return newestPrice; }
            set
            {
                newestPrice = value;
                OnPropertyChanged(PropertyChange.newPrice);
            }
        }

        public float CloseProfitByDate
        {
            get { return closeProfitByDate; }
            set
            {
                closeProfitByDate = value;
                OnPropertyChanged(PropertyChange.closeProfit);
            }
        }

        public float PositionProfitByDate
        {
            get { return positionProfitByDate; }
            set
            {
                positionProfitByDate = value;
                OnPropertyChanged(PropertyChange.dynamicByDate);
            }
        }

        public float PositionProfitByTrade
        {
            get { return positionProfitByTrade; }
            set
            {
                positionProfitByTrade = value;
                OnPropertyChanged(PropertyChange.dynamicByTrade);
            }
        }

        public float UseMargin
        {
            get { return useMargin; }
            set
            {
                useMargin = value;
                OnPropertyChanged(PropertyChange.useMargin);
            }
        }

        public string HedgeFlagType
        {
            get { return hedgeFlagType; }
            set
            {
                hedgeFlagType = value;
                OnPropertyChanged(PropertyChange.hedgeFlag);
            }
        }

        public string JiaoYiSuo
        {
            get { return jiaoYiSuo; }
            set
            {
                jiaoYiSuo = value;
                OnPropertyChanged(PropertyChange.jiaoyisuo);
            }
        }

        public string PositionType
        {
            get { return positionType; }
            set
            {
                positionType = value;
                OnPropertyChanged(PropertyChange.positionType);
            }
        }

        public string OpenDataTime
        {
            get { return openDataTime; }
            set
            {
                openDataTime = value;
                OnPropertyChanged(PropertyChange.opentime);
            }
        }

        public float LastSettlementPrice
        {
            get { return lastSettlementPrice; }
            set
            {
                lastSettlementPrice = value;
                OnPropertyChanged(PropertyChange.lastSettlementPrice);
            }
        }

        public string Sender
        {
            get { return sender; }
            set
            {
                sender = value;
                // Sender is stored exactly as given, including null or empty, and is announced
                // with PropertyChange.sender.
                OnPropertyChanged(PropertyChange.sender);
            }
        }

        public float SL
        {
            get { return sl; }
            set {
                // SL and TP notify separately, so setting both raises two events in the order the
                // caller assigns them.
                sl = value;
                OnPropertyChanged(PropertyChange.sl);
            }
        }

        public float TP
        {
            get { return tp; }
            set {
                tp = value;
                OnPropertyChanged(PropertyChange.tp);
            }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Builds a new list with value appended and publishes it with CompareExchange only if
            // the field is unchanged. If another thread got in first, the returned value becomes
            // the new comparand and the combine is redone. A handler added twice is invoked twice.
            add
            {
                PropertyChangedEventHandler original = this.eventhandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = original;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Combine(comparand, value);
                    original = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.eventhandler, updated, comparand);
                }
                while (original != comparand);
            }
            // Mirrors add using Delegate.Remove. Remove takes off the last matching registration,
            // leaves the list as it is if the handler was never added, and yields null when
            // nothing remains.
            remove
            {
                PropertyChangedEventHandler original = this.eventhandler;
                PropertyChangedEventHandler comparand;
                do
                {
                    comparand = original;
                    PropertyChangedEventHandler updated = (PropertyChangedEventHandler)Delegate.Remove(comparand, value);
                    original = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.eventhandler, updated, comparand);
                }
                while (original != comparand);
            }
        }

        protected void OnPropertyChanged(string info)
        {
            // The single read into a local keeps the null check and the call on the same delegate,
            // so a remove racing on another thread cannot null it in between. A just-removed
            // handler may still receive this event.
            PropertyChangedEventHandler handler = eventhandler;
            if (handler != null)
            {
                // Invocation is synchronous, so the setter returns only after every handler has
                // run. An exception from one handler stops the rest and propagates out of the
                // setter with the field already updated.
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion // INotifyPropertyChanged Members
    }

    /// <summary>
    /// No members beyond its constructor. CollectionChanged covers adding, removing, moving and
    /// replacing rows, while changes inside a row come from that row's PropertyChanged.
    /// </summary>
    public class ObrivexGridViewForPostionDetailObservableCollectionForCtpExtend : ObservableCollection<ObrivexPostionDetailObservableClassForCtpExtend>
    {
        public ObrivexGridViewForPostionDetailObservableCollectionForCtpExtend()
        {
        }
    }
}
