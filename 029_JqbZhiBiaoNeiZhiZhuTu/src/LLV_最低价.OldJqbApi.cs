using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 最低价线 （内置的指定了周期20天）
    //
    //The LLV function returns the lowest Lows for M bars.

    public class LLV_最低价 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //固定参数
        //指标特有的部分
        //周期时间, n个周期     
        static int nSecond = 20;    //秒

        //本模型所需要的数据
        //LOW、OPEN、CLOSE 价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {            
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            //要返回的数据，列表形式返回。注意：添加次序是返回次序。
            //注意定义的临时变量
            JqbQuXianAdd添加曲线(JqbHanShu函数.LLV(LOW, (uint)nSecond));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
            //-----------------------------------------------------------
        }
        
    }
}
