/*
 * Carries one row of quote values as bindable properties, each backed by a private field. Every
 * setter stores its value and then calls OnPropertyChanged with the property's own name, so a
 * bound view re-reads only that value. No setter compares the old and new values, so assigning the
 * same number again still raises the event. It shares many property names with
 * JqbReportObservableClass, and also has OpenInterest, PreOpenInterest, PreSettlePrice,
 * SettlePrice, JslCangCha and the two limit prices.
 */
using System.ComponentModel;

namespace ObservableClass
{
    public class JqbQiHuoObservableClass : INotifyPropertyChanged
    {
        string m_szNameGridView;
        public string SzNameGridView
        {
            get { return m_szNameGridView; }
            // The string literal must match the property name exactly, because listeners filter on
            // it; renaming the property without the literal leaves a bound cell showing the old
            // value.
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
        /// The event is null until something subscribes, and OnPropertyChanged then skips the call,
        /// so properties set before binding are only stored.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Raises PropertyChanged synchronously on the caller's thread, so every handler finishes
        /// before the setter that called this returns.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            // Reading the delegate once into a local means the null check and the call see the
            // same value, so a handler removed on another thread in between cannot cause a null
            // invocation.
            PropertyChangedEventHandler temp = PropertyChanged;

            if (temp != null)
            {
                temp(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// This one is int although its neighbours are float; assigning a float needs an explicit
        /// cast, which truncates, so 2.9f becomes 2.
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
        /// Being float, whole numbers above 16777216 are not all exact: 16777217 is stored and read
        /// back as 16777216.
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

        float m_fQianShouGridView;
        public float FQianShouGridView
        {
            get { return m_fQianShouGridView; }
            set { m_fQianShouGridView = value; OnPropertyChanged("FQianShouGridView"); }
        }

        float jslXianShou;
        public float JslXianShou
        {
            get { return jslXianShou; }
            set { jslXianShou = value; OnPropertyChanged("JslXianShou"); }
        }

        /// <summary>
        /// OpenInterest and PreOpenInterest are int, so whole values up to 2147483647 stay exact,
        /// unlike the float fields.
        /// </summary>
        int openInterest;
        public int OpenInterest
        {
            get { return openInterest; }
            set { openInterest = value; OnPropertyChanged("OpenInterest"); }
        }

        float preSettlePrice;
        public float PreSettlePrice
        {
            get { return preSettlePrice; }
            set { preSettlePrice = value; OnPropertyChanged("PreSettlePrice"); }
        }

        float settlePrice;
        public float SettlePrice
        {
            get { return settlePrice; }
            set { settlePrice = value; OnPropertyChanged("SettlePrice"); }
        }

        int preOpenInterest;
        public int PreOpenInterest
        {
            get { return preOpenInterest; }
            set { preOpenInterest = value; OnPropertyChanged("PreOpenInterest"); }
        }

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

        float jslCangCha;
        public float JslCangCha
        {
            get { return jslCangCha; }
            set { jslCangCha = value; OnPropertyChanged("JslCangCha"); }
        }

        /// <summary>
        /// Like every numeric field here it starts at 0, so a reader can't tell a value never
        /// assigned from a real zero.
        /// </summary>
        float upperLimitPrice;
        public float UpperLimitPrice
        {
            get { return upperLimitPrice; }
            set { upperLimitPrice = value; OnPropertyChanged("UpperLimitPrice"); }
        }

        float lowerLimitPrice;
        public float LowerLimitPrice
        {
            get { return lowerLimitPrice; }
            set { lowerLimitPrice = value; OnPropertyChanged("LowerLimitPrice"); }
        }
    }
}
