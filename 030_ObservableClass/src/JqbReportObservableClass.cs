/*
 * Carries one row of report values as bindable properties, each backed by a private field. A
 * setter stores the value, then calls OnPropertyChanged with the property name so a bound grid
 * refreshes just that column. Setters do no equality check or validation, so repeated or
 * out-of-range numbers are stored and announced as given. Besides the shared quote values it has
 * the Cw and Cs properties and several Jsl ratios, and lacks the open-interest, settlement and
 * limit-price fields of JqbQiHuoObservableClass.
 */
using System.ComponentModel;

namespace ObservableClass
{
    /// <summary>
    /// Rows of this type are what JqbGridViewObservableCollection holds; that collection reports
    /// adds and removes, while this class reports edits to a row already in it.
    /// </summary>
    public class JqbReportObservableClass : INotifyPropertyChanged
    {
        string m_szNameGridView;
        public string SzNameGridView
        {
            get { return m_szNameGridView; }
            // The name passed must equal the property name; a typo here raises an event that no
            // binding matches, so the cell silently stops updating.
            set { m_szNameGridView = value; OnPropertyChanged("SzNameGridView"); }
        }
        float m_fNewPriceGridView;
        public float FNewPriceGridView
        {
            get { return m_fNewPriceGridView; }
            set { m_fNewPriceGridView = value; OnPropertyChanged("FNewPriceGridView"); }
        }

        float m_fOpenGridView;
        public float FOpenGridView
        {
            get { return m_fOpenGridView; }
            set { m_fOpenGridView = value; OnPropertyChanged("FOpenGridView"); }
        }

        /// <summary>
        /// Stays null until a listener attaches, in which case raising it is skipped and the
        /// setters just store values.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Handlers run on whatever thread called the setter, so updates made off the UI thread
        /// reach bound controls on that thread.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            // Taking one snapshot of the delegate keeps the check and the invocation consistent
            // even if a handler unsubscribes on another thread between them.
            PropertyChangedEventHandler temp = PropertyChanged;

