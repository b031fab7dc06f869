/*
 * Gathers what one in-process run needs: the settings record, two history lists, the parameter
 * list, a task index, a cancellation source, named byte arrays, and the flag jiaQuanBool with the
 * double quanZhong. Unlike the TCP and pipe classes, it has fields for history lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using SolbeTix;
using System.Threading;

namespace RalneDex
{
  
        [Serializable()]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        [DataContract()]
        public class YouHuaDataBaseNeed
        {

            [DataMember()]
            public YouHuaBaseInfo youHuaBaseInfo;


            /// <summary>
            /// 历史数据 考虑上下文
            /// </summary>
            [DataMember()]
            public List<ObrivexHistory> historyListAll;

            /// <summary>
            /// 命名 历史得后段数据
            /// </summary>
            [DataMember()]
            public List<ObrivexHistory> historyListForJingXi;



            /// <summary>
            /// 测试得柔性和广度
            /// </summary>
            [DataMember()]
            public List<CanShu> canShuList;



            

            [DataMember()]
            public int indexOfTask;


            [DataMember()]
            public CancellationTokenSource tokenSource;



            //实际是Dll自身字节
            [DataMember()]
            public Dictionary<string, byte[]> bytesDictForMoXingDll;




            [DataMember()]
            public bool jiaQuanBool;

            /// <summary>
            /// Paired with jiaQuanBool. Nothing here ties the two, so quanZhong can hold a value
            /// while the flag is false.
            /// </summary>
            [DataMember()]
            public double quanZhong;

        }

}
