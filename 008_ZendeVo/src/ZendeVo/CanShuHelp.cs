/*
 * Converts parameter records between CanShu, CanShuForYouHua and grid rows of
 * ZhiBiaoMoXingShuXingDataGridClassForTest, and converts whole model-info objects that hold a
 * keyed set of parameters plus twelve metadata fields. Every method is static, keeps no state and
 * builds a new target object by assigning fields one at a time, so calls can come in any order.
 * The info-level converters reuse the parameter-level ones for each dictionary entry, then assign
 * the metadata fields. Because each step is a plain field assignment, the field values themselves
 * are handed over as they are, not duplicated.
 */
using System.Collections.Generic;

using SolbeTix;
using LorvaRia;
using ObservableClass;
using ZendeVo;

namespace ZendeVo
{
    public class CanShuHelp
    {
        /// <summary>
        /// Builds a separate CanShu with the same name, type, current and default values, so a
        /// later field assignment on either object does not reach the other.
        /// ObrivexGetZhiBiaoMoXingInfoNotRef calls this for every dictionary entry. A null canShu
        /// throws NullReferenceException at the first read.
        /// </summary>
        public static CanShu CanShuCreateNewNotRef(CanShu canShu)
        {
            CanShu canShuRe = new CanShu();

            canShuRe.name = canShu.name;
            canShuRe.type = canShu.type;

            canShuRe.valueCurrent = canShu.valueCurrent;
            canShuRe.valueDefaul = canShu.valueDefaul;

            return canShuRe;
        }

        /// <summary>
        /// Keeps input order, so for a list [x, y] the result is [converted x, converted y]. An
        /// empty list gives a new empty list, and a null list throws when the foreach starts.
        /// </summary>
        public static List<CanShu> ObrivexCanShuListGetFromYouHua(List<CanShuForYouHua> canShuYouHuaList)
        {
            List<CanShu> canShuListIn = new List<CanShu>();

            foreach (var canShuEnumVar in canShuYouHuaList)
            {
                canShuListIn.Add(ObrivexCanShuGetFromYouHua(canShuEnumVar));
            }

            return canShuListIn;

        }

        /// <summary>
        /// This is the single-item step used by both the list version and
        /// ObrivexCanshuInfoGetFromYouHua, so a change here affects both.
        /// </summary>
        public static CanShu ObrivexCanShuGetFromYouHua(CanShuForYouHua canShuForYouHua)
        {
            CanShu canShu = new CanShu();

            canShu.name = canShuForYouHua.name;
            canShu.type = canShuForYouHua.type;
            canShu.valueDefaul = canShuForYouHua.valueDefaul;
            canShu.valueCurrent = canShuForYouHua.valueCurrent;

            return canShu;
        }

        /// <summary>
        /// Reverse of ObrivexCanShuGetFromYouHua. A round trip keeps name, type, valueDefaul and
        /// valueCurrent and nothing else.
        /// </summary>
        public static CanShuForYouHua ObrivexCanShuYouHuaGetFromCanShu(CanShu canShu)
        {
            CanShuForYouHua canShuForYouHua = new CanShuForYouHua();

            canShuForYouHua.name = canShu.name;
            canShuForYouHua.type = canShu.type;
            canShuForYouHua.valueDefaul = canShu.valueDefaul;
            canShuForYouHua.valueCurrent = canShu.valueCurrent;

            return canShuForYouHua;
        }

