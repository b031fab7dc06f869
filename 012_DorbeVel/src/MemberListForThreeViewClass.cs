using System.Collections.Generic;

namespace DorbeVel
{
    public static class MemberListForThreeViewClass
    {
        /// <summary>
        /// 锁住列表后清空
        /// </summary>
        public static void ListClear<T>(List<T> list)
        {
            lock (list)
            {
                list.Clear();
            }
        }
    }
}
