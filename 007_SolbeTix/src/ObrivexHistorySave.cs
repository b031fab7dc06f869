/*
 * Defines one saved bar as a 64-bit labelTime with open, high, low, close, volume and amount as
 * singles. ObrivexHistoryList is a data-contract collection that holds ObrivexHistory items
 * instead. The bar's time is Int64, while ObrivexReport and ObrivexReportForSave use a 32-bit uint
 * mtime.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SolbeTix
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexHistorySave
    {
        [DataMember]
        public Int64 labelTime;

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

    /// <summary>
    /// List of ObrivexHistory, not of ObrivexHistorySave, so saved bars need converting before they
    /// go in here.
    /// </summary>
    [Serializable]
    [CollectionDataContract]
    public class ObrivexHistoryList : System.Collections.Generic.List<ObrivexHistory>
    {
        /// <summary>
        /// Leaves the list empty; items are added afterwards through the usual List methods.
        /// </summary>
        public ObrivexHistoryList()
        {
        }
    }
}
