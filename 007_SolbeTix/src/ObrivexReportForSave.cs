/*
 * Keeps the five quote fields that are stored: the uint time, the Int32 label, the newest price,
 * volume and amount, all marked as data-contract members for serialisation.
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
    public class ObrivexReportForSave
    {
        [DataMember]
        public uint mtime;
        [DataMember]
        public Int32 mlabel;

        [DataMember]
        public Single mfNewPrice;
        [DataMember]
        public Single mfVolume;
        [DataMember]
        public Single mfAmount;

    }
}
