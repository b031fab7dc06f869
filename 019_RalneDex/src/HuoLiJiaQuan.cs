/*
 * Holds a process-wide flag and weight, shared through static fields.
 */
namespace RalneDex
{
    /// <summary>
    /// 活力加权，如无活力加权则为普通加权
    /// </summary>
    public class HuoLiJiaQuan
    {
        /// <summary>
        /// Starts false and stays false until other code assigns it.
        /// </summary>
        public static bool jiaQuanBool = false;
        public static double quanZhong = 0;
    }
}
