namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: When the last message of a favourite instrument came (MyLovePingZhong.hutongMessageTime).
    /// </summary>
    public static class InstanceHolder0306
    {
        public static uint c51c37b3a04727298eaf9f76776d9bac5(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongMessageTime; }

        public static uint Invoke(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongMessageTime; }
    }
}
