namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: When a favourite instrument was first called up (MyLovePingZhong.hutongTime).
    /// </summary>
    public static class InstanceHolder1027
    {
        public static uint c51c37b3a04727298eaf9f76776d9bac5(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongTime; }

        public static uint Invoke(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongTime; }
    }
}
