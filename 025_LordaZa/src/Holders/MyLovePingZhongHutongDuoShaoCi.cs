namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: How many times a favourite instrument was called up (MyLovePingZhong.hutongDuoShaoCi).
    /// </summary>
    public static class SharedHolder0332
    {
        public static uint c51c37b3a04727298eaf9f76776d9bac5(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongDuoShaoCi; }

        public static uint Invoke(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongDuoShaoCi; }
    }
}
