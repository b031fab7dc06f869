// Stand-in for TWSLib.IOrder (the IB TWS ActiveX order object): the fields 025 sets and reads.
namespace TWSLib
{
    public interface IOrder
    {
        string action { get; set; }
        int totalQuantity { get; set; }
        string orderType { get; set; }
        double lmtPrice { get; set; }
    }

    internal class Order : IOrder
    {
        public string action { get; set; }
        public int totalQuantity { get; set; }
        public string orderType { get; set; }
        public double lmtPrice { get; set; }
    }
}
