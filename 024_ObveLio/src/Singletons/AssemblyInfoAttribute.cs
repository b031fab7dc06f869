/*
 * Declares an attribute whose constructor takes one string and discards it, storing nothing.
 */
using System;

namespace Singletons
{
    public class AssemblyInfoAttribute : System.Attribute
    {
        /// <summary>
        /// AssemblyInfo特性构造函数
        /// </summary>
        public AssemblyInfoAttribute(string str)
        {
 
        }
    }
}
