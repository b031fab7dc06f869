using System;

namespace SolbeTix
{
    /// <summary>
    /// First level of the order book.
    /// </summary>
    [Serializable]
    public class ObrivexBuySellClass
    {
        public float BuyPrice1;
        public float BuyVolume1;
        public float SellPrice1;
        public float SellVolume1;
    }
}
