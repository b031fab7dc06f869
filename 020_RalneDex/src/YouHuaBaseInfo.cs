/*
 * A plain serializable record of one run's settings: the assembly path, namespace and class name,
 * a model change time, a label and start balance, a period, instrument details such as lot size,
 * fee and minimum step, the fuPanMoXing string, a direction, a start and end time, two history
 * counts and youHuaMuBiao. The three times are stored as uint and turned into display text only in
 * ToString. Nothing here checks or links the fields. The task and result classes below each hold
 * one of these as a field.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using SolbeTix;

namespace RalneDex
{
    /// <summary>
    /// [Serializable] lets binary formatters carry the object, while [DataContract] limits contract
    /// serialization to the fields marked [DataMember]; the StructLayout attribute only matters if
    /// the type is marshaled.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract()]
    public class YouHuaBaseInfo
    {

         //程序集
        /// <summary>
        /// dll 名称和路径
        /// </summary>
        [DataMember()]
        public string brineDorPahtAndFullName;

        [DataMember()]
        public string brineDorNamespaceName;

        [DataMember()]
        public string brineDorClassName;


        /// <summary>
        /// MoXingLastChangedTime
        /// </summary>
        [DataMember()]
        public uint moXingLastChangedTime;


        [DataMember()]
        public int label;

        /// <summary>
        /// A float, so ToString prints it with the current culture's decimal separator; for
        /// example, 1000.5 may show as 1000,5.
        /// </summary>
        [DataMember()]
        public float balanceStart;


        /// <summary>
        /// 周期名称
        /// </summary>
        [DataMember()]
        public uint Period;


        [DataMember()]
        public string nameToShow;

        [DataMember()]
        public string jiaoYiCode;


        [DataMember()]
        public string pinZhong;


        //交易对象的核心属性
        [DataMember()]
        public int dunShuMeiShou;

       //手续费
        [DataMember()]
        public float shouXuFeiMeiShou;

        //最小变动量
        [DataMember()]
        public float Unit;



        //泛化复盘
        [DataMember()]
        public string fuPanMoXing;

        /// <summary>
        /// direction 方向
        /// </summary>
        [DataMember()]
        public string direction;

        /// <summary>
        /// dateTimeStart
        /// </summary>
        [DataMember()]
        public uint dateTimeStart;

        /// <summary>
        /// dateTimeEnd
        /// </summary>
        [DataMember()]
        public uint dateTimeEnd;

   

         [DataMember()]
        public int countOfHistory;


        /// <summary>
        /// 历史要取的数量，测试要用
        /// </summary>
        [DataMember()]
        public int countOfNeed;

        /// <summary>
        /// Serialized with the other fields but, like brineDorPahtAndFullName, left out of
        /// ToString.
        /// </summary>
        [DataMember()]
        public string youHuaMuBiao;




        /// <summary>
        /// Times are uint values shown through ToObrivexDateTimeToShow_new; a null string field
        /// appends nothing in Concat.
        /// </summary>
        public override string ToString()
        {
            // Joins eighteen values in the order below, each but the last followed by a newline.
            // Period is printed as a raw number, not as a time.
            return string.Concat(
                   brineDorClassName, Environment.NewLine,
                    brineDorNamespaceName, Environment.NewLine,
                    moXingLastChangedTime.ToObrivexDateTimeToShow_new(), Environment.NewLine,
                    label.ToString(), Environment.NewLine,
                    balanceStart.ToString(), Environment.NewLine,
                    Period.ToString(), Environment.NewLine,
             nameToShow, Environment.NewLine,
                          jiaoYiCode, Environment.NewLine,
                          pinZhong, Environment.NewLine,
                          dunShuMeiShou.ToString(), Environment.NewLine,
                          shouXuFeiMeiShou.ToString(), Environment.NewLine,
             Unit.ToString(), Environment.NewLine,
             fuPanMoXing, Environment.NewLine,
              direction, Environment.NewLine,
                          dateTimeStart.ToObrivexDateTimeToShow_new(), Environment.NewLine,
                          dateTimeEnd.ToObrivexDateTimeToShow_new(), Environment.NewLine,
                          countOfHistory.ToString(), Environment.NewLine,
                          countOfNeed.ToString()
                  );
        }
    }
}
