using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ObrivexQiHuoClass
{
    /// <summary>
    /// One futures quote, 76 bytes in the order the byte serialisers write it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexQiHuo
    {
        [DataMember]
        public int mlabel;
        [DataMember]
        public uint mtime;
        [DataMember]
        public Single mfOpen;
        [DataMember]
        public Single mfNewPrice;
        [DataMember]
        public Single mfHigh;
        [DataMember]
        public Single mfLow;
        [DataMember]
        public int mfVolume;
        [DataMember]
        public Single upperLimitPrice;
        [DataMember]
        public Single lowerLimitPrice;
        [DataMember]
        public int openInterest;
        [DataMember]
        public Single mfLastClose;
        [DataMember]
        public Single preClosePrice;
        [DataMember]
        public Single settlePrice;
        [DataMember]
        public int preOpenInterest;
        [DataMember]
        public Single closePrice;
        [DataMember]
        public Single mfBuyPrice1;
        [DataMember]
        public int mfBuyVolume1;
        [DataMember]
        public Single mfSellPrice1;
        [DataMember]
        public int mfSellVolume1;
    }
}
