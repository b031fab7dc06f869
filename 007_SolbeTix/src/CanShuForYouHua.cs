/*
 * Holds one parameter as text, with a flag, a down and up value, a valueBuChang and a count beside
 * the name, type and values; every field is a string, so numbers and booleans are kept unparsed.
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
    public class CanShuForYouHua
    {
        /// <summary>
        /// The conversion constructor of ObrivexZhiBiaoMoXingInfoForYouHuaClass sets only name,
        /// type, valueDefaul and valueCurrent, so this field and the four after valueCurrent stay
        /// null there.
        /// </summary>
        [DataMember]
        public string checkedBool;
        [DataMember]
        public string name;
        [DataMember]
        public string type;

        [DataMember]
        public string valueDefaul;
        [DataMember]
        public string valueCurrent;
        [DataMember]
        public string valueDown;
        [DataMember]
        public string valueUp;
        [DataMember]
        public string valueBuChang;
        [DataMember]
        public string count;
    }
}
