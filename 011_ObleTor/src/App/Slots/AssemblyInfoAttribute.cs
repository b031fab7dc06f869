using System;

namespace App.Slots
{
    public class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
