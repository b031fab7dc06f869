/*
 * Holds one named parameter as four strings and renders a list of them as a plain-text table.
 * CanShuListToString writes a header from ObrivexString labels and appends the list's count right
 * after the last label with no space. It then adds, for each parameter, a separator line and a
 * row, each set off by carriage returns. An empty list yields only the header, ending in 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace SolbeTix
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class CanShu
    {
        [DataMember]
        public string name;
        [DataMember]
        public string type;
        [DataMember]
        public string valueDefaul;
        [DataMember]
        public string valueCurrent;

        /// <summary>
        /// MemberwiseClone copies the four string references, and strings cannot change in place,
        /// so editing the copy's fields leaves the original unchanged.
        /// </summary>
        public CanShu Clone()
        {
            return (CanShu)MemberwiseClone();
        }
    }

    public class CanShuShowHelp
    {
        public static string CanShuListToString(List<CanShu> canShuList)
        {
            string sz = ObrivexString.name + "         " + ObrivexString.type + "          " + ObrivexString.valueDefaul + "        " + "                    " + ObrivexString.valueCurrent + canShuList.Count;
            foreach (CanShu e in canShuList)
            {
                sz = sz + "\r" + "___________________________________________________________________________" + "\r";
                sz = sz + "\r" + e.name + "      " + e.type + "         " + e.valueDefaul + "             " + e.valueCurrent;
            }
            return sz;
        }
    }
}
