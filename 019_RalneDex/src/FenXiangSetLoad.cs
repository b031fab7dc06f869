namespace RalneDex
{
    /// <summary>
    /// 分享设置: 启动参数给出的地域(diYu, "jqb"为云提供端)和托盘标题; ObleTor 的托盘也读这个标题
    /// </summary>
    public class FenXiangSetLoad
    {
        public static string diYu = DiYuClass.benJI;
        public static string titleForTuoPan = "RalneDex";
    }
}
