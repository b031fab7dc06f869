using System;

namespace MyLovePingZhongClass
{
    /// <summary>
    /// A product on the user's watch list; the bar builders key their dictionaries by label with it.
    /// </summary>
    [Serializable]
    public class MyLovePingZhong
    {
        /// <summary>
        /// The label whose minute bars are requested after the newest quotes arrive.
        /// </summary>
        public int labelofTjText;
        /// <summary>
        /// The date its data were last collected; requests prefer the latest.
        /// </summary>
        public uint shujuCaijiDate;
        /// <summary>
        /// Its last minute comes from the stock server (BJ) or the futures server (GQ).
        /// </summary>
        public bool isLastMinuteServerBJFlag;
        public bool isLastMinuteServerGQFlag;
        /// <summary>
        /// The product name shown in the traded-products count list.
        /// </summary>
        public string produceName;
        /// <summary>
        /// When it was first and last traded (stored uint times, ObrivexZhouQiConvertHelp).
        /// </summary>
        public uint firstChengJiaoTime;
        public uint lastChengJiaoTime;
        /// <summary>
        /// Share of the closing commission among its trades, shown in the count list.
        /// </summary>
        public double chengjiaoState0OpenDirectionPingCangCount2018Percent;
        /// <summary>
        /// Sector-edit list: when it was first called up and when its last message came (stored
        /// uint times), and how many times it was called up.
        /// </summary>
        public uint hutongTime;
        public uint hutongMessageTime;
        public uint hutongDuoShaoCi;
        /// <summary>
        /// When it was added to the favourites and when it was last chosen (stored uint times).
        /// </summary>
        public uint ObrivexCreateTime;
        public uint ObrivexChoiceTime;
    }
}
