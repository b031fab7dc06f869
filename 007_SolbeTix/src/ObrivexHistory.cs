using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace SolbeTix
{
    /// <summary>
    /// One bar: time, then open, high, low, close, volume and amount (28 bytes, the size
    /// ObrivexConst.sizeOfObrivexHistory and the byte serialisers rely on).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexHistory
    {
        [DataMember]
        public uint mtime;

        [DataMember]
        public Single mfOpen;
        [DataMember]
        public Single mfHigh;
        [DataMember]
        public Single mfLow;
        [DataMember]
        public Single mfClose;
        [DataMember]
        public Single mfVolume;
        [DataMember]
        public Single mfAmount;

        public ObrivexHistory()
        {
        }

        /// <summary>
        /// The bar of a quote: its time and prices, with the latest price as the close.
        /// </summary>
        public ObrivexHistory(ObrivexReport obrivexReport)
        {
            mtime = obrivexReport.mtime;
            mfOpen = obrivexReport.mfOpen;
            mfHigh = obrivexReport.mfHigh;
            mfLow = obrivexReport.mfLow;
            mfClose = obrivexReport.mfNewPrice;
            mfVolume = obrivexReport.mfVolume;
            mfAmount = obrivexReport.mfAmount;
        }

        public DateTime timeSpan
        {
            get { return ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(mtime); }
        }
    }
}
