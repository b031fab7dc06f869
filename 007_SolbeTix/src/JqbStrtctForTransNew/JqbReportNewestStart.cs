using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace JqbStrtctForTransNew
{
    /// <summary>
    /// The day-start snapshot of a quote. The name is marshalled in place, so the marshalled size
    /// leaves room for it when a buffer is sized from it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class JqbReportNewestStart
    {
        [DataMember]
        public Int32 mlabel;
        [DataMember]
        public uint mtime;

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

        [DataMember]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String mszName;

        [DataMember]
        public uint obrivexJslNeiPan;
    }
}