        /// <summary>
        /// Keys are kept as they are, and each value is converted to a new CanShu. The target
        /// canShuDict is not created here, so this relies on the ObrivexZhiBiaoMoXingInfoClass
        /// constructor to create it.
        /// </summary>
        public static ObrivexZhiBiaoMoXingInfoClass ObrivexCanshuInfoGetFromYouHua(ObrivexZhiBiaoMoXingInfoForYouHuaClass obrivexZhiBiaoMoXingInfoForYouHua)
        {
            ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfoIn = new ObrivexZhiBiaoMoXingInfoClass();

            foreach (var keyValuePairEnumVar in obrivexZhiBiaoMoXingInfoForYouHua.canShuDict)
            {
                // Each entry keeps its key and gets a new CanShu, so the result shares no CanShu
                // objects with the input. The key is not checked against the CanShu name, so a
                // mismatch passes through unchanged.
                obrivexZhiBiaoMoXingInfoIn.canShuDict.Add(keyValuePairEnumVar.Key, ObrivexCanShuGetFromYouHua(keyValuePairEnumVar.Value));
            }

            // The same twelve metadata fields, className through version, are assigned by all four
            // info converters in this class. A field added to the info types has to be added to
            // each of them, or it is lost in that direction.
            obrivexZhiBiaoMoXingInfoIn.className = obrivexZhiBiaoMoXingInfoForYouHua.className;

            obrivexZhiBiaoMoXingInfoIn.company = obrivexZhiBiaoMoXingInfoForYouHua.company;

            obrivexZhiBiaoMoXingInfoIn.copyright = obrivexZhiBiaoMoXingInfoForYouHua.copyright;

            obrivexZhiBiaoMoXingInfoIn.description = obrivexZhiBiaoMoXingInfoForYouHua.description;

            obrivexZhiBiaoMoXingInfoIn.dllPath = obrivexZhiBiaoMoXingInfoForYouHua.dllPath;

            obrivexZhiBiaoMoXingInfoIn.lastWriteDataTime = obrivexZhiBiaoMoXingInfoForYouHua.lastWriteDataTime;

            obrivexZhiBiaoMoXingInfoIn.methodName = obrivexZhiBiaoMoXingInfoForYouHua.methodName;

            obrivexZhiBiaoMoXingInfoIn.nameSpace = obrivexZhiBiaoMoXingInfoForYouHua.nameSpace;

            obrivexZhiBiaoMoXingInfoIn.product = obrivexZhiBiaoMoXingInfoForYouHua.product;

            obrivexZhiBiaoMoXingInfoIn.size = obrivexZhiBiaoMoXingInfoForYouHua.size;

            obrivexZhiBiaoMoXingInfoIn.title = obrivexZhiBiaoMoXingInfoForYouHua.title;

            obrivexZhiBiaoMoXingInfoIn.version = obrivexZhiBiaoMoXingInfoForYouHua.version;

            return obrivexZhiBiaoMoXingInfoIn;
        }

        /// <summary>
        /// The result is independent at the parameter level, because every CanShu goes through
        /// CanShuCreateNewNotRef. Keys and metadata values are assigned as they are. Like
        /// ObrivexCanshuInfoGetFromYouHua, it fills the canShuDict that the constructor provides.
        /// </summary>
        public static ObrivexZhiBiaoMoXingInfoClass ObrivexGetZhiBiaoMoXingInfoNotRef(ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfoIn)
        {
            ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfoRe = new ObrivexZhiBiaoMoXingInfoClass();

            foreach (var keyValuePairEnumVar in obrivexZhiBiaoMoXingInfoIn.canShuDict)
            {
                obrivexZhiBiaoMoXingInfoRe.canShuDict.Add(keyValuePairEnumVar.Key, CanShuCreateNewNotRef(keyValuePairEnumVar.Value));
            }

            obrivexZhiBiaoMoXingInfoRe.className = obrivexZhiBiaoMoXingInfoIn.className;

            obrivexZhiBiaoMoXingInfoRe.company = obrivexZhiBiaoMoXingInfoIn.company;

            obrivexZhiBiaoMoXingInfoRe.copyright = obrivexZhiBiaoMoXingInfoIn.copyright;

            obrivexZhiBiaoMoXingInfoRe.description = obrivexZhiBiaoMoXingInfoIn.description;

            obrivexZhiBiaoMoXingInfoRe.dllPath = obrivexZhiBiaoMoXingInfoIn.dllPath;

            obrivexZhiBiaoMoXingInfoRe.lastWriteDataTime = obrivexZhiBiaoMoXingInfoIn.lastWriteDataTime;

            obrivexZhiBiaoMoXingInfoRe.methodName = obrivexZhiBiaoMoXingInfoIn.methodName;

            obrivexZhiBiaoMoXingInfoRe.nameSpace = obrivexZhiBiaoMoXingInfoIn.nameSpace;

            obrivexZhiBiaoMoXingInfoRe.product = obrivexZhiBiaoMoXingInfoIn.product;

            obrivexZhiBiaoMoXingInfoRe.size = obrivexZhiBiaoMoXingInfoIn.size;

            obrivexZhiBiaoMoXingInfoRe.title = obrivexZhiBiaoMoXingInfoIn.title;

            obrivexZhiBiaoMoXingInfoRe.version = obrivexZhiBiaoMoXingInfoIn.version;

            return obrivexZhiBiaoMoXingInfoRe;
        }

