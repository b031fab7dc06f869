/*
 * Holds order, trade and account records, plus a row of named settings whose values are all text,
 * as objects that report every property assignment through INotifyPropertyChanged. Each record
 * type has one backing field per property, and each setter stores the value and then raises
 * PropertyChanged with the property's name, so a bound view can refresh one cell at a time. The
 * three empty collection subclasses add no members of their own. They rely on ObservableCollection
 * to announce added, removed and replaced rows, while each row announces its own edits. No setter
 * validates, converts or recomputes anything: values that depend on one another are only
 * consistent if the caller assigns every one of them.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace ObservableClass
{
    /// <summary>
    /// 数据网格绑定类OrderForCtp
    /// </summary>
    public class ObrivexOrderObservableClassForCtp : INotifyPropertyChanged
    {
        /// <summary>
        /// Text fields in these classes accept null and empty strings. Each is stored as given and
        /// reported exactly like any other value.
        /// </summary>
        private string instrumentType;
        /// <summary>
        /// 品种类别 (期货 futures or 股票 stock)
        /// </summary>
        public string InstrumentType
        {
            get { return instrumentType; }
            // The event fires after the field is written, so a handler that reads InstrumentType
            // back sees the new value. It also fires when the new value equals the old one, so
            // assigning the same value twice produces two notifications.
            set { instrumentType = value; this.OnPropertyChanged("InstrumentType"); }
        }

        /// <summary>
        /// FrontID, SessionID and OrderRef are kept as separate strings. Nothing in this class
        /// combines them into a key or checks that they are unique across rows.
        /// </summary>
        private string frontID;
        /// <summary>
        /// 席位号
        /// </summary>
        public string FrontID
        {
            get { return frontID; }
            set { frontID = value; this.OnPropertyChanged("FrontID"); }
        }

        private string sessionID;
        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return sessionID; }
            set { sessionID = value; this.OnPropertyChanged("SessionID"); }
        }

        private string orderRef;
        /// <summary>
        /// 本地编号
        /// </summary>
        public string OrderRef
        {
            get { return orderRef; }
            set { orderRef = value; this.OnPropertyChanged("OrderRef"); }
        }

        private string orderSysID;
        /// <summary>
        /// 服务端编号
        /// </summary>
        public string OrderSysID
        {
            get { return orderSysID; }
            set { orderSysID = value; this.OnPropertyChanged("OrderSysID"); }
        }

        private string instrumentID;
        /// <summary>
        /// 合约
        /// </summary>
        public string InstrumentID
        {
            get { return instrumentID; }
            set { instrumentID = value; this.OnPropertyChanged("InstrumentID"); }
        }

        private string direction;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string Direction
        {
            get { return direction; }
            set { direction = value; this.OnPropertyChanged("Direction"); }
        }

        private string combOffsetFlag;
        /// <summary>
        /// 开平标志
        /// </summary>
        public string CombOffsetFlag
        {
            get { return combOffsetFlag; }
            set { combOffsetFlag = value; this.OnPropertyChanged("CombOffsetFlag"); }
        }

        private string orderStatus;
        /// <summary>
        /// 报单状态
        /// </summary>
        public string OrderStatus
        {
            get { return orderStatus; }
            set { orderStatus = value; this.OnPropertyChanged("OrderStatus"); }
        }

        /// <summary>
        /// A float keeps about seven significant decimal digits, so a price with more digits than
        /// that is rounded when it is assigned. For example, the double 12345.678 is stored as the
        /// nearest float rather than exactly.
        /// </summary>
        private float limitPrice;
        /// <summary>
        /// 报单价格
        /// </summary>
        public float LimitPrice
        {
            get { return limitPrice; }
            set { limitPrice = value; this.OnPropertyChanged("LimitPrice"); }
        }

        /// <summary>
        /// The volume fields are floats, which represent every whole number exactly only up to
        /// 16,777,216. Larger counts may be stored as a nearby representable value.
        /// </summary>
        private float volumeTotalOriginal;
        /// <summary>
        /// 数量
        /// </summary>
        public float VolumeTotalOriginal
        {
            get { return volumeTotalOriginal; }
            set { volumeTotalOriginal = value; this.OnPropertyChanged("VolumeTotalOriginal"); }
        }

        /// <summary>
        /// VolumeTotal, VolumeTotalOriginal and VolumeTraded are set independently. Setting
        /// VolumeTraded from 0 to 3 on an order of 5 leaves VolumeTotal at whatever was last
        /// assigned, so the caller must update both.
        /// </summary>
        private float volumeTotal;
        /// <summary>
        /// 剩余数
        /// </summary>
        public float VolumeTotal
        {
            get { return volumeTotal; }
            set { volumeTotal = value; this.OnPropertyChanged("VolumeTotal"); }
        }

        private float volumeTraded;
        /// <summary>
        /// 成交数
        /// </summary>
        public float VolumeTraded
        {
            get { return volumeTraded; }
            set { volumeTraded = value; this.OnPropertyChanged("VolumeTraded"); }
        }


        private string statusMsg;
        /// <summary>
        /// 详情
        /// </summary>
        public string StatusMsg
        {
            get { return statusMsg; }
            set { statusMsg = value; this.OnPropertyChanged("StatusMsg"); }
        }

        private string insertTime;
        /// <summary>
        /// 报单时间
        /// </summary>
        public string InsertTime
        {
            get { return insertTime; }
            set { insertTime = value; this.OnPropertyChanged("InsertTime"); }
        }

        private string combHedgeFlag;
        /// <summary>
        /// 投保
        /// </summary>
        public string CombHedgeFlag
        {
            get { return combHedgeFlag; }
            set { combHedgeFlag = value; this.OnPropertyChanged("CombHedgeFlag"); }
        }

        private string jiaoYiSuo;
        /// <summary>
        /// 交易所
        /// </summary>
        public string JiaoYiSuo
        {
            get { return jiaoYiSuo; }
            set { jiaoYiSuo = value; this.OnPropertyChanged("JiaoYiSuo"); }
        }

        /// <summary>
        /// The per-order frozen amounts are stored only. Nothing here adds them into the account
        /// row's FrozenMargin or FrozenCommission.
        /// </summary>
        private float frozenMargin;
        /// <summary>
        /// 冻结保证金
        /// </summary>
        public float FrozenMargin
        {
            get { return frozenMargin; }
            set { frozenMargin = value; this.OnPropertyChanged("FrozenMargin"); }
        }

        private float frozenCommission;
        /// <summary>
        /// 冻结手续费
        /// </summary>
        public float FrozenCommission
        {
            get { return frozenCommission; }
            set { frozenCommission = value; this.OnPropertyChanged("FrozenCommission"); }
        }

        private string sender;
        /// <summary>
        /// 来源
        /// </summary>
        public string Sender
        {
            get { return sender; }
            set { sender = value; this.OnPropertyChanged("Sender"); }
        }

        /// <summary>
        /// SL and TP are only held and reported. No code in this class compares them with
        /// LimitPrice or any other price, or acts when they are reached.
        /// </summary>
        private float sl;
        /// <summary>
        /// 止损点
        /// </summary>
        public float SL
        {
            get { return sl; }
            set { sl = value; this.OnPropertyChanged("SL"); }
        }

        private float tp;
        /// <summary>
        /// 止盈点
        /// </summary>
        public float TP
        {
            get { return tp; }
            set { tp = value; this.OnPropertyChanged("TP"); }
        }

        /// <summary>
        /// Handlers receive this order object as the sender, along with the property name. They run
        /// synchronously, on whichever thread called the setter.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String info)
        {
            // The event is read once into a local variable. The null check and the call then use
            // the same delegate, even if the last handler detaches between the two steps.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // A new event-args object is created on each call. The name passed in must match
                // the property's name exactly, or a listener bound by name will not react.
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    /// <summary>
    /// 数据网格可绑定类OrderForCtp
    /// </summary>
    public class ObrivexGridViewForOrderObservableCollectionForCtp : ObservableCollection<ObrivexOrderObservableClassForCtp>
    {
    }

    /// <summary>
    /// 数据网格绑定类TradeForCtp
    /// </summary>
    public class ObrivexTradeObservableClassForCtp : INotifyPropertyChanged
    {
        /// <summary>
        /// The backing field is an int, so a contract code's trailing digits are kept without
        /// leading zeros. For example, "0905" would be held as 905.
        /// </summary>
        private int jqbOrderSectionIDValue;
        /// <summary>
        /// 合约月份 (the contract's last four digits, e.g. 1810 for rb1810)
        /// </summary>
        public int jqbOrderSectionID
        {
            get { return jqbOrderSectionIDValue; }
            // The property name starts with a lowercase letter, unlike the others. The string
            // passed here matches that casing, and any binding path must use the same casing to
            // receive updates.
            set { jqbOrderSectionIDValue = value; this.OnPropertyChanged("jqbOrderSectionID"); }
        }

        private string tradeID;
        /// <summary>
        /// 成交编号
        /// </summary>
        public string TradeID
        {
            get { return tradeID; }
            set { tradeID = value; this.OnPropertyChanged("TradeID"); }
        }

        private string instrumentID;
        /// <summary>
        /// 合约
        /// </summary>
        public string InstrumentID
        {
            get { return instrumentID; }
            set { instrumentID = value; this.OnPropertyChanged("InstrumentID"); }
        }

        private string direction;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string Direction
        {
            get { return direction; }
            set { direction = value; this.OnPropertyChanged("Direction"); }
        }

        private string offsetFlag;
        /// <summary>
        /// 开平标志
        /// </summary>
        public string OffsetFlag
        {
            get { return offsetFlag; }
            set { offsetFlag = value; this.OnPropertyChanged("OffsetFlag"); }
        }

        /// <summary>
        /// Price and Volume carry the same float limits as the order fields: about seven
        /// significant digits, and exact whole numbers only up to 16,777,216.
        /// </summary>
        private float price;
        /// <summary>
        /// 成交价
        /// </summary>
        public float Price
        {
            get { return price; }
            set { price = value; this.OnPropertyChanged("Price"); }
        }

        private float volume;
        /// <summary>
        /// 成交量
        /// </summary>
        public float Volume
        {
            get { return volume; }
            set { volume = value; this.OnPropertyChanged("Volume"); }
        }

        private string tradeTime;
        /// <summary>
        /// 成交时间
        /// </summary>
        public string TradeTime
        {
            get { return tradeTime; }
            set { tradeTime = value; this.OnPropertyChanged("TradeTime"); }
        }

        /// <summary>
        /// Nothing in this class looks up the order row with the same OrderSysID. Matching trades
        /// to their orders is left to the code that fills these objects.
        /// </summary>
        private string orderSysID;
        /// <summary>
        /// 单号
        /// </summary>
        public string OrderSysID
        {
            get { return orderSysID; }
            set { orderSysID = value; this.OnPropertyChanged("OrderSysID"); }
        }

        private string tradeType;
        /// <summary>
        /// 成交类型
        /// </summary>
        public string TradeType
        {
            get { return tradeType; }
            set { tradeType = value; this.OnPropertyChanged("TradeType"); }
        }

        private string hedgeFlag;
        /// <summary>
        /// 投保
        /// </summary>
        public string HedgeFlag
        {
            get { return hedgeFlag; }
            set { hedgeFlag = value; this.OnPropertyChanged("HedgeFlag"); }
        }

        private string jiaoYiSuo;
        /// <summary>
        /// 交易所
        /// </summary>
        public string JiaoYiSuo
        {
            get { return jiaoYiSuo; }
            set { jiaoYiSuo = value; this.OnPropertyChanged("JiaoYiSuo"); }
        }

        private string sender;
        /// <summary>
        /// 来源
        /// </summary>
        public string Sender
        {
            get { return sender; }
            set { sender = value; this.OnPropertyChanged("Sender"); }
        }


        /// <summary>
        /// The trade class repeats the order class's notification pattern. Each setter raises
        /// PropertyChanged unconditionally, and handlers get the trade object as the sender.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String info)
        {
            // The single read of the event field means a handler detaching mid-call cannot cause a
            // null invocation here.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    /// <summary>
    /// 数据网格可绑定类TradeForCtp
    /// </summary>
    public class ObrivexGridViewForTradeObservableCollectionForCtp : ObservableCollection<ObrivexTradeObservableClassForCtp>
    {
    }

    /// <summary>
    /// 数据网格绑定类AccountForCtp
    /// </summary>
    public class ObrivexAccountObservableClassForCtp : INotifyPropertyChanged
    {
        /// <summary>
        /// The formulas in the account summaries are not computed anywhere in this class. Each
        /// total is a plain stored value, so changing one input leaves every dependent field
        /// unchanged until it is assigned too.
        /// </summary>
        private float quanYiJingTai;
        /// <summary>
        /// 权益静态
        /// 静态权益=结算准备金 + 上日结存
        /// </summary>
        public float QuanYiJingTai
        {
            get { return quanYiJingTai; }
            set { quanYiJingTai = value; this.OnPropertyChanged("QuanYiJingTai"); }
        }

        /// <summary>
        /// QuanYiDongTai does not follow when QuanYiJingTai, CloseProfit, PositionProfit or
        /// Commission change. The caller must set it after those values.
        /// </summary>
        private float quanYiDongTai;
        /// <summary>
        /// 权益动态
        /// 动态权益=静态权益 + 平仓盈亏 + 持仓盈亏 – 手续费。
        /// </summary>
        public float QuanYiDongTai
        {
            get { return quanYiDongTai; }
            set { quanYiDongTai = value; this.OnPropertyChanged("QuanYiDongTai"); }
        }

        /// <summary>
        /// Available is likewise not reduced automatically when CurrMargin, FrozenMargin or
        /// FrozenCommission are assigned.
        /// </summary>
        private float available;
        /// <summary>
        /// 可用资金
        /// 可用资金=动态权益 – 占用保证金 – 冻结的保证金 – 冻结的手续费 - 追加保证金 – 质押金
        /// </summary>
        public float Available
        {
            get { return available; }
            set { available = value; this.OnPropertyChanged("Available"); }
        }

        private float closeProfit;
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public float CloseProfit
        {
            get { return closeProfit; }
            set { closeProfit = value; this.OnPropertyChanged("CloseProfit"); }
        }

        private float positionProfit;
        /// <summary>
        /// 持仓盈亏 = 浮动盈亏
        /// </summary>
        public float PositionProfit
        {
            get { return positionProfit; }
            set { positionProfit = value; this.OnPropertyChanged("PositionProfit"); }
        }

        private float currMargin;
        /// <summary>
        /// 当前保证金
        /// = 多头保证金 + 空头保证金
        /// </summary>
        public float CurrMargin
        {
            get { return currMargin; }
            set { currMargin = value; this.OnPropertyChanged("CurrMargin"); }
        }

        private float frozenMargin;
        /// <summary>
        /// 冻结保证金
        /// </summary>
        public float FrozenMargin
        {
            // The account's frozen margin is stored separately from the per-order FrozenMargin in
            // ObrivexOrderObservableClassForCtp. The two are not linked here.
            get { return frozenMargin; }
            set { frozenMargin = value; this.OnPropertyChanged("FrozenMargin"); }
        }

        private float frozenCommission;
        /// <summary>
        /// 冻结手续费
        /// </summary>
        public float FrozenCommission
        {
            get { return frozenCommission; }
            set { frozenCommission = value; this.OnPropertyChanged("FrozenCommission"); }
        }

        private float commission;
        /// <summary>
        /// 手续费
        /// </summary>
        public float Commission
        {
            get { return commission; }
            set { commission = value; this.OnPropertyChanged("Commission"); }
        }

        /// <summary>
        /// By its summary this is CurrMargin divided by QuanYiDongTai. For example, 20000 over
        /// 100000 gives 0.2. However, the setter only stores what it is given, so assigning those
        /// two fields leaves FengXianDu at its previous value.
        /// </summary>
        private float fengXianDu;
        /// <summary>
        /// 当前保证金 / 动态权益
        /// </summary>
        public float FengXianDu
        {
            get { return fengXianDu; }
            // No division happens here, so a zero QuanYiDongTai causes no error in this class. Any
            // handling of that case belongs to whoever computes the value before assigning it.
            set { fengXianDu = value; this.OnPropertyChanged("FengXianDu"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The account row uses the same single-read, raise-on-every-set notification. A bulk
        /// update therefore fires one event per assigned property, not one per row.
        /// </summary>
        protected void OnPropertyChanged(String info)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }

    /// <summary>
    /// 数据网格可绑定类AccountForCtp
    /// </summary>
    public class ObrivexGridViewForAccountObservableCollectionForCtp : ObservableCollection<ObrivexAccountObservableClassForCtp>
    {
    }

    /// <summary>
    /// 数据网格绑定类ZhiBiaoMoXingShuXingDataGridClassForTest
    /// </summary>
    public class ZhiBiaoMoXingShuXingDataGridClassForTest : INotifyPropertyChanged
    {
        /// <summary>
        /// CheckedBool is the only non-text field in the settings row. It suits a check-box column,
        /// and toggling it raises PropertyChanged like any other setter.
        /// </summary>
        private bool checkedBool;
        public bool CheckedBool
        {
            get { return checkedBool; }
            set { checkedBool = value; this.OnPropertyChanged("CheckedBool"); }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; this.OnPropertyChanged("Name"); }
        }

        private string canShuLeiXing;
        public string CanShuLeiXing
        {
            get { return canShuLeiXing; }
            set { canShuLeiXing = value; this.OnPropertyChanged("CanShuLeiXing"); }
        }

        /// <summary>
        /// The default, current, lower, upper and step values are all strings. Assigning "abc", or
        /// a current value above ValueUp, is accepted without any parsing or range check.
        /// </summary>
        private string valueDefaul;
        public string ValueDefaul
        {
            get { return valueDefaul; }
            set { valueDefaul = value; this.OnPropertyChanged("ValueDefaul"); }
        }

        private string valueCurrent;
        public string ValueCurrent
        {
            get { return valueCurrent; }
            set { valueCurrent = value; this.OnPropertyChanged("ValueCurrent"); }
        }

        /// <summary>
        /// ValueDown and ValueUp are not compared with each other here, so a lower bound greater
        /// than the upper bound is stored as given.
        /// </summary>
        private string valueDown;
        public string ValueDown
        {
            get { return valueDown; }
            set { valueDown = value; this.OnPropertyChanged("ValueDown"); }
        }

        private string valueUp;
        public string ValueUp
        {
            get { return valueUp; }
            set { valueUp = value; this.OnPropertyChanged("ValueUp"); }
        }

        private string valueBuChang;
        public string ValueBuChang
        {
            get { return valueBuChang; }
            set { valueBuChang = value; this.OnPropertyChanged("ValueBuChang"); }
        }

        /// <summary>
        /// Count is text rather than a number, so no arithmetic or limit applies to it in this
        /// class.
        /// </summary>
        private string count;
        public string Count
        {
            get { return count; }
            set { count = value; this.OnPropertyChanged("Count"); }
        }

        /// <summary>
        /// The settings row repeats the same event pattern, so a bound check-box or text cell
        /// updates whenever a caller assigns to the matching property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String info)
        {
            // The local copy is taken before the null test so that one consistent delegate is
            // checked and then invoked.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
