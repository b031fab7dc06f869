/*
 * Carries the same twelve position properties as JqbPositionObservableClassForCtp plus Sender,
 * each setter storing its value and then raising PropertyChanged under the property's name. It is
 * a separate class rather than a subclass, so rows of the two types cannot share a collection, and
 * moving data between them means copying each property. The collection subclass adds nothing
 * beyond a named ObservableCollection type, whose CollectionChanged covers adds, removals and
 * moves but not edits inside a row.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ObservableClass
{
    public class JqbPositionObservableClassForCtpExtend : INotifyPropertyChanged
    {
        //合约代码
        private string instrumentID;

        public string InstrumentID
        {
            get { return instrumentID; }
            set
            {
                instrumentID = value;
                // Raised after the field is written, so a handler reading InstrumentID already
                // sees the new value.
                OnPropertyChanged("InstrumentID");
            }
        }
        //买卖方向
        private string direction;

        public string Direction
        {
            get { return direction; }
            set
            {
                direction = value;
                OnPropertyChanged("Direction");
            }
        }
        //持仓量
        private float position;

        /// <summary>
        /// As a float, a position such as 16777217 cannot be stored exactly and becomes 16777216.
        /// </summary>
        public float Position
        {
            get { return position; }
            set
            {
                position = value;
                OnPropertyChanged("Position");
            }
        }
        //昨日持仓
        private float ydPosition;

        public float YdPosition
        {
            get { return ydPosition; }
            set
            {
                ydPosition = value;
                OnPropertyChanged("YdPosition");
            }
        }
        //开仓量
        private float openVolume;

        public float OpenVolume
        {
            get { return openVolume; }
            set
            {
                openVolume = value;
                OnPropertyChanged("OpenVolume");
            }
        }
        //持仓冻结量
        private float dongJieVol;

        public float DongJieVol
        {
            get { return dongJieVol; }
            set
            {
                dongJieVol = value;
                OnPropertyChanged("DongJieVol");
            }
        }
        //持仓均价
        private float chiChangJunJia;
        public float ChiChangJunJia
        {
            get { return chiChangJunJia; }
            set
            {
                chiChangJunJia = value;
                OnPropertyChanged("ChiChangJunJia");
            }
        }
        //持仓盈亏
        private float positionProfit;

        public float PositionProfit
        {
            get { return positionProfit; }
            set
            {
                positionProfit = value;
                OnPropertyChanged("PositionProfit");
            }
        }
        //平仓盈亏
        private float closeProfit;

        public float CloseProfit
        {
            get { return closeProfit; }
            set
            {
                closeProfit = value;
                OnPropertyChanged("CloseProfit");
            }
        }
        //占用保证金
        private float useMargin;

        public float UseMargin
        {
            get { return useMargin; }
            set
            {
                // Each setter writes and notifies with no equality test, so assigning the same
                // UseMargin twice notifies twice.
                useMargin = value;
                OnPropertyChanged("UseMargin");
            }
        }

        private string hedgeFlagType;

        public string HedgeFlagType
        {
            get { return hedgeFlagType; }
            set
            {
                hedgeFlagType = value;
                OnPropertyChanged("HedgeFlagType");
            }
        }
        //交易所
        private string jiaoYiSuo;

        public string JiaoYiSuo
        {
            get { return jiaoYiSuo; }
            set
            {
                jiaoYiSuo = value;
                OnPropertyChanged("JiaoYiSuo");
            }
        }

        //数据来源是交易室/本地还是交易柜台
        private string sender;
        /// <summary>
        /// Unlike the other properties it has no counterpart in JqbPositionObservableClassForCtp,
        /// so a row copied from that class leaves it null until it is set.
        /// </summary>
        public string Sender
        {
            get { return sender; }
            set
            {
                sender = value;
                OnPropertyChanged("Sender");
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so only this class or a subclass can raise notifications; outside code
        /// changes values only through the setters.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            // A null event field means nothing is subscribed, and the call is skipped rather than
            // invoked on null.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }

    public class JqbGridViewForPositionObservableCollectionForCtpExtend : ObservableCollection<JqbPositionObservableClassForCtpExtend>
    { }
}
