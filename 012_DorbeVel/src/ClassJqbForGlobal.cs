using System;

namespace DorbeVel
{
    public static class ClassJqbForGlobal
    {
        /// <summary>
        /// 没有屏蔽数据库时的标签文字
        /// </summary>
        public const string jqbStringMeiLeYes = "没有屏蔽DB";

        public const string solbeTixDataUpgrade = " 数据更新: ";

        /// <summary>
        /// 程序集生成的时间
        /// </summary>
        public static DateTime solbeTixDataUpgradeTime = System.IO.File.GetLastWriteTime(typeof(ClassJqbForGlobal).Assembly.Location);
    }
}
