/*
 * Turns version strings into single float values, or reads raw version text from files.
 * GetVerForCurrent passes the running application's product version to GetVerFloat, which splits
 * on dots and sums weighted segments parsed by ConvertStringToInt32. GetVerByName separately
 * returns a file's version string as is.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;

namespace ZenraRel
{
    public class ObrivexGetVer
    {
        /// <summary>
        /// 方法GetVerForCurrent（）作用：获取当前程序集的版本号
        /// </summary>
        /// <returns>float</returns>
        public static float GetVerForCurrent()
        {
            return GetVerFloat(Application.ProductVersion);
        }
        /// <summary>
        ///  方法GetVerByName（）作用：获取目标程序集的版本号
        /// </summary>
        /// <param name="fileName">参数fileName：string类型，
        /// 代表文件名称</param>
        /// <returns>String</returns>
        public static string GetVerByName(string fileName)
        {
            // Reads the version resource of the file at fileName; the string is returned unparsed
            // rather than converted to float.
            FileVersionInfo v = FileVersionInfo.GetVersionInfo(fileName);
            return v.FileVersion;
        }
        ///<summary>
        ///方法GetVerFloat（）作用：将版本号转换为成float类型
        ///</summary>
        ///<param name="verString">参数verString:string类型，
        ///代表需要转换的版本文本</param>
        ///<returns>float版本</returns>
        public static float GetVerFloat(string verString)
        {
            // Null, empty or whitespace input skips the loop, so the result stays 0.
            float reVer = 0;

            if (!string.IsNullOrWhiteSpace(verString))
            {
                string[] array = verString.Split('.');
                for (int n = 0; n < array.Length; n++)
                {
                    float bs = 1;
                    if (n > 0)
                    {
                        // Builds bs = 10^n by repeated multiplication, so segment n is weighted
                        // 1/10^n; for "1.2.3" this gives 1 + 0.2 + 0.03 = 1.23.
                        for (int i = 1; i < n + 1; i++)
                        {
                            bs *= 10;
                        }
                    }
                    bs = 1 / bs;
                    reVer += ConvertStringToInt32(array[n]) * bs;
                }
            }
            return reVer;
        }
        #region 方法ConvertStringToInt32（）作用：将字符串转换为整体数字
        private static int ConvertStringToInt32(string strings)
        {
            int res = 0;
            // A segment that fails to parse, such as "3a" or an empty one, adds 0 instead of
            // throwing.
            bool isRight = Int32.TryParse(strings, out res);
            if (isRight == false)
            {
                return 0;
            }
            else
            {
                return res;
            }
        }
        #endregion

    }
}
