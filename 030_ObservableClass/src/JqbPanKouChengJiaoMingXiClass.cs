/*
 * Models one row of time, price and volume, each property raising PropertyChanged under its own
 * name when assigned; the collection subclass reports rows added or removed, while each row
 * reports updates to its own fields.
 */
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace ObservableClass
{
    public class JqbPanKouChengJiaoMingXiClass : INotifyPropertyChanged
    {
        private string dateTimeTmp;
        public string DateTimeTmp
        {
            get { return dateTimeTmp; }
            set 
            { 
                dateTimeTmp = value;
                OnPropertyChanged("DateTimeTmp");
            }
        }

        /// <summary>
        /// A float keeps about seven significant digits, so 12345.67 is stored as 12345.669921875
        /// and a view shows it rounded.
        /// </summary>
        private float price;
        public float Price
        {
            get { return price; }
            set
            {
                price = value;
                OnPropertyChanged("Price");
            }
        }

        /// <summary>
        /// Unsigned, so a volume can never be negative; a signed source value must be cast before
        /// assignment.
        /// </summary>
        private uint volume;
        public uint Volume
        {
            get { return volume; }
            set
            {
                volume = value;
                OnPropertyChanged("Volume");
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

    }


    public class JqbPanKouChengJiaoMingXiObservableCollection : ObservableCollection<JqbPanKouChengJiaoMingXiClass>
    { }
}
