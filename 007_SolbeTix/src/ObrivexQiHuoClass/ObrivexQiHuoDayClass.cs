using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ObrivexQiHuoClass
{
    /// <summary>
    /// One futures day bar, 40 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexQiHuoDayClass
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
        public int mfVolume;
        [DataMember]
        public Single upperLimitPrice;
        [DataMember]
        public Single lowerLimitPrice;
        [DataMember]
        public int openInterest;
        [DataMember]
        public Single settlePrice;
        [DataMember]
        public Single closePrice;
    }
}
