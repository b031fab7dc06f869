// Stand-in for TWSLib.IContract (the IB TWS ActiveX contract object): the fields 025 sets and reads.
namespace TWSLib
{
    public interface IContract
    {
        string symbol { get; set; }
        string secType { get; set; }
        string exchange { get; set; }
        string primaryExchange { get; set; }
        string currency { get; set; }
    }

    internal class Contract : IContract
    {
        public string symbol { get; set; }
        public string secType { get; set; }
        public string exchange { get; set; }
        public string primaryExchange { get; set; }
        public string currency { get; set; }

        public override string ToString()
        {
            return symbol + " " + secType + " " + exchange + " " + primaryExchange + " " + currency;
        }
    }
}
