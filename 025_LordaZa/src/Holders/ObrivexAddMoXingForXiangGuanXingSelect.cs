namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: Stores the ticked input options and the related labels of a re-registered model (Window1.ObrivexAddMoXingForXiangGuanXingSelect).
    /// </summary>
    public static class ObrivexAddMoXingForXiangGuanXingSelect
    {
        public static void Run(string moXingName) { LordaZa.Window1.ObrivexAddMoXingForXiangGuanXingSelect(moXingName); }
    }
}
