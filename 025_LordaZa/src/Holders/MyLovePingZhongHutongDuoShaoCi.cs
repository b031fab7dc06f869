namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: How many times a favourite instrument was called up (MyLovePingZhong.hutongDuoShaoCi).
    /// </summary>
    public static class MyLovePingZhongHutongDuoShaoCi
    {
        public static uint GetHutongDuoShaoCi(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongDuoShaoCi; }

        public static uint Invoke(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongDuoShaoCi; }
    }
}
