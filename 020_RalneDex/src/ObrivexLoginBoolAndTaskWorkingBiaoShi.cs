/*
 * Carries a login result together with a task marker, marked for both binary and data-contract
 * serialization, with a sequential one-byte-packed layout for marshalling.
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
    public class ObrivexLoginBoolAndTaskWorkingBiaoShi
    {
        [DataMember]
        public ObrivexTaskWorkingBiaoShi taskWorkingBiaoShi;
        [DataMember]
        public bool loginBool;
    }
}
