using System.ComponentModel;

namespace LordaZa.MoXing
{
    /// <summary>
    /// One parameter row of the trade client's indicator/model property grid: the parameter's name, type, default and
    /// current value, as text; each change is told to the grid.
    /// </summary>
    public class ZhiBiaoMoXingShuXingDataGridClassForTrade : INotifyPropertyChanged
    {
        private string _name;
        public string name
        {
            get { return _name; }
            set { _name = value; this.OnPropertyChanged("name"); }
        }

        private string _type;
        public string type
        {
            get { return _type; }
            set { _type = value; this.OnPropertyChanged("type"); }
        }

        private string _valueDefaul;
        public string valueDefaul
        {
            get { return _valueDefaul; }
            set { _valueDefaul = value; this.OnPropertyChanged("valueDefaul"); }
        }

        private string _valueCurrent;
        public string valueCurrent
        {
            get { return _valueCurrent; }
            set { _valueCurrent = value; this.OnPropertyChanged("valueCurrent"); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
