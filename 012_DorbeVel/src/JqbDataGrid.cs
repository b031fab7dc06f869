/*
 * Holds one row of bar data (time, open or latest price, high, low, close, volume, amount or
 * settle price, price limits and open interest) and tells bound views of each change. Every
 * property setter stores its value and then raises PropertyChanged with that property's name, so
 * listeners update field by field. The event is raised even when the new value equals the old one.
 */
using System;

using System.IO.Compression;
using System.Security.Cryptography;   //添加对DES加密服务提供程序类的引用，这个一定要添加引用

using ZendeVo;
using SolbeTix;

using System.ComponentModel;

namespace DorbeVel{
    public class JqbDataGrid:INotifyPropertyChanged
    {
        private int id;
        private DateTime dateTimeJqb;
        private float openOrNew;
        private float high;
        private float low;
        private float close;
        private float vol;
        private float amountOrSettlePrice;
        private float upperLimitPrice;
        private float lowerLimitPrice;  //期货专用
        private int openInterest;       //期货专用
        //Frame state这个我们不保存不使用 貌似没有保存这个内容。

        public JqbDataGrid()
        { }

        /// <summary>
        /// Row number shown in the grid; the helper conversions set it to the zero-based source
        /// index plus one.
        /// </summary>
        public int Id{
            get { return this.id; }
            set { this.id = value;OnPropertyChanged("Id"); }
        }

        public DateTime DateTimeJqb
        {
            get { return this.dateTimeJqb; }
            set { this.dateTimeJqb = value; OnPropertyChanged("DateTimeJqb"); }
        }

        public float OpenOrNew
        {
            get { return this.openOrNew; }
            set { this.openOrNew = value; OnPropertyChanged("OpenOrNew"); }
        }

        public float High
        {
            get { return this.high; }
            set { this.high = value; OnPropertyChanged("High"); }
        }
        
        public float Low
        {
            get { return this.low; }
            set { this.low = value; OnPropertyChanged("Low"); }
        }
        
        public float Close
        {
            get { return this.close ; }
            set { this.close = value; OnPropertyChanged("Close"); }
        }
        
        public float Vol
        {
            get { return this.vol; }
            set { this.vol = value; OnPropertyChanged("Vol"); }
        }
        
        /// <summary>
        /// Holds the traded amount for rows built from history or report records but the settle
        /// price for rows built from daily futures records, so its meaning depends on where the row
        /// came from.
        /// </summary>
        public float AmountOrSettlePrice
        {
            get { return this.amountOrSettlePrice; }
            set { this.amountOrSettlePrice = value; OnPropertyChanged("AmountOrSettlePrice"); }  //注意这里的成交额 结算价啦。
        }
        
        public float UpperLimitPrice
        {
            get { return this.upperLimitPrice ; }
            set { this.upperLimitPrice = value; OnPropertyChanged("UpperLimitPrice"); }
        }
        
        public float LowerLimitPrice
        {
            get { return this.lowerLimitPrice ; }
            set { this.lowerLimitPrice = value; OnPropertyChanged("LowerLimitPrice"); }
        }
        
        public int OpenInterest
        {
            get { return this.openInterest; }
            set { this.openInterest = value; OnPropertyChanged("OpenInterest"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed must match the property name exactly, or bound views will not pick up
        /// the change.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            // Copying the delegate to a local first means a listener removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
