namespace ZendeVo
{
    public class FC
    {
        /// <summary>
        /// Stock labels are the ones below 800000 and those from 900000 to 999998, the same ranges
        /// as ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool in LorvaRia.
        /// </summary>
        public static bool IsGPLabel(int label)
        {
            return (label > 0 && label < 800000) || (label > 899999 && label < 999999);
        }
    }
}
