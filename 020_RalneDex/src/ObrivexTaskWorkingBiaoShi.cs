/*
 * Marks a running task with a guid string and an unsigned time value, both serialized as
 * data-contract members.
 */
using System;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace RalneDex
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexTaskWorkingBiaoShi
    {
        [DataMember]
        public string guid;
        [DataMember]
        public uint time;
    }
}
