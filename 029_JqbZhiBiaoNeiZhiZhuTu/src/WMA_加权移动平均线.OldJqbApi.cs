using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 加权移动平均线 （内置的指定了周期20天）
    //
    //加权移动平均线 用法
    //取N日数据，将第N日的数据 乘以N计算，第N-1日的数据 乘以N-1计算，第N-2日的数据 乘以N-2计算，直到第1日。 
    //然后将所有得之前的计算结果相加。最后除以N的和。 
    //这就是N日的加权平均数，也称为WMA1(N为参数)。


    public class WMA_加权移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //指标特有的部分
        //周期时间, n个周期     
        static uint nSecond = 20;    //秒

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {          
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            //要返回的数据，列表形式返回。注意：添加次序是返回次序。
            JqbQuXianAdd添加曲线(JqbHanShu函数.WMAList(CLOSE, (uint)nSecond));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
            //-----------------------------------------------------------
        }
        
    }
}
