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
    }
}
