using System;
using System.Collections.Generic;
using LorvaRia;
using ObrivexQiHuoClass;

namespace LordaZa
{
    /// <summary>
    /// Reads the futures quote bytes the relay pushes (022's trade-quote layout) into quotes.
    /// </summary>
    public static class BinaryHelp
    {
        /// <summary>
        /// The newest quote time (ms of the day) of the batches read so far.
        /// </summary>
        static uint newestQuoteTime;

        public static List<ObrivexQiHuo> TransJqbQiHuoBytes(byte[] bytes)
        {
            List<ObrivexQiHuo> obrivexQihuoList = new List<ObrivexQiHuo>();
            foreach (ObrivexQiHuoForTrans item in ObrivexQihuoForTransToBytesHelp.ObrivexBytesToListForTrans(bytes))
            {
                ObrivexQiHuo obrivexQihuo = new ObrivexQiHuo();
                QiHuoCopier.CopyTradeQuoteToQuote(obrivexQihuo, item);
                obrivexQihuoList.Add(obrivexQihuo);
                newestQuoteTime = Math.Max(newestQuoteTime, item.mtime);
            }
            return obrivexQihuoList;
        }

        /// <summary>
        /// Today's clock time of the newest quote read.
        /// </summary>
        public static DateTime TransJqbPingZhongTime()
        {
            return DateTime.Today.AddMilliseconds(newestQuoteTime);
        }
    }
}
