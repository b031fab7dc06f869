namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: When a favourite instrument was first called up (MyLovePingZhong.hutongTime).
    /// </summary>
    public static class MyLovePingZhongHutongTime
    {
        public static uint GetHutongTime(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongTime; }

        public static uint Invoke(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongTime; }
    }
}
