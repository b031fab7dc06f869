/*
 * Holds one row of position detail, where each property setter stores its value and then raises
 * PropertyChanged with a name taken from a PropertyChange member, so a bound view can refresh that
 * cell. All subscribers are kept in one delegate field. The custom event accessors update that
 * field with a compare-and-swap loop, and OnPropertyChanged reads it once before invoking it. The
 * collection type at the end is a plain ObservableCollection of these rows: it reports inserts and
 * removals itself, while value changes reach listeners only through each row's own event.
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
    public class ObrivexPostionDetailObservableClassForCtp : INotifyPropertyChanged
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
        /// Backing store for every PropertyChanged subscriber as one multicast delegate; it is null
        /// when nobody is subscribed, which OnPropertyChanged checks before invoking.
        /// </summary>
        private PropertyChangedEventHandler eventhandler;


        /// <summary>
        /// Leaves every field at its default, so strings are null and floats are 0 until the caller
        /// assigns them; no event is raised here.
        /// </summary>
        public ObrivexPostionDetailObservableClassForCtp()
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
                // The value is stored before notifying, so a handler that reads TradeID back sees
                // the new value; there is no equality check, so assigning the same string again
                // still raises the event.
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
                // The name sent is whatever PropertyChange.instrument holds, so bindings or
                // handlers that filter on the property name must match that string.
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
                // Any float is accepted, including negative or fractional volumes, and nothing
                // ties Vol to VolClosed.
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
                // Each price or profit setter notifies on its own, so updating several fields for
                // one quote raises one event per field, in the order the caller assigns them.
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

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Combine returns a new delegate, or value itself when the list was empty.
            // CompareExchange writes it only if the field still holds comparand; otherwise it
            // returns what another thread stored, and the loop retries against that. Subscribing
            // the same handler twice adds it twice, so it is then called twice per change.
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
            // Same retry loop as add. Remove returns the list unchanged when the handler is not
            // subscribed, and null once the last handler goes, which restores the no-subscriber
            // state.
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
            // Copying the field to a local means a concurrent remove cannot null it between the
            // check and the call; a handler removed after this copy may still get this one call.
            PropertyChangedEventHandler handler = eventhandler;
            if (handler != null)
            {
                // Handlers run synchronously on the setter's thread. If one throws, the exception
                // leaves the setter after the field has already changed, and later handlers in the
                // list are skipped.
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion // INotifyPropertyChanged Members
    }

    /// <summary>
    /// Adds no members of its own. Inserting, removing or replacing a row raises CollectionChanged,
    /// while edits inside a row do not.
    /// </summary>
    public class ObrivexGridViewForPostionDetailObservableCollectionForCtp : ObservableCollection<ObrivexPostionDetailObservableClassForCtp>
    {
        public ObrivexGridViewForPostionDetailObservableCollectionForCtp()
        {
        }
    }
}
