/*
 * Loads client data through the base class, stores ObrivexVol's result from vol, time and zhouQi
 * in juXingListOut, and returns it without adding curves.
 */
using System.Collections.Generic;
using EldeLio;

namespace BranoTro
{
    public class Vol_成交量 : ObrivexZhiBiaoMoXingBase指标模型基类
    {
        // 指标计算
        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {
            // 从客户端获取数据
            base.ObrivexDataGetFromClient从客户端获取数据(listObjectIn);


            // 指标业务处理逻辑
            juXingListOut = ObrivexHanShu函数.ObrivexVol(vol, time, zhouQi);

            // 把数据传回到客户端
            return base.ObrivexDataTransToClient传递数据到客户端();
        }

    }
}
