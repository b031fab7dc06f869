namespace LordaZa
{
    /// <summary>
    /// Label helpers behind JqbGetNameFromLabelForAllPinZhong. A label is a six-digit
    /// instrument number; its kind comes from the ranges of LorvaRia.ObrivexLabelFenLeiHelp.
    /// </summary>
    public partial class Window1
    {
        /// <summary>True for a domestic stock label (1..799999 and 900000..999998).</summary>
        internal static bool JqbIsLabelForGuPiao(int label)
        {
            return LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsGuPiaoPinZhongBool(label);
        }

        /// <summary>True for a domestic futures label (800000..839999 and 880000..899999).</summary>
        internal static bool JqbIsLabelForQiHuo(int label)
        {
            return LorvaRia.ObrivexLabelFenLeiHelp.ObrivexLabelIsQihuoPinZhongBool(label);
        }

        /// <summary>The futures name of a label, as ObrivexGetLabelNameMul finds it.</summary>
        internal static string JqbGetQiHuoNameFromLabel(int label)
        {
            return ObrivexGetLabelNameMul(label);
        }

        /// <summary>The stock code of a label: the label as six digits, e.g. 600000 or 000001.</summary>
        internal static string JqbGetCodeFromLabel(int label)
        {
            return label.ToString("D6");
        }

        /// <summary>
        /// The stock name of a label: the name in the newest report when one has arrived,
        /// otherwise the code.
        /// </summary>
        internal static string JqbFormatNameFromLabel(int label, string code)
        {
            SolbeTix.ObrivexReport report;
            if (jqbReportStuctsAllNewestDictionary.TryGetValue(label, out report) && !string.IsNullOrEmpty(report.mszName))
            {
                return report.mszName;
            }
            return code;
        }
    }
}
