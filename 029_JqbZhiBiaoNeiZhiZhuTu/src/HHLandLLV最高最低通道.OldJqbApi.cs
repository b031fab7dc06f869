/*
 * Builds a price channel from the last 20 bars. It first loads the client data into the base
 * class's series, then adds two curves: the highest HIGH over 20 bars, followed by the lowest LOW
 * over 20 bars. Finally it returns whatever the base class packages for the client.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 最高最低通道 （内置的指定了周期20天）
    //
    // 指标的主要功能在提供参考线，让使用者确定交易价位的最高最低通道。
    // 上限线（UP） 取N日内（N为参数）的MAX(HIGH)，即N日中的最高价。
    // 下限线（LOW）取N日内（N为参数）的MIN(Low)，即N日中的最低价。
    //

    public class HHLandLLV最高最低通道 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //固定参数
        //指标特有的部分
        //周期时间, n个周期     
        static int nSecond = 20;    //秒

        //本模型所需要的数据
        //HIGH、LOW、OPEN、CLOSE 价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {            
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            //要返回的数据，列表形式返回。注意：添加次序是返回次序。
            //注意定义的临时变量
            JqbQuXianAdd添加曲线(JqbHanShu函数.HHV(HIGH, (uint)nSecond));
            // Added second, so the lower line comes after the upper one in the returned data;
            // swapping the two lines swaps the order the client receives.
            JqbQuXianAdd添加曲线(JqbHanShu函数.LLV(LOW, (uint)nSecond));

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
            //-----------------------------------------------------------
        }

    }
}
