namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Boxes a value.
    /// </summary>
    public static class StaticHolder106
    {
        public static object BoxValue(object value) { return value; }
    }
}
