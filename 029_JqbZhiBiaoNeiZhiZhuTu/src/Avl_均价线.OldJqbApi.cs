using System.Collections.Generic;
using System.Xml.Serialization;

using EldeLio;//本地库文件（用于调用一些公共函数）

namespace JqbZhiBiaoNeiZhiZhuTu指标内置主图
{
    // 均价线
    //
    //The AVL function uses the M days' sum of amount to divide M days' volume.
    //均价线参照数值MA5，一般是参照5日均价线

    public class Avl_均价线 : JqbZhiBiaoMoXingBase指标模型基类
    {
        //本模型所需要的数据
        //AMOUNT、VOL、CLOSE、LABEL 价格指标/参考值内置默认

        public override List<object> ZhiBiao指标(List<object> listObjectIn)
        {           
            //获取数据
            JqbDataGetFromClient从客户端获取数据(listObjectIn);

            //指标计算
            //-----------------------------------------------------------
            vTmp1=JqbHanShu函数.AVL(AMOUNT, VOL, CLOSE, LABEL);
            // AVL takes AMOUNT, VOL, CLOSE and LABEL together, so all four series have to be
            // filled by the client before this call.
            JqbQuXianAdd添加曲线(vTmp1);

            //结果传输到客户端
            return JqbDataTransToClient传递数据到客户端();
            //-----------------------------------------------------------
        }
        
    }
}
