/*
 * Holds a static uint and the list of order action labels offered by the order window's type
 * selector.
 */
using System.Collections.Generic;
namespace LordaZa
{
    public class XiaDanBanGaoJiDataClass
    {
        public static uint zhouQi;
    }

    public class ActionTypeClass
    {
        public const string InstantExecution = "即时执行";
        public const string PendingOrder = "挂单";
        public const string ModifyPosition = "修改持仓";
        public const string ModifyOrder = "修改委托";

        public static List<string> AllTypeList;

        /// <summary>
        /// The list holds only two of the four labels, ModifyPosition first; this order fixes the
        /// combo box indexes.
        /// </summary>
        static ActionTypeClass()
        {
            List<string> list = new List<string>(); 
            list.Add(ModifyPosition);

            list.Add(InstantExecution);
            
            AllTypeList = list;
        }
    }
}
