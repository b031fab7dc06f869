/*
 * Holds one name string and reports each change to it, so views bound to MoXingName refresh; the
 * empty collection subclass only gives ObservableCollection of these items a named type.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ObservableClass
{
    public class JqbJiaoYiMoXingNameClass : INotifyPropertyChanged
    {
        private string moXingName;

        public string MoXingName
        {
            get { return moXingName; }
            set
            {
                moXingName = value;
                OnPropertyChanged("MoXingName");
            }
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string info)
        {
            // With no subscriber the event field is null, so the setter just stores the value and
            // raises nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }


    public class JqbJiaoYiMoXingNameObservableCollection : ObservableCollection<JqbJiaoYiMoXingNameClass>
    { }
}
