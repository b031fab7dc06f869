namespace Holders
{
    /// <summary>
    /// Obfuscator call proxy: When the last message of a favourite instrument came (MyLovePingZhong.hutongMessageTime).
    /// </summary>
    public static class MyLovePingZhongHutongMessageTime
    {
        public static uint GetHutongMessageTime(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongMessageTime; }

        public static uint Invoke(MyLovePingZhongClass.MyLovePingZhong item) { return item.hutongMessageTime; }
    }
}