        /// <summary>
        /// Metadata comes from the YouHua object, while the parameters come only from canShuList;
        /// the YouHua object's own canShuDict is not read. Keys are each CanShu's name, so a list
        /// holding parameters named a and b gives entries a and b.
        /// </summary>
        public static ObrivexZhiBiaoMoXingInfoClass ObrivexCanshuInfoGetFromYouHuaAndCanShuList(ObrivexZhiBiaoMoXingInfoForYouHuaClass obrivexZhiBiaoMoXingInfoForYouHua, List<CanShu> canShuList)
        {
            ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfoIn = new ObrivexZhiBiaoMoXingInfoClass();

            foreach (var canShuEnumVar in canShuList)
            {
                // The list's own CanShu objects are stored, not new ones, so editing a dictionary
                // entry also changes the matching element of canShuList.
                obrivexZhiBiaoMoXingInfoIn.canShuDict.Add(canShuEnumVar.name, canShuEnumVar);
            }

            obrivexZhiBiaoMoXingInfoIn.className = obrivexZhiBiaoMoXingInfoForYouHua.className;

            obrivexZhiBiaoMoXingInfoIn.company = obrivexZhiBiaoMoXingInfoForYouHua.company;

            obrivexZhiBiaoMoXingInfoIn.copyright = obrivexZhiBiaoMoXingInfoForYouHua.copyright;

            obrivexZhiBiaoMoXingInfoIn.description = obrivexZhiBiaoMoXingInfoForYouHua.description;

            obrivexZhiBiaoMoXingInfoIn.dllPath = obrivexZhiBiaoMoXingInfoForYouHua.dllPath;

            obrivexZhiBiaoMoXingInfoIn.lastWriteDataTime = obrivexZhiBiaoMoXingInfoForYouHua.lastWriteDataTime;

            obrivexZhiBiaoMoXingInfoIn.methodName = obrivexZhiBiaoMoXingInfoForYouHua.methodName;

            obrivexZhiBiaoMoXingInfoIn.nameSpace = obrivexZhiBiaoMoXingInfoForYouHua.nameSpace;

            obrivexZhiBiaoMoXingInfoIn.product = obrivexZhiBiaoMoXingInfoForYouHua.product;

            obrivexZhiBiaoMoXingInfoIn.size = obrivexZhiBiaoMoXingInfoForYouHua.size;

            obrivexZhiBiaoMoXingInfoIn.title = obrivexZhiBiaoMoXingInfoForYouHua.title;

            obrivexZhiBiaoMoXingInfoIn.version = obrivexZhiBiaoMoXingInfoForYouHua.version;

            return obrivexZhiBiaoMoXingInfoIn;
        }

