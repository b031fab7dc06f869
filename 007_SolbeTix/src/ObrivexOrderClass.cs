using System;

namespace SolbeTix
{
    /// <summary>
    /// An order a formula asks the client to send or cancel.
    /// </summary>
    [Serializable]
    public class ObrivexOrderClass
    {
        public int Label;
        public int OrderId;
        public string OrderLeiBie;
        public CThostFtdcInputOrderField OrderForCtpInput;
        public CThostFtdcInputOrderActionField OrderForCtpAction;
        public OrderForIb OrderForIb;
    }
}
