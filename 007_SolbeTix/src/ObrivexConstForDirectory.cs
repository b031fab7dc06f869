/*
 * Names the application's working folders as relative folder-name strings and gathers them into
 * directoryList for code that needs every folder in one loop rather than each constant by name.
 * Several names are Chinese text and one contains spaces and a dot, so code joining them to a base
 * path has to handle non-ASCII characters and spaces.
 */
using System.Collections.Generic;

namespace SolbeTix
{
    /// <summary>
    /// Has only static and const members, so callers reach everything through the type name without
    /// creating an instance.
    /// </summary>
    public  class ObrivexConstForDirectory
    {
        /// <summary>
        /// These are const, so their values are copied into each referencing assembly at compile
        /// time; after renaming a folder here, those assemblies must be rebuilt or they keep the
        /// old name.
        /// </summary>
        public const string directoryForTmpFile = "Tmp客户临时文件";
        public const string directoryForTmpYouHuaFile = "Tmp优化临时文件";
        public const string directoryForHangQingFile = "行情数据";
        public const string directoryForZhiBiaoDiy = "指标自定义";
        public const string directoryForZhiBiaoNeiZhiZhuTu = "指标内置主图";
        public const string directoryForZhiBiaoNeiZhiFuTu = "指标内置附图";
        public const string directoryForMoXingDiy = "模型自定义";
        public const string directoryForMoXingNeiZhi = "模型内置";
        public const string directoryForDllGaoJiPeiZhi = "指标模型高级模式DLL";
        public const string directoryForPeiZhiFile = "配置文件";
        public const string directoryForObrivexLib = "ObrivexLib";
        public const string directoryForotherLib = "otherLib";
        public const string directoryForAvalonDock = "AvalonDock";
        public const string directoryForCtpLib = "CtpLib";
        public const string directoryForChart = "Chart";
        /// <summary>
        /// Unlike the other names, this one contains spaces and a dot, so any command line or path
        /// string built from it needs quoting or path-aware joining.
        /// </summary>
        public const string directoryFormatlabnetv20 = "matlab net v2.0";
        public const string directoryForSqLite = "SqLite";
        public const string directoryForTwsLib = "TwsLib";
        public const string directoryForico = "ico";
        public const string directoryForObrivexLibForUpdate = "ObrivexLibForUpdate";
        public const string directoryForObrivexZhiBiaoMoXingGongCheng = "Jqb指标模型工程";
        public const string directoryFormssql = "mssql";
        public const string directoryForsound = "sound";
        public const string directoryForUpdate = "Update";
        public const string directoryForCanShuSetFile = "参数设置文件夹";
        public const string directoryForCanShuYouHuaFanWei = "参数优化范围";
        public const string directoryForBeiFenBeforeUpdate = "升级前备份的文件";
        public const string directoryForDataCenterImportExport = "数据中心导入导出";
        public const string directoryForAccount = "账户";
        public const string directoryForTestReport = "测试报告";

        /// <summary>
        /// Built during type initialization from the constants above, in their declaration order,
        /// and every directory constant appears in it. It is a public, non-readonly static List, so
        /// additions or removals made by any caller change it for the whole process, and the field
        /// itself can be reassigned.
        /// </summary>
        public static List<string> directoryList = new List<string>() { 
                ObrivexConstForDirectory.directoryForTmpFile,
                ObrivexConstForDirectory.directoryForTmpYouHuaFile,
                ObrivexConstForDirectory.directoryForHangQingFile,
                ObrivexConstForDirectory.directoryForZhiBiaoDiy,
                ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiZhuTu,
                ObrivexConstForDirectory.directoryForZhiBiaoNeiZhiFuTu,
                ObrivexConstForDirectory.directoryForMoXingDiy,
                ObrivexConstForDirectory.directoryForMoXingNeiZhi,
                ObrivexConstForDirectory.directoryForMoXingNeiZhi,
                ObrivexConstForDirectory.directoryForDllGaoJiPeiZhi,
                ObrivexConstForDirectory.directoryForPeiZhiFile,
                ObrivexConstForDirectory.directoryForObrivexLib,
                ObrivexConstForDirectory.directoryForotherLib,
                ObrivexConstForDirectory.directoryForAvalonDock,
                ObrivexConstForDirectory.directoryForCtpLib,
                ObrivexConstForDirectory.directoryForChart,
                ObrivexConstForDirectory.directoryFormatlabnetv20,
                ObrivexConstForDirectory.directoryForSqLite,
                ObrivexConstForDirectory.directoryForTwsLib, 
                ObrivexConstForDirectory.directoryForico,
                ObrivexConstForDirectory.directoryForObrivexLibForUpdate, 
                ObrivexConstForDirectory.directoryForObrivexZhiBiaoMoXingGongCheng,
                ObrivexConstForDirectory.directoryFormssql,
                ObrivexConstForDirectory.directoryForsound,
                ObrivexConstForDirectory.directoryForUpdate,
                ObrivexConstForDirectory.directoryForCanShuSetFile,
                ObrivexConstForDirectory.directoryForCanShuYouHuaFanWei,
                ObrivexConstForDirectory.directoryForBeiFenBeforeUpdate,
                ObrivexConstForDirectory.directoryForDataCenterImportExport,
                ObrivexConstForDirectory.directoryForAccount,
                ObrivexConstForDirectory.directoryForTestReport};
    }
}
