/*
 * Pairs a long labelTime with a raw byte array, so a block of bytes can be stored or sent together
 * with its time label.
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
    public class ObrivexBytesSzForSaveClass
    {
        [DataMember]
        public long labelTime;
        [DataMember]
        public byte[] bytesSz;//byte[]
    }
}
