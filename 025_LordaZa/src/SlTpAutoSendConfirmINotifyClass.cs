/*
 * Holds the values for one position row (contract, direction, volume, prices, limit prices, tick
 * size, a combined stop value and flags) as properties a DataGrid can bind to. Every property
 * setter except Key and TodayPosition stores the value and then calls OnPropertyChanged with the
 * property's name, which raises PropertyChanged so bound cells refresh. The setters do not compare
 * old and new values, so assigning the same value still raises the event. No property checks or
 * relates its value to another, so callers may set them in any order.
 */
using System.ComponentModel;
namespace LordaZa
{
    /// <summary>
    /// 类名：带通知属性改变的止损爆仓线自动确认交易参数内容
    /// 摘要：
    /// 得到组合类之后，组合成交易报文，直接发送给服务器进行交易的过程。
    /// 增加：针对DataGrid绑定，增加了可以通知属性改变的功能。
    /// </summary>
    public class SlTpAutoSendConfirmINotifyClass : INotifyPropertyChanged
    {
        #region 实现INotifyPropertyChanged事件

        /// <summary>
        /// 功能：声明事件对象，用以通知绑定界面属性值已经改变。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 功能：“数据模型更改时引发” 的事件的通知。
        /// </summary>
        /// <param name="info"></param>
        protected void OnPropertyChanged(string info)
        {
            // Copying the event to a local first means a handler removed on another thread between
            // the null check and the call cannot make the call hit null.
            var tmp_PropertyChangedEventHandler = PropertyChanged;
            if (tmp_PropertyChangedEventHandler != null)
            {
                // The string passed in must equal the property name exactly, including case, or a
                // binding to that property will not refresh.
                tmp_PropertyChangedEventHandler(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion

        #region 连续交易修改部分

        /// <summary>
        /// 功能：是否单次立即发送这个交易请求的标记。
        /// </summary>
        private bool sendBool;

        /// <summary>
        /// 功能：是否单次立即发送这个交易请求的标记。
        /// </summary>
        public bool SendBool
        {
            get { return sendBool; }
            // The event is raised on every assignment, even when the value is unchanged, so
            // writing true twice refreshes the binding twice.
            set
            {
                sendBool = value;
                this.OnPropertyChanged("SendBool");
            }
        }


        #endregion 连续交易修改部分

        #region 添加自动平多平空操作细节内容

        /// <summary>
        /// 功能：当前合约的收盘价。
        /// </summary>
        private double priceClose;
        /// <summary>
        /// 功能：当前合约的收盘价。
        /// </summary>
        public double PriceClose
        {
            get { return priceClose; }
            set
            {
                priceClose = value;
                // PriceClose, Maximum, Minimum and PriceTick are double while the other prices are
                // float, so copying a value between the two groups narrows or widens its
                // precision.
                this.OnPropertyChanged("PriceClose");
            }
        }

        /// <summary>
        /// 功能：当前合约的涨停板价格。
        /// </summary>
        private double maximum;
        /// <summary>
        /// 功能：当前合约的涨停板价格。
        /// </summary>
        public double Maximum
        {
            get { return maximum; }
            set
            {
                maximum = value;
                // Maximum and Minimum are stored independently; nothing here makes Minimum stay
                // below Maximum.
                this.OnPropertyChanged("Maximum");
            }
        }

        /// <summary>
        /// 功能：当前合约的跌停板价格。
        /// </summary>
        private double minimum;
        /// <summary>
        /// 功能：当前合约的跌停板价格。
        /// </summary>
        public double Minimum
        {
            get { return minimum; }
            set
            {
                minimum = value;
                this.OnPropertyChanged("Minimum");
            }
        }

        /// <summary>
        /// 功能：当前合约的最小变动跳价。
        /// </summary>
        private double priceTick;
        /// <summary>
        /// 功能：当前合约的最小变动跳价。
        /// </summary>
        public double PriceTick
        {
            get { return priceTick; }
            set
            {
                priceTick = value;
                this.OnPropertyChanged("PriceTick");
            }
        }

        /// <summary>
        /// 功能：当前的动态止损价与动态止盈价。
        /// </summary>
        private float slTp;
        /// <summary>
        /// 功能：当前的动态止损价与动态止盈价。
        /// </summary>
        public float SLTP
        {
            get { return slTp; }
            set
            {
                slTp = value;
                // The notified name is "SLTP" to match the property's upper-case name, not the
                // field name slTp.
                this.OnPropertyChanged("SLTP");
            }
        }

        /// <summary>
        /// 功能：每一次交易时用到的基础价格，这个基础价格是用“今日收盘价”（昨日收盘价）来实现的。
        /// </summary>
        private float priceHistory;
        /// <summary>
        /// 功能：每一次交易时用到的基础价格，这个基础价格是用“今日收盘价”（昨日收盘价）来实现的。
        /// </summary>
        public float PriceHistory
        {
            get { return priceHistory; }
            set
            {
                priceHistory = value;
                // PriceHistory and PriceNew are stored as given; nothing in this class recomputes
                // them from the other prices.
                this.OnPropertyChanged("PriceHistory");
            }
        }

        /// <summary>
        /// 功能：每一次交易时用到的当日的开盘价格，到时候再实时计算修改。
        /// </summary>
        private float priceNew;
        /// <summary>
        /// 功能：每一次交易时用到的当日的开盘价格，到时候再实时计算修改。
        /// </summary>
        public float PriceNew
        {
            get { return priceNew; }
            set
            {
                priceNew = value;
                this.OnPropertyChanged("PriceNew");
            }
        }

        /// <summary>
        /// 功能：所操作的成交单编号，以便计算止损和止盈价格，也以便进行平仓操作。
        /// </summary>
        private string tradeID;
        /// <summary>
        /// 功能：所操作的成交单编号，以便计算止损和止盈价格，也以便进行平仓操作。
        /// </summary>
        public string TradeID
        {
            get { return tradeID; }
            set
            {
                tradeID = value;
                // TradeID is a plain string with no check, so a null or empty id is stored and
                // passed to any binding as is.
                this.OnPropertyChanged("TradeID");
            }
        }

        /// <summary>
        /// 功能：合约代码（20110324修改机制，包含交割月份在内的合约代码）。
        /// </summary>
        private string instrumentID;
        /// <summary>
        /// 功能：合约代码（20110324修改机制，包含交割月份在内的合约代码）。
        /// </summary>
        public string InstrumentID
        {
            get { return instrumentID; }
            set
            {
                instrumentID = value;
                this.OnPropertyChanged("InstrumentID");
            }
        }


        /// <summary>
        /// 功能：方向，传递内容为"多仓"或者"空仓"
        /// </summary>
        private string direction;
        /// <summary>
        /// 功能：方向，传递内容为"多仓"或者"空仓"
        /// </summary>
        public string Direction
        {
            get { return direction; }
            set
            {
                direction = value;
                // Direction is free text; the setter accepts any string, not only the two position
                // values named in its summary.
                this.OnPropertyChanged("Direction");
            }
        }


        /// <summary>
        /// 功能：交易手数。
        /// </summary>
        private int vol;
        /// <summary>
        /// 功能：交易手数。
        /// </summary>
        public int Vol
        {
            get { return vol; }
            set
            {
                vol = value;
                // Vol accepts any int, including zero or a negative number, with no range check.
                this.OnPropertyChanged("Vol");
            }
        }

        /// <summary>
        /// 功能：开仓价格。
        /// </summary>
        private float openPrice;
        /// <summary>
        /// 功能：开仓价格。
        /// </summary>
        public float OpenPrice
        {
            get { return openPrice; }
            set
            {
                openPrice = value;
                this.OnPropertyChanged("OpenPrice");
            }
        }

        /// <summary>
        /// 功能：逐日盯市下的浮动盈亏信息。这个数据只在显示中有用。
        /// </summary>
        private float positionProfitByDate;
        /// <summary>
        /// 功能：逐日盯市下的浮动盈亏信息。这个数据只在显示中有用。
        /// </summary>
        public float PositionProfitByDate
        {
            get { return positionProfitByDate; }
            set
            {
                positionProfitByDate = value;
                // Like every notified property, changing PositionProfitByDate fires
                // PropertyChanged on the setting thread, so its handlers run before the setter
                // returns.
                this.OnPropertyChanged("PositionProfitByDate");
            }
        }

        /// <summary>
        /// 功能：开仓时间。
        /// </summary>
        private string openDataTime;
        /// <summary>
        /// 功能：开仓时间。
        /// </summary>
        public string OpenDataTime
        {
            get { return openDataTime; }
            set
            {
                openDataTime = value;
                // OpenDataTime holds the time as a string, so it is neither parsed nor formatted
                // here.
                this.OnPropertyChanged("OpenDataTime");
            }
        }

        /// <summary>
        /// 功能：标记。
        /// </summary>
        private string sender;
        /// <summary>
        /// 功能：标记。
        /// </summary>
        public string Sender
        {
            get { return sender; }
            set
            {
                sender = value;
                this.OnPropertyChanged("Sender");
            }
        }

        /// <summary>
        /// 功能：键值，用来对总体交易分组。
        /// 20110326增加：用于自动交易过程中修改动态止盈止损价的代码中可以直接调用到合约代码和交易所。
        /// </summary>
        private string key;
        /// <summary>
        /// 功能：键值，用来对总体交易分组。
        /// 20110326增加：用于自动交易过程中修改动态止盈止损价的代码中可以直接调用到合约代码和交易所。
        /// </summary>
        public string Key
        {
            get { return key; }
            set
            {
                // Key does not call OnPropertyChanged, so a grid bound to it keeps showing the old
                // value after a change until the row is refreshed another way.
                key = value;
            }
        }

        /// <summary>
        /// 功能：当日持仓标记。
        /// </summary>
        private bool todayPosition;
        /// <summary>
        /// 功能：当日持仓标记。
        /// </summary>
        public bool TodayPosition
        {
            get { return todayPosition; }
            set
            {
                // Like Key, TodayPosition raises no change event, so bound views do not see
                // updates to it.
                todayPosition = value;
            }
        }

        #endregion 添加自动平多平空操作细节内容
    }
}
