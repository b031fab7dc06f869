using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SolbeTix;

namespace ObrivexQiHuoClass
{
    /// <summary>
    /// One futures day bar, 40 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [DataContract]
    public class ObrivexQiHuoDayClass
    {
        [DataMember]
        public uint mtime;
        [DataMember]
        public Single mfOpen;
        [DataMember]
        public Single mfHigh;
        [DataMember]
        public Single mfLow;
        [DataMember]
        public int mfVolume;
        [DataMember]
        public Single upperLimitPrice;
        [DataMember]
        public Single lowerLimitPrice;
        [DataMember]
        public int openInterest;
        [DataMember]
        public Single settlePrice;
        [DataMember]
        public Single closePrice;

        public ObrivexQiHuoDayClass()
        {
        }

        /// <summary>
        /// The day bar of a history bar; the amount goes into settlePrice.
        /// </summary>
        public ObrivexQiHuoDayClass(ObrivexHistory obrivexHistory)
        {
            mtime = obrivexHistory.mtime;
            mfOpen = obrivexHistory.mfOpen;
            mfHigh = obrivexHistory.mfHigh;
            mfLow = obrivexHistory.mfLow;
            closePrice = obrivexHistory.mfClose;
            mfVolume = (int)obrivexHistory.mfVolume;
            settlePrice = obrivexHistory.mfAmount;
        }

        /// <summary>
        /// The day bar of a quote, with the latest price as the close.
        /// </summary>
        public ObrivexQiHuoDayClass(ObrivexQiHuo obrivexQiHuo)
        {
            mtime = obrivexQiHuo.mtime;
            mfOpen = obrivexQiHuo.mfOpen;
            mfHigh = obrivexQiHuo.mfHigh;
            mfLow = obrivexQiHuo.mfLow;
            mfVolume = obrivexQiHuo.mfVolume;
            upperLimitPrice = obrivexQiHuo.upperLimitPrice;
            lowerLimitPrice = obrivexQiHuo.lowerLimitPrice;
            openInterest = obrivexQiHuo.openInterest;
            settlePrice = obrivexQiHuo.settlePrice;
            closePrice = obrivexQiHuo.mfNewPrice;
        }

        public DateTime timeSpan
        {
            get { return ObrivexZhouQiConvertHelp.ConvertTimeToDateTime(mtime); }
        }

        public static IEnumerable<ObrivexQiHuoDayClass> JqbHistoryListConvertToQiHuoList(List<ObrivexHistory> obrivexHistoryList)
        {
            return obrivexHistoryList.Select(obrivexHistory => new ObrivexQiHuoDayClass(obrivexHistory));
        }

        /// <summary>
        /// The 40-byte record, fields in declaration order.
        /// </summary>
        public byte[] ObrivexDayFromQiHuoToBytes()
        {
            List<byte> bytes = new List<byte>();
            bytes.AddRange(BitConverter.GetBytes(mtime));
            bytes.AddRange(BitConverter.GetBytes(mfOpen));
            bytes.AddRange(BitConverter.GetBytes(mfHigh));
            bytes.AddRange(BitConverter.GetBytes(mfLow));
            bytes.AddRange(BitConverter.GetBytes(mfVolume));
            bytes.AddRange(BitConverter.GetBytes(upperLimitPrice));
            bytes.AddRange(BitConverter.GetBytes(lowerLimitPrice));
            bytes.AddRange(BitConverter.GetBytes(openInterest));
            bytes.AddRange(BitConverter.GetBytes(settlePrice));
            bytes.AddRange(BitConverter.GetBytes(closePrice));
            return bytes.ToArray();
        }
    }
}
