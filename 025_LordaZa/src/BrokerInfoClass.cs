using System.ComponentModel;

namespace LordaZa
{
    /// <summary>
    /// 服务器地址窗口的一行经纪公司: 名称、网关名、代码和是否常用.
    /// </summary>
    public class BrokerInfoClass : INotifyPropertyChanged
    {
        private bool selectBool;

        public bool SelectBool
        {
            get { return selectBool; }
            set { selectBool = value; OnPropertyChanged("SelectBool"); }
        }

        public string BrokerName { get; set; }

        public string BrokerNetName { get; set; }

        public int BrokerId { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
    }
}
