/*
 * Holds seven single-precision figures for one item, each a data-contract member, so serialisers
 * that follow DataContract carry all of them; float precision keeps about seven significant
 * digits.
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
    public class ObrivexCaiWuClass
    {
        [DataMember]
        public Single CwMeiGuShouYi;
        [DataMember]
        public Single CwMeiGuZhiChan;

        [DataMember]
        public Single CsZhuYinShouRu;
        [DataMember]
        public Single CwTouZiShouYi;
        [DataMember]
        public Single CwJinLiRun;

        [DataMember]
        public Single CwZhongGuBen;
        [DataMember]
        public Single CwLiuTongGuBen;

    }
}
