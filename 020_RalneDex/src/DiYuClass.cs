/*
 * Three fixed labels for where a machine sits: local, intranet, free cloud.
 */
namespace RalneDex
{
    public class DiYuClass
    {
        public const string benJI = "本机";
        public const string neiWang = "内网";
        public const string obrivexCloundFree = "免费云";
    }
}
