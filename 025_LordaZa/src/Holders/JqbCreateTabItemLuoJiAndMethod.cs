namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: The chart of the quote table's selected row (Window1.JqbCreateTabItemLuoJiAndMethod).
    /// </summary>
    public static class JqbCreateTabItemLuoJiAndMethod
    {
        public static void Run(LordaZa.Window1 window) { window.JqbCreateTabItemLuoJiAndMethod(); }
    }
}
