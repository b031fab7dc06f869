/*
 * Declares an attribute whose constructor takes one string but keeps no copy of it.
 */
using System;

namespace Support
{
    public class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
