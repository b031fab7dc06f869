using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace ObrivexQiHuoClass
{
    /// <summary>
    /// The part of a futures quote that changes tick by tick, 40 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexQiHuoForTrans
    {
        [DataMember]
        public int mlabel;
        [DataMember]
        public uint mtime;
        [DataMember]
        public Single mfNewPrice;
        [DataMember]
        public int mfVolume;
        [DataMember]
        public int openInterest;
        [DataMember]
        public Single settlePrice;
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
