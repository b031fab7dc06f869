using System;

namespace ZendeVo
{
    public class AssemblyDeal
    {
        /// <summary>
        /// Creates an instance of a loaded plug-in type through its parameterless constructor.
        /// </summary>
        public static object AssemblyActiveCreateInstance(Type type)
        {
            return Activator.CreateInstance(type);
        }
    }
}
