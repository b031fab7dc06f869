using System.Collections.Generic;

namespace DorbeVel
{
    public static class BasicMethodForQihuo
    {
        /// <summary>
        /// 导入过的商品和它的周期: 键为商品标识, 值为周期
        /// </summary>
        public static Dictionary<int, int> obrivexTrackZhouqiDict = new Dictionary<int, int>();
    }
}
