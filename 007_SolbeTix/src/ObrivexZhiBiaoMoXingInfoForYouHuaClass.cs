/*
 * Mirrors ObrivexZhiBiaoMoXingInfoClass, but each parameter is a CanShuForYouHua, and it converts
 * in both directions. The constructor that takes a plain info copies every metadata field and
 * builds a new CanShuForYouHua for each parameter under the same key. The explicit cast does the
 * reverse, building a new plain info and a new CanShu per parameter. Only name, type, valueDefaul
 * and valueCurrent cross either way. So a parameter with valueDown "1" and valueUp "9", cast to
 * the plain form and then passed back through the constructor, comes back with valueDown and
 * valueUp null. Both directions create new parameter objects, so later edits on one side never
 * reach the other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace SolbeTix
{
    /// <summary>
    /// Same metadata as ObrivexZhiBiaoMoXingInfoClass, but its parameters carry optimisation
    /// ranges. The string fields start empty rather than null.
    /// </summary>
    [Serializable]
    public class ObrivexZhiBiaoMoXingInfoForYouHuaClass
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
        /// <summary>
        /// Set to the clock time when the object is created; both conversions overwrite it with the
        /// source's value.
        /// </summary>
        public DateTime lastWriteDataTime = DateTime.Now;

        /// <summary>
        /// Created by the field initializer before any constructor body runs, which is why the
        /// copying constructor can call Add on it directly.
        /// </summary>
        public Dictionary<string, CanShuForYouHua> canShuDict = new Dictionary<string, CanShuForYouHua>();

        /// <summary>
        /// Leaves every string empty, the dictionary empty and the time at creation time.
        /// </summary>
        public ObrivexZhiBiaoMoXingInfoForYouHuaClass()
        {
        }

        /// <summary>
        /// Takes the details of a plain info object; each parameter keeps its name, type and values.
        /// </summary>
        public ObrivexZhiBiaoMoXingInfoForYouHuaClass(ObrivexZhiBiaoMoXingInfoClass info)
        {
            // A null info throws NullReferenceException here, before any field is set.
            size = info.size;
            dllPath = info.dllPath;
            nameSpace = info.nameSpace;
            className = info.className;
            methodName = info.methodName;
            version = info.version;
            company = info.company;
            product = info.product;
            title = info.title;
            copyright = info.copyright;
            description = info.description;
            lastWriteDataTime = info.lastWriteDataTime;
            foreach (KeyValuePair<string, CanShu> canShu in info.canShuDict)
            {
                // Keys come from a dictionary, so they are unique and Add cannot fail on
                // duplicates; checkedBool, valueDown, valueUp, valueBuChang and count are left
                // null.
                canShuDict.Add(canShu.Key, new CanShuForYouHua { name = canShu.Value.name, type = canShu.Value.type, valueDefaul = canShu.Value.valueDefaul, valueCurrent = canShu.Value.valueCurrent });
            }
        }

        /// <summary>
        /// The plain info of the model: the same details, each parameter with its name, type and values.
        /// </summary>
        public static explicit operator ObrivexZhiBiaoMoXingInfoClass(ObrivexZhiBiaoMoXingInfoForYouHuaClass youHua)
        {
            // The initializer sets all twelve metadata fields, so the info's own defaults,
            // including its DateTime.Now, are all replaced.
            var info = new ObrivexZhiBiaoMoXingInfoClass
            {
                size = youHua.size, dllPath = youHua.dllPath, nameSpace = youHua.nameSpace, className = youHua.className,
                methodName = youHua.methodName, version = youHua.version, company = youHua.company, product = youHua.product,
                title = youHua.title, copyright = youHua.copyright, description = youHua.description, lastWriteDataTime = youHua.lastWriteDataTime,
            };
            foreach (KeyValuePair<string, CanShuForYouHua> canShu in youHua.canShuDict)
            {
                // Drops checkedBool, valueDown, valueUp, valueBuChang and count, since CanShu has
                // no fields for them; a null entry in the dictionary throws NullReferenceException
                // here.
                info.canShuDict.Add(canShu.Key, new CanShu { name = canShu.Value.name, type = canShu.Value.type, valueDefaul = canShu.Value.valueDefaul, valueCurrent = canShu.Value.valueCurrent });
            }
            return info;
        }
    }
}
