/*
 * Keeps only the time, newest price, volume and amount of a quote, without the label, so the item
 * it belongs to has to be known from outside the object.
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
    public class ObrivexReportForClientDict
    {
        [DataMember]
        public uint mtime;

        [DataMember]
        public Single mfNewPrice;
        [DataMember]
        public Single mfVolume;
        [DataMember]
        public Single mfAmount;

    }
}
