using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace InsertBytesAndJqbReportListAndGetBytesFromSqlHelp
{
    /// <summary>
    /// One bar as a row of the data-warehouse history table.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class JqbHistorySaveForDataWare
    {
        [DataMember]
        public Int32 mlabel;
        [DataMember]
        public DateTime dateTime;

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
    }
}
