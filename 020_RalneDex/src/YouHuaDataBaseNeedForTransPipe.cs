using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using SolbeTix;
using System.Threading;

namespace RalneDex
{
    /// <summary>
    /// Pipe task form: library bytes and history are packed into one byte dictionary.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract()]
    public class YouHuaDataBaseNeedForTransPipe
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


        /// <summary>
        /// Same serialization limit as the in-process task; leave it null before sending.
        /// </summary>
        [DataMember()]
        public CancellationTokenSource tokenSource;



        //实际是Dll自身字节
        [DataMember()]
        public Dictionary<string, byte[]> bytesDictForMoXingDllAndHistoryListAll;

         /// <summary>
         /// Should equal the entry count of the dictionary above.
         /// </summary>
         [DataMember()]
        public int countOfBytesDict;

        public YouHuaDataBaseNeedForTransPipe()
        {
        }

        /// <summary>
        /// A task received over TCP: its settings and parameters; the file bytes (countOfBytesDict
        /// of them) arrive one by one afterwards (SendBytes).
        /// </summary>
        public YouHuaDataBaseNeedForTransPipe(YouHuaDataBaseNeedForTransTcp youHuaDataBaseNeedForTransTcp)
        {
            youHuaBaseInfo = youHuaDataBaseNeedForTransTcp.youHuaBaseInfo;
            canShuList = youHuaDataBaseNeedForTransTcp.canShuList;
            indexOfTask = youHuaDataBaseNeedForTransTcp.indexOfTask;
            tokenSource = youHuaDataBaseNeedForTransTcp.tokenSource;
            countOfBytesDict = youHuaDataBaseNeedForTransTcp.countOfBytesDict;
            bytesDictForMoXingDllAndHistoryListAll = new Dictionary<string, byte[]>();
        }

        /// <summary>The task for sending over TCP: everything but the file bytes, which are sent one by one.</summary>
        public YouHuaDataBaseNeedForTransTcp JqbGetTransInfoForYouHua()
        {
            return new YouHuaDataBaseNeedForTransTcp
            {
                youHuaBaseInfo = youHuaBaseInfo,
                canShuList = canShuList,
                indexOfTask = indexOfTask,
                tokenSource = tokenSource,
                countOfBytesDict = countOfBytesDict,
            };
        }
    }
}
