using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace JqbStrtctForTransNew
{
    /// <summary>
    /// A quote as sent: label, time and the 23 price and volume values of the book, 100 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class JqbReportForTransNew
    {
        [DataMember]
        public Int32 mlabel;
        [DataMember]
        public uint mtime;

        [DataMember]
        public Single mfVolume;
        [DataMember]
        public Single mfAmount;
        [DataMember]
        public Single mfNewPrice;

        [DataMember]
        public Single mfBuyPrice1;
        [DataMember]
        public Single mfBuyPrice2;
        [DataMember]
        public Single mfBuyPrice3;
        [DataMember]
        public Single mfBuyPrice4;
        [DataMember]
        public Single mfBuyPrice5;

        [DataMember]
        public Single mfBuyVolume1;
        [DataMember]
        public Single mfBuyVolume2;
        [DataMember]
        public Single mfBuyVolume3;
        [DataMember]
        public Single mfBuyVolume4;
        [DataMember]
        public Single mfBuyVolume5;

        [DataMember]
        public Single mfSellPrice1;
        [DataMember]
        public Single mfSellPrice2;
        [DataMember]
        public Single mfSellPrice3;
        [DataMember]
        public Single mfSellPrice4;
        [DataMember]
        public Single mfSellPrice5;

        [DataMember]
        public Single mfSellVolume1;
        [DataMember]
        public Single mfSellVolume2;
        [DataMember]
        public Single mfSellVolume3;
        [DataMember]
        public Single mfSellVolume4;
        [DataMember]
        public Single mfSellVolume5;
    }
}
