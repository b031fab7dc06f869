namespace ZendeVo
{
    /// <summary>
    /// File-name pieces the plug-in loader joins to a folder path: the library suffix, and this
    /// library's own name with the separator in front (the proxy type is created from it).
    /// </summary>
    public class ConstStringValueClass
    {
        public const string dllString = ".dll";
        public static readonly string JqbRelatedAppStartPathClassName = System.IO.Path.DirectorySeparatorChar + "ZendeVo";
    }
}
