using System.Text;

namespace RalneDex
{
    /// <summary>
    /// 商品输入框用的文本处理: 代码转整数、中英文名拆分、汉字拼音首字母
    /// </summary>
    public static class JqbExtensionHelp
    {
        /// <summary>商品代码转整数, 不能转换时为0</summary>
        public static bool JqbIsNullOrEmptyForString(this string text)
        {
            return string.IsNullOrEmpty(text);
        }

        public static int JqbToInt(this string text)
        {
            return text.ObrivexStr2Int(0);
        }

        /// <summary>返回名称, ename 为其中的字母数字(大写), 如"沪铜CU1305"的"CU1305"</summary>
        public static string JqbUpper(this string name, out string ename)
        {
            var letters = new StringBuilder();
            foreach (char c in name ?? "")
            {
                if (c < 128 && char.IsLetterOrDigit(c))
                {
                    letters.Append(char.ToUpperInvariant(c));
                }
            }
            ename = letters.ToString();
            return name ?? "";
        }

        static readonly int[] areaStart = { 1601, 1637, 1833, 2078, 2274, 2302, 2433, 2594, 2787, 3106, 3212, 3472, 3635, 3722, 3730, 3858, 4027, 4086, 4390, 4558, 4684, 4925, 5249, 5590 };
        const string areaLetter = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 汉字的拼音首字母(GB2312一级汉字按区位码分段), 其他字符照原样; upper 为真时字母大写; pinyin 得到同样的首字母串
        /// </summary>
        public static string JqbGetFirstPinYinForChinese(this string text, bool upper, out string pinyin)
        {
            var result = new StringBuilder();
            Encoding gb2312 = Encoding.GetEncoding("gb2312");
            foreach (char c in text ?? "")
            {
                byte[] bytes = c < 128 ? null : gb2312.GetBytes(c.ToString());
                char letter = c;
                if (bytes != null && bytes.Length == 2)
                {
                    int code = (bytes[0] - 160) * 100 + bytes[1] - 160;
                    for (int i = 0; i < areaLetter.Length; i++)
                    {
                        if (code >= areaStart[i] && code < areaStart[i + 1])
                        {
                            letter = areaLetter[i];
                            break;
                        }
                    }
                }
                result.Append(upper ? char.ToUpperInvariant(letter) : char.ToLowerInvariant(letter));
            }
            pinyin = result.ToString();
            return pinyin;
        }
    }
}