            if (temp != null)
            {
                temp(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Declared int in contrast to the float fields; a float source must be cast explicitly,
        /// which drops the fraction, e.g. 7.6f stored as 7.
        /// </summary>
        int m_fLabelGridView;
        public int FLabelGridView
        {
            get { return m_fLabelGridView; }
            set { m_fLabelGridView = value; OnPropertyChanged("FLabelGridView"); }
        }

        float m_fHighGridView;
        public float FHighGridView
        {
            get { return m_fHighGridView; }
            set { m_fHighGridView = value; OnPropertyChanged("FHighGridView"); }
        }

        float m_fLowGridView;
        public float FLowGridView
        {
            get { return m_fLowGridView; }
            set { m_fLowGridView = value; OnPropertyChanged("FLowGridView"); }
        }

        float jslZhangDie;
        public float JslZhangDie
        {
            get { return jslZhangDie; }
            set { jslZhangDie = value; OnPropertyChanged("JslZhangDie"); }
        }

        float jslZhangFu;
        public float JslZhangFu
        {
            get { return jslZhangFu; }
            set { jslZhangFu = value; OnPropertyChanged("JslZhangFu"); }
        }

        /// <summary>
        /// Stored as float, so large counts lose exactness past 16777216; 16777217 reads back as
        /// 16777216.
        /// </summary>
        float jslChengJiaoLiang;
        public float JslChengJiaoLiang
        {
            get { return jslChengJiaoLiang; }
            set { jslChengJiaoLiang = value; OnPropertyChanged("JslChengJiaoLiang"); }
        }

        float jslChengJiaoEr;
        public float JslChengJiaoEr
        {
            get { return jslChengJiaoEr; }
            set { jslChengJiaoEr = value; OnPropertyChanged("JslChengJiaoEr"); }
        }

        float jslZhengFu;
        public float JslZhengFu
        {
            get { return jslZhengFu; }
            set { jslZhengFu = value; OnPropertyChanged("JslZhengFu"); }
        }

        float jslWeiBi;
        public float JslWeiBi
        {
            get { return jslWeiBi; }
            set { jslWeiBi = value; OnPropertyChanged("JslWeiBi"); }
        }

        float jslHuanShou;
        public float JslHuanShou
        {
            get { return jslHuanShou; }
            set { jslHuanShou = value; OnPropertyChanged("JslHuanShou"); }
        }

        float jslShiJinLv;
        public float JslShiJinLv
        {
            get { return jslShiJinLv; }
            set { jslShiJinLv = value; OnPropertyChanged("JslShiJinLv"); }
        }

        float jslZhongShiZhi;
        public float JslZhongShiZhi
        {
            get { return jslZhongShiZhi; }
            set { jslZhongShiZhi = value; OnPropertyChanged("JslZhongShiZhi"); }
        }

        /// <summary>
        /// The Cw and Cs values use the same float storage, holding about seven significant digits,
        /// so 123456789 is kept as 123456792.
        /// </summary>
        float cwMeiGuShouYi;
        public float CwMeiGuShouYi
        {
            get { return cwMeiGuShouYi; }
            set { cwMeiGuShouYi = value; OnPropertyChanged("CwMeiGuShouYi"); }
        }

        float cwMeiGuZhiChan;
        public float CwMeiGuZhiChan
        {
            get { return cwMeiGuZhiChan; }
            set { cwMeiGuZhiChan = value; OnPropertyChanged("CwMeiGuZhiChan"); }
        }

        float csZhuYinShouRu;
        public float CsZhuYinShouRu
        {
            get { return csZhuYinShouRu; }
            set { csZhuYinShouRu = value; OnPropertyChanged("CsZhuYinShouRu"); }
        }

        float cwTouZiShouYi;
        public float CwTouZiShouYi
        {
            get { return cwTouZiShouYi; }
            set { cwTouZiShouYi = value; OnPropertyChanged("CwTouZiShouYi"); }
        }

        float m_fQianShouGridView;
        public float FQianShouGridView
        {
            get { return m_fQianShouGridView; }
            set { m_fQianShouGridView = value; OnPropertyChanged("FQianShouGridView"); }
        }

        
        /// <summary>
        /// Defaults to 0 until set, as every numeric property here does, so an unassigned value and
        /// a genuine zero look the same to a reader.
        /// </summary>
        float jslShiYinLv;
        public float JslShiYinLv
        {
            get { return jslShiYinLv; }
            set { jslShiYinLv = value; OnPropertyChanged("JslShiYinLv"); }
        }

        float cwJinLiRun;
        public float CwJinLiRun
        {
            get { return cwJinLiRun; }
            set { cwJinLiRun = value; OnPropertyChanged("CwJinLiRun"); }
        }

        float cwZhongGuBen;
        public float CwZhongGuBen
        {
            get { return cwZhongGuBen; }
            set { cwZhongGuBen = value; OnPropertyChanged("CwZhongGuBen"); }
        }

        float cwLiuTongGuBen;
        public float CwLiuTongGuBen
        {
            get { return cwLiuTongGuBen; }
            set { cwLiuTongGuBen = value; OnPropertyChanged("CwLiuTongGuBen"); }
        }

        float jslLiuTongLv;
        public float JslLiuTongLv
        {
            get { return jslLiuTongLv; }
            set { jslLiuTongLv = value; OnPropertyChanged("JslLiuTongLv"); }
        }

        /// <summary>
        /// Shares its name with JslXianShou in JqbQiHuoObservableClass, which lets the same column
        /// binding by name work for either row type.
        /// </summary>
        float jslXianShou;
        public float JslXianShou
        {
            get { return jslXianShou; }
            set { jslXianShou = value; OnPropertyChanged("JslXianShou"); }
        }

        float jslLiRunLv;
        public float JslLiRunLv
        {
            get { return jslLiRunLv; }
            set { jslLiRunLv = value; OnPropertyChanged("JslLiRunLv"); }
        }

        /// <summary>
        /// The four level-one price and volume properties are all float, so volumes here also lose
        /// exactness above 16777216.
        /// </summary>
        float m_sellPrice1;
        public float SellPrice1
        {
            get { return m_sellPrice1; }
            set { m_sellPrice1 = value; OnPropertyChanged("SellPrice1"); }
        }

        float m_sellVol1;
        public float SellVol1
        {
            get { return m_sellVol1; }
            set { m_sellVol1 = value; OnPropertyChanged("SellVol1"); }
        }

        float m_buyPrice1;
        public float BuyPrice1
        {
            get { return m_buyPrice1; }
            set { m_buyPrice1 = value; OnPropertyChanged("BuyPrice1"); }
        }

        float m_buyVol1;
        public float BuyVol1
        {
            get { return m_buyVol1; }
            set { m_buyVol1 = value; OnPropertyChanged("BuyVol1"); }
        }
    }
}
