/*
 * Header form of a task: the pipe class's fields without its byte dictionary. The pipe constructor
 * rebuilds a task from this object, starts with an empty dictionary, and the entries are filled in
 * afterwards.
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
    public class YouHuaDataBaseNeedForTransTcp
    {

        [DataMember()]
        public YouHuaBaseInfo youHuaBaseInfo;


        /// <summary>
        /// 测试得柔性和广度
        /// </summary>
        [DataMember()]
        public List<CanShu> canShuList;




        [DataMember()]
        public int indexOfTask;


        [DataMember()]
        public CancellationTokenSource tokenSource;



         [DataMember()]
        public int countOfBytesDict;
    }
}
