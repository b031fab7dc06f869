/*
 * Reply to a client login request: whether login succeeded, how many requests are counted ahead of
 * this client, and a list of machine records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;

namespace RalneDex
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexTaskReqClientLoginAndGetCountBeoforeMeAndMachinesInfo
    {
        [DataMember]
        public List<ObrivexMachineInfo> machineInfoListForClound;
        [DataMember]
        public bool loginBool;
        [DataMember]
        public int countOfBeforeMe;
    }
}
