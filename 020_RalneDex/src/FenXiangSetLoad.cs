namespace RalneDex
{
    /// <summary>
    /// The sharing settings as loaded from a program's start arguments: the region (地域) of the
    /// work, "jqb" marking the cloud-provider side, and the title of the tray program (ObleTor).
    /// </summary>
    public class FenXiangSetLoad
    {
        public static string diYu = "";
        public static string titleForTuoPan = "";
    }
}
