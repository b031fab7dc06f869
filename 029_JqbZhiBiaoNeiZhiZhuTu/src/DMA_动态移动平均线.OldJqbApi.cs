using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    //动态平均线 DMA   返回第1个动态移动平均数，时间单位是一个周期。
    //DMA()动态平均和EMA()完全不一样，EMA(X, M)只能计须出一条终点的平均数，
    //DMA()计算出的实际上是一条平均数曲线。
    //DMA(X, M)则代表X数据，权重是M,在动态平均数这里所代表的实际意义则是动态参数（也就是函数内的两个参数，X只是用来替换VALUE），
    // M就是对应的动态参数，%说明是权重所占的系数。
    //例如：对于"DMA(VOL,VOL/CAPITAL)"，代表最近的成交量权重为当日换手率%。
    //例如：对于"DMA(VOL,0.1)"代表最近成交量权重占10%

    public class DMA_动态移动平均线 : JqbZhiBiaoMoXingBase指标模型基类
    {//指标参数
     //动态移动平均线权重       
        static float jqbQuanZhongCurrent = 0.8f;//权重                

        //本模型所需要的数据
        //价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {            
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            JqbQuXianAdd添加曲线(JqbHanShu函数.DMA(CLOSE, jqbQuanZhongCurrent));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
        }
    }
}
