using System;

namespace SolbeTix
{
    /// <summary>
    /// Futures quote board (盘口) handed to a formula.
    /// </summary>
    [Serializable]
    public class BrineDorPanKou
    {
        public float mfLastClose;
        public float mfOpen;
        public float mfHigh;
        public float mfLow;
        public float mfNewPrice;
        public int mfVolume;
        public float upperLimitPrice;
        public float lowerLimitPrice;
        public int openInterest;
        public float preClosePrice;
        public float settlePrice;
        public int preOpenInterest;
    }
}
