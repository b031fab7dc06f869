namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The list-view row shown for a row of cell values.
    /// </summary>
    public static class InstanceHolder1375
    {
        public static object c1ab25d2111fab45102c54cee2e5cc5fd(object[] cells) { return cells; }

        public static object Call(object[] cells) { return cells; }
    }
}