        /// <summary>
        /// This is the inverse of ObrivexCanshuInfoGetFromYouHua: keys are kept, and each CanShu
        /// goes through ObrivexCanShuYouHuaGetFromCanShu.
        /// </summary>
        public static ObrivexZhiBiaoMoXingInfoForYouHuaClass ObrivexZhiBiaoMoXingInfoToYouHua(ObrivexZhiBiaoMoXingInfoClass obrivexZhiBiaoMoXingInfo)
        {
            ObrivexZhiBiaoMoXingInfoForYouHuaClass obrivexZhiBiaoMoXingInfoForYouHua = new ObrivexZhiBiaoMoXingInfoForYouHuaClass();

            // Unlike the opposite direction, the target dictionary is created here and replaces
            // whatever the constructor set. The loop therefore fills a dictionary that belongs to
            // this result alone.
            obrivexZhiBiaoMoXingInfoForYouHua.canShuDict = new Dictionary<string, CanShuForYouHua>();

            foreach (var keyValuePairEnumVar in obrivexZhiBiaoMoXingInfo.canShuDict)
            {
                obrivexZhiBiaoMoXingInfoForYouHua.canShuDict.Add(keyValuePairEnumVar.Key, ObrivexCanShuYouHuaGetFromCanShu(keyValuePairEnumVar.Value));
            }

            obrivexZhiBiaoMoXingInfoForYouHua.className = obrivexZhiBiaoMoXingInfo.className;

            obrivexZhiBiaoMoXingInfoForYouHua.company = obrivexZhiBiaoMoXingInfo.company;

            obrivexZhiBiaoMoXingInfoForYouHua.copyright = obrivexZhiBiaoMoXingInfo.copyright;

            obrivexZhiBiaoMoXingInfoForYouHua.description = obrivexZhiBiaoMoXingInfo.description;

            obrivexZhiBiaoMoXingInfoForYouHua.dllPath = obrivexZhiBiaoMoXingInfo.dllPath;

            obrivexZhiBiaoMoXingInfoForYouHua.lastWriteDataTime = obrivexZhiBiaoMoXingInfo.lastWriteDataTime;

            obrivexZhiBiaoMoXingInfoForYouHua.methodName = obrivexZhiBiaoMoXingInfo.methodName;

            obrivexZhiBiaoMoXingInfoForYouHua.nameSpace = obrivexZhiBiaoMoXingInfo.nameSpace;

            obrivexZhiBiaoMoXingInfoForYouHua.product = obrivexZhiBiaoMoXingInfo.product;

            obrivexZhiBiaoMoXingInfoForYouHua.size = obrivexZhiBiaoMoXingInfo.size;

            obrivexZhiBiaoMoXingInfoForYouHua.title = obrivexZhiBiaoMoXingInfo.title;

            obrivexZhiBiaoMoXingInfoForYouHua.version = obrivexZhiBiaoMoXingInfo.version;

            return obrivexZhiBiaoMoXingInfoForYouHua;
        }

        /// <summary>
        /// Takes only the name, type, default and current columns. Min, max, step and the optimise
        /// flag are dropped.
        /// </summary>
        public static CanShu CanShuGetFromDataGrid(ZhiBiaoMoXingShuXingDataGridClassForTest zhiBiaoMoXingShuXingDataGrid)
        {
            // A null row throws NullReferenceException at the first property read.
            CanShu canshu = new CanShu();

            canshu.name = zhiBiaoMoXingShuXingDataGrid.Name;
            canshu.type = zhiBiaoMoXingShuXingDataGrid.CanShuLeiXing;
            canshu.valueDefaul = zhiBiaoMoXingShuXingDataGrid.ValueDefaul;

            canshu.valueCurrent = zhiBiaoMoXingShuXingDataGrid.ValueCurrent;

            return canshu;
        }

        /// <summary>
        /// Copies all eight grid columns into a new row, so the result can be edited without
        /// touching the source row.
        /// </summary>
        public static ZhiBiaoMoXingShuXingDataGridClassForTest
CreateNewZhiBiaoMoXingShuXingDataGridNotRef(ZhiBiaoMoXingShuXingDataGridClassForTest
zhiBiaoMoXingShuXingDataGridClass)
        {
            ZhiBiaoMoXingShuXingDataGridClassForTest
            zhiBiaoMoXingShuXingDataGridClassOut
            = new ZhiBiaoMoXingShuXingDataGridClassForTest
            ();

            zhiBiaoMoXingShuXingDataGridClassOut.CanShuLeiXing = zhiBiaoMoXingShuXingDataGridClass.CanShuLeiXing;

            zhiBiaoMoXingShuXingDataGridClassOut.CheckedBool = zhiBiaoMoXingShuXingDataGridClass.CheckedBool;


            zhiBiaoMoXingShuXingDataGridClassOut.Name = zhiBiaoMoXingShuXingDataGridClass.Name;


            zhiBiaoMoXingShuXingDataGridClassOut.ValueBuChang = zhiBiaoMoXingShuXingDataGridClass.ValueBuChang;


            zhiBiaoMoXingShuXingDataGridClassOut.ValueCurrent = zhiBiaoMoXingShuXingDataGridClass.ValueCurrent;


            zhiBiaoMoXingShuXingDataGridClassOut.ValueDefaul = zhiBiaoMoXingShuXingDataGridClass.ValueDefaul;


            zhiBiaoMoXingShuXingDataGridClassOut.ValueUp = zhiBiaoMoXingShuXingDataGridClass.ValueUp;


            zhiBiaoMoXingShuXingDataGridClassOut.ValueDown = zhiBiaoMoXingShuXingDataGridClass.ValueDown;

            return zhiBiaoMoXingShuXingDataGridClassOut;
        }

    }
}
