/*
 * Holds one full quote snapshot for a labelled item: a uint time, an Int32 label, last close,
 * open, high, low, newest price, volume and amount. It also carries five numbered buy levels and
 * five sell levels, each with a price and a volume field. After those come a 16-bit market code,
 * two single-byte fields, a name string and two uint counters. ObrivexReportForSave keeps only
 * time, label, newest price, volume and amount from this set, and ObrivexReportForClientDict keeps
 * the same minus the label.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SolbeTix
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexReport
    {
        [DataMember]
        public uint mtime;
        [DataMember]
        public Int32 mlabel;

        [DataMember]
        public Single mfLastClose;
        [DataMember]
        public Single mfOpen;
        [DataMember]
        public Single mfHigh;
        [DataMember]
        public Single mfLow;
        [DataMember]
        public Single mfNewPrice;
        [DataMember]
        public Single mfVolume;
        [DataMember]
        public Single mfAmount;

        /// <summary>
        /// Buy prices 1 to 5 pair by suffix with buy volumes 1 to 5 below; the sell fields follow
        /// the same numbering.
        /// </summary>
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

        /// <summary>
        /// mwMarket is unsigned 16-bit, so it holds 0 to 65535; each of the next two bytes holds 0
        /// to 255.
        /// </summary>
        [DataMember]
        public UInt16 mwMarket;
        [DataMember]
        public byte mZiDingYi1;
        [DataMember]
        public byte mZiDingYi2;

        [DataMember]
        public String mszName;

        /// <summary>
        /// Both counters are unsigned, so they cannot hold negative values.
        /// </summary>
        [DataMember]
        public uint obrivexJslNeiPan;
        [DataMember]
        public uint obrivexJslWaiPan;
    }
}
