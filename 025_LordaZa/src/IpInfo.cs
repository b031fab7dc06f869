using System.ComponentModel;

namespace LordaZa
{
    /// <summary>
    /// 服务器地址窗口的一个地址框的内容.
    /// </summary>
    public class IpInfo : INotifyPropertyChanged
    {
        private string sumStringAddress = "";

        public string SumStringAddress
        {
            get { return sumStringAddress; }
            set
            {
                sumStringAddress = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("SumStringAddress"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
