/*
 * Records a model's details as strings, with a size, a last-write time and its parameters keyed by
 * string. The class is only [Serializable], with no data contract. The string fields start empty
 * rather than null, and lastWriteDataTime takes the clock time at construction. ObrivexClone first
 * copies every field, then swaps in a fresh dictionary so the copy's parameters are separate
 * objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace SolbeTix
{
    [Serializable]
    public class ObrivexZhiBiaoMoXingInfoClass
    {

        public long size;
        public string dllPath = "";
        public string nameSpace = "";
        public string className = "";
        public string methodName = "";
        public string version = "";
        public string company = "";
        public string product = "";
        public string title = "";
        public string copyright = "";
        public string description = "";
        public DateTime lastWriteDataTime = DateTime.Now;

        public Dictionary<string, CanShu> canShuDict = new Dictionary<string, CanShu>();

        /// <summary>
        /// A copy whose parameters are copies too, so changing one never changes the other.
        /// </summary>
        public ObrivexZhiBiaoMoXingInfoClass ObrivexClone()
        {
            ObrivexZhiBiaoMoXingInfoClass clone = (ObrivexZhiBiaoMoXingInfoClass)MemberwiseClone();
            // Without this line the clone would share the original's dictionary, and adding or
            // removing a parameter on one would show in both.
            clone.canShuDict = new Dictionary<string, CanShu>();
            foreach (KeyValuePair<string, CanShu> canShu in canShuDict)
            {
                // Keeps each key and clones each value; a null value in the source dictionary
                // makes this call throw NullReferenceException.
                clone.canShuDict.Add(canShu.Key, canShu.Value.Clone());
            }
            return clone;
        }
    }
}
