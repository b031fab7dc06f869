/*
 * Holds one position row for display: twelve properties, each backed by a private field whose
 * setter stores the value and then raises PropertyChanged with the property's name, so a binding
 * re-reads just that column. Values arrive as plain strings and floats with no checks or
 * conversion here, so whatever the caller assigns is shown as is. The collection subclass adds no
 * members and only names an ObservableCollection of these rows for binding.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;


namespace ObservableClass
{
    public class JqbPositionObservableClassForCtp: INotifyPropertyChanged
    {
        //合约代码
        private string instrumentID;

        public string InstrumentID
        {
            get { return instrumentID; }
            set
            {
                instrumentID = value;
                // The string passed must equal the property name exactly, or bound views will not
                // update that column; renaming the property means changing this literal too.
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
                // The event is raised on every assignment, even when the new value equals the old
                // one, so repeated writes cause repeated refreshes.
                direction = value;
                OnPropertyChanged("Direction");
            }
        }
        //持仓量
        private float position;

        /// <summary>
        /// Stored as float, so counts are not restricted to whole numbers; 3 and 2.5 are both
        /// accepted without rounding.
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
                useMargin = value;
                OnPropertyChanged("UseMargin");
            }
        }

        /// <summary>
        /// Kept as a string rather than an enum, so any text the caller sets is shown unchanged.
        /// </summary>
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

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string info)
        {
            // Handlers run synchronously on the thread that called the setter, so a setter called
            // off the UI thread also notifies from that thread.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }

    public class JqbGridViewForPositionObservableCollectionForCtp : ObservableCollection<JqbPositionObservableClassForCtp>
    { }

}
