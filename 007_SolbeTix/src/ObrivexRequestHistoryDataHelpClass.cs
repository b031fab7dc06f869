/*
 * Describes a history request as an int label, an int count of days before today and a table name
 * string, all three marked as data-contract members.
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
    public class ObrivexRequestHistoryDataHelpClass
    {
        [DataMember] public int label;
        [DataMember] public int indexBeforeToday;
        [DataMember] public string tableName;
    }
}
