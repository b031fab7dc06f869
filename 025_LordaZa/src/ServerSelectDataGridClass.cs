using System.Collections.Generic;
using System.ComponentModel;

namespace LordaZa
{
    /// <summary>
    /// One row of the server grid: a broker's market servers (company, net, broker id, addresses,
    /// average ms) or a data host (group, name, order, ping ms and its grade).
    /// </summary>
    public class ServerSelectDataGridClass : INotifyPropertyChanged
    {
        public string companyName { get; set; }
        public string netName { get; set; }
        public int brokerId { get; set; }
        public List<string> ipPortList { get; set; }
        public int avgMs { get; set; }
        public double avgDouble { get; set; }

        public string dataHostName { get; set; }
        public string dataGroup { get; set; }
        public string dataChinese { get; set; }
        public int exOrder { get; set; }

        private int _pingValue;
        private string _status;

        /// <summary>
        /// Set when a ping answers, after the row is shown.
        /// </summary>
        public int pingValue
        {
            get { return _pingValue; }
            set
            {
                _pingValue = value;
                OnPropertyChanged("pingValue");
            }
        }

        public string status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged("status");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
