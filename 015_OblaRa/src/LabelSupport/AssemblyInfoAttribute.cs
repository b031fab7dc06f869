/*
 * Declares an attribute taking one string argument, which it never stores.
 */
using System;

namespace LabelSupport
{
    public class AssemblyInfoAttribute:Attribute
    {
        public AssemblyInfoAttribute( string str)
        {
        }
    }
}
