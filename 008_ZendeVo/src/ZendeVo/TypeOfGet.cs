/*
 * Maps a CLR type name such as "Int32" to its C# Type, returned as object, with string as the
 * fallback.
 */
using SolbeTix;
using System;

namespace ZendeVo
{
    /// <summary>
    /// jqb练表_类型获取
    /// </summary>
    public class TypeOfGet
    {

        public TypeOfGet()
        {
        }

        /// <summary>
        /// jqb根据类型名称获得C#的type类型，未知类型按string处理
        /// </summary>
        /// <param name="type"></param>
        public static object JqbtypeofGet(string type)
        {

            // Matching is case-sensitive, so "int32" or a null name falls to the default and
            // returns typeof(string).
            switch (type)
            {
                case "Byte":
                    return typeof(byte);
                case "Char":
                    return typeof(char);
                case "Boolean":
                    return typeof(bool);
                case "SByte":
                    return typeof(sbyte);
                case "Int16":
                    return typeof(short);
                case "UInt16":
                    return typeof(ushort);
                case "Int32":
                    return typeof(int);
                case "UInt32":
                    return typeof(uint);
                case "Single":
                    return typeof(float);
                case "Double":
                    return typeof(double);
                case "Decimal":
                    return typeof(decimal);
                case "Int64":
                    return typeof(long);
                case "UInt64":
                    return typeof(ulong);
                case "String":
                    return typeof(string);
                default:
                    return typeof(string);


            }





        }
    }
}
