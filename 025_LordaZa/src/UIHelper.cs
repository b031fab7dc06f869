using System;
using System.Globalization;

namespace LordaZa
{
    /// <summary>
    /// 参数表格里文字和参数值之间的转换.
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// 按参数类型名(int、double、float、bool、string 等 .NET 类型名)把文字转成参数值; 转不了时为 null.
        /// 类型名不认识时是文字本身.
        /// </summary>
        public static object JqbSetValueByType(string type, string value, string defaultValue)
        {
            Type target = Type.GetType("System." + type, false, true) ?? Type.GetType(type, false, true);
            if (target == null)
            {
                switch ((type ?? "").ToLowerInvariant())
                {
                    case "int": target = typeof(int); break;
                    case "float": target = typeof(float); break;
                    case "bool": target = typeof(bool); break;
                    case "long": target = typeof(long); break;
                    default: target = typeof(string); break;
                }
            }
            try
            {
                return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 类名做文件名用: 去掉首尾空白.
        /// </summary>
        public static string JqbGetStringOfOBjectString(string name)
        {
            return (name ?? "").Trim();
        }
    }
}
