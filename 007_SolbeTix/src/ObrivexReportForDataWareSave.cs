using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SolbeTix
{
    /// <summary>
    /// Like ObrivexReportForSave, but the time is a DateTime rather than a uint, so converting
    /// between them needs an explicit conversion.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexReportForDataWareSave
    {
        [DataMember]
        public Int32 mlabel;
        [DataMember]
        public DateTime dateTime;

        [DataMember]
        public Single mfNewPrice;
        [DataMember]
        public Single mfVolume;
        [DataMember]
        public Single mfAmount;

    }
}
