/*
 * Four model classes derive from ObrivexZhiBiaoMoXingBase指标模型基类, and each overrides MoXing模型. Each
 * override first calls DataGet on the framework input, then reads fields such as HIGH, CLOSE and
 * the order lists, sets debugStringOut, and returns DataReturn(). Each class keeps its own static
 * k.
 */
using System.Linq;

using SolbeTix;
using EldeLio;

namespace TaldaZo
{
    /// <summary>
    /// Shows how a static field and an instance field differ when the model is run repeatedly.
    /// </summary>
    public class BianLiangTest : ObrivexZhiBiaoMoXingBase指标模型基类 //继承本文件夹DLL类的公共字段
    {
        /// <summary>
        /// Static, so one value is shared by all BianLiangTest instances: two instances each run
        /// once take k from 1 to 3, while each one's m only reaches 2.
        /// </summary>
        public static int k = 1;
        public int m = 1;
        //示例，模型运行时下单，最后输出SolbeTix.OutputClassForDll类名对象，框架处理对应的下单操作。
        public override SolbeTix.OutputClassForDll MoXing模型(SolbeTix.InputClassForDll listObjectIn)
        {
            // Must come first, because HIGH, positionList and orderList are read after it.
            DataGet(listObjectIn);//数据处理
            vTmp1 = HIGH;//指标计算过程，测试代码
            Draw(vTmp1);

            if (positionList.Count > 0)//本地持仓
            {
                foreach (var it in positionList)//持仓查询表
                {
                    if (it.InstrumentID == ObrivexGetLabelAndName.GetQihuoJiaoYiCode(LABEL))
                    { }
                }
            }
            foreach (var it in orderList)
            {
                // An order is cancelled only when it is for the LABEL instrument, still has volume
                // left and its status name is not "Canceled"; the status is compared as text, so
                // the check relies on the enum member's name.
                if ((it.InstrumentID == ObrivexGetLabelAndName.GetQihuoJiaoYiCode(LABEL) && it.VolumeTotal > 0) && (it.OrderStatus.ToString() != "Canceled")) //撤单
                {
                    OrderDelNewBar(it);
                }
            }

            k++;
            m++;//测试，模型类的静态变量和动态变量的操作
            // After the first run of a single instance this gives " static k=2 not static m=2".
            debugStringOut = " static k=" + k.ToString() + " not static m=" + m.ToString();
            return DataReturn();
        }
    }
    /// <summary>
    /// Cancels matching open orders, then calls BK only when newBarBool is set.
    /// </summary>
    public class ObrivexMoXing1 : ObrivexZhiBiaoMoXingBase指标模型基类 //继承本文件夹DLL类的公共字段
    {
        public static int k = 1;
        //示例，模型运行时下单，最后输出SolbeTix.OutputClassForDll类名对象，框架处理对应的下单操作。
        public override SolbeTix.OutputClassForDll MoXing模型(SolbeTix.InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);//数据处理
            vTmp1 = HIGH;//指标计算过程，测试代码
            Draw(vTmp1);

            if (positionList.Count > 0)//本地持仓
            {
                foreach (var it in positionList)//持仓查询表
                {
                    if (it.InstrumentID == ObrivexGetLabelAndName.GetQihuoJiaoYiCode(LABEL))
                    { }
                }
            }
            foreach (var it in orderList)
            {
                if ((it.InstrumentID == ObrivexGetLabelAndName.GetQihuoJiaoYiCode(LABEL) && it.VolumeTotal > 0) && (it.OrderStatus.ToString() != "Canceled")) //撤单
                {
                    OrderDelNewBar(it);
                }
            }

            //模拟下单
            if (newBarBool)
            {
                BK(CLOSE, 1);
            }
            // CLOSE.Count is the number of bars loaded by DataGet.
            debugStringOut = "bar counts=" + CLOSE.Count.ToString() + " newBarBool=" + newBarBool.ToString() + " sender=" + sender.ToString();

            return DataReturn();
        }
    }
    /// <summary>
    /// Calls BK on every run, with no newBarBool check.
    /// </summary>
    public class ObrivexMoXing2订单测试 : ObrivexZhiBiaoMoXingBase指标模型基类 //继承本文件夹DLL类的公共字段
    {
        public static int k = 1;
        //示例，模型运行时下单，最后输出SolbeTix.OutputClassForDll类名对象，框架处理对应的下单操作。
        public override SolbeTix.OutputClassForDll MoXing模型(SolbeTix.InputClassForDll listObjectIn)
        {
            DataGet(listObjectIn);//数据处理
            vTmp1 = HIGH;//指标计算过程，测试代码
            Draw(vTmp1);
            //模拟下单
            BK(CLOSE, 1);

            debugStringOut = LABEL.ToString() + " zhouQi=" + zhouQi.ToString();

            return DataReturn();
        }
    }
    public class BuySellInfoTest : ObrivexZhiBiaoMoXingBase指标模型基类 //继承本文件夹DLL类的公共字段
    {
        public static int k = 1;
        //示例，模型运行时下单，最后输出SolbeTix.OutputClassForDll类名对象，框架处理对应的下单操作。
        public override SolbeTix.OutputClassForDll MoXing模型(SolbeTix.InputClassForDll inputClassForDll)
        {
            DataGet(inputClassForDll);//数据处理
            //模拟下单
            OrderSend("", CLOSE.Last(), CTPDirectionType.Buy, 1, OffsetFlagType.Open);//开
            Draw(CLOSE); //绘图
            debugStringOut = "newBarBool=" + newBarBool.ToString();
            return DataReturn();
        }
    }
}
