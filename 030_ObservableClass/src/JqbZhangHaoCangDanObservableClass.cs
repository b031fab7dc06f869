/*
 * Holds one account holding row for a grid: nine properties, where SzNameGridView, FLabelGridView
 * and FCurrencyGridView are strings and the other six are floats, each setter storing the value
 * and then raising PropertyChanged with the property's name. The collection subclass names an
 * ObservableCollection of these rows for binding and adds no behaviour.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ObservableClass
{
    public class JqbZhangHaoCangDanObservableClass : INotifyPropertyChanged
    {
        private string m_szNameGridView;

        public string SzNameGridView
        {
            get { return m_szNameGridView; }
            set
            {
                m_szNameGridView = value;
                OnPropertyChanged("SzNameGridView");
            }
        }

        /// <summary>
        /// Typed string, as is m_fCurrencyGridView, while the other m_f fields are floats.
        /// </summary>
        private string m_fLabelGridView;

        public string FLabelGridView
        {
            get { return m_fLabelGridView; }
            set
            {
                m_fLabelGridView = value;
                OnPropertyChanged("FLabelGridView");
            }
        }

        private float m_fTouCunGridView;

        /// <summary>
        /// The notified name must match this property name, FTouCunlGridView, not the field name
        /// m_fTouCunGridView, or a binding on this column never refreshes.
        /// </summary>
        public float FTouCunlGridView
        {
            get { return m_fTouCunGridView; }
            set
            {
                m_fTouCunGridView = value;
                OnPropertyChanged("FTouCunlGridView");
            }
        }

        private string m_fCurrencyGridView;

        public string FCurrencyGridView
        {
            get { return m_fCurrencyGridView; }
            set
            {
                m_fCurrencyGridView = value;
                OnPropertyChanged("FCurrencyGridView");
            }
        }

        private float m_fMarketValueGridView;

        /// <summary>
        /// Kept as its own float and never derived from FMarketPriceGridView or FTouCunlGridView
        /// here, so callers must set each one for them to agree.
        /// </summary>
        public float FMarketValueGridView
        {
            get { return m_fMarketValueGridView; }
            set
            {
                m_fMarketValueGridView = value;
                OnPropertyChanged("FMarketValueGridView");
            }
        }

        private float m_fMarketPriceGridView;

        public float FMarketPriceGridView
        {
            get { return m_fMarketPriceGridView; }
            set
            {
                m_fMarketPriceGridView = value;
                OnPropertyChanged("FMarketPriceGridView");
            }
        }

        private float m_fAverageCostGridView;

        public float FAverageCostGridView
        {
            get { return m_fAverageCostGridView; }
            set
            {
                m_fAverageCostGridView = value;
                OnPropertyChanged("FAverageCostGridView");
            }
        }

        private float m_fUnReaPNLGridView;

        /// <summary>
        /// Both profit values are plain floats that may be negative; nothing here sums or checks
        /// them.
        /// </summary>
        public float FUnReaPNLGridView
        {
            get { return m_fUnReaPNLGridView; }
            set
            {
                m_fUnReaPNLGridView = value;
                OnPropertyChanged("FUnReaPNLGridView");
            }
        }

        private float m_fRealPnlGridView;
        public float FRealPnlGridView
        {
            get { return m_fRealPnlGridView; }
            set
            {
                m_fRealPnlGridView = value;
                OnPropertyChanged("FRealPnlGridView");
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers outside the class cannot raise this; only the setters do, each with its own
        /// literal name.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }

    /// <summary>
    /// 全局变量：表格控件对应的全局变量
    /// </summary>

    public class JqbGridViewForZhangHaoCangDanObservableCollection : ObservableCollection<JqbZhangHaoCangDanObservableClass>
    { }
}
