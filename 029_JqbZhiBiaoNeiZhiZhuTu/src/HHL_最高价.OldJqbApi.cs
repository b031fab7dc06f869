using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 最高价线 （内置的指定了周期20天）
    //
    //The HHV function returns the highest high for M bars.

    public class HHL_最高价 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //数据参数
        //周期时间, n个周期     
        static int nSecond = 20;    //秒

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {            
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            JqbQuXianAdd添加曲线(JqbHanShu函数.HHV(HIGH, (uint)nSecond));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
            //-----------------------------------------------------------
        }
        
    }
}
