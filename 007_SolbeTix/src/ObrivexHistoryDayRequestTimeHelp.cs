/*
 * Holds a start and an end time as unsigned 32-bit values for a history-day request; the code sets
 * no order between the two.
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
    public class ObrivexHistoryDayRequestTimeHelp
    {
        [DataMember] public uint timeOfStart;
        [DataMember] public uint timeOfEnd;

    }
}
