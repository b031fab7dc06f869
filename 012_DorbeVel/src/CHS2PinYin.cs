/*
 * Converts Chinese text to pinyin. Each character is encoded with code page 936, and its
 * double-byte code is mapped to a syllable by a range search over pv, using the parallel syllable
 * array ps. Before that lookup, the entries of the Phrase table are substituted into the input, so
 * those characters get fixed readings. Every shorter Convert overload fills in defaults and
 * delegates to the four-argument version. That version also appends the first letter of each
 * output piece to the caller's startStrings.
 */
using System;
using System.Collections;
using System.Globalization;

namespace DorbeVel {
    public sealed class CHS2PinYin {
        public CHS2PinYin() {
        }

        //下面的2个私有只读变量ps和pv是程序的关键。ps是拼音数组，而pv是代表GBK汉字范围
        //的置换码数组。他们的对应关系是：GBK汉字【pv[i], pv[i+1]-1】为ps[i]读音 其中：i>0
        static private int[] pv;
        static private string[]  ps,bd;
        /// <summary>
        /// 常用词组的拼音
        /// </summary>
        static private Hashtable _Phrase;
        /// <summary>
        /// Built lazily on first read. The setter replaces the whole table, and assigning null
        /// makes the next read rebuild these default entries.
        /// </summary>
        public static Hashtable Phrase {
            get {
                if (_Phrase == null) {
                    _Phrase = new Hashtable();
                    _Phrase.Add("的", "de");
                    //因为长沙例外的读音，所以要从词库中先获得词组的拼音
                    _Phrase.Add("长", "chang");

                    _Phrase.Add("重", "zhong");
                }
                return _Phrase;
            }
            set { _Phrase = value; }
        }

        /// <summary>
        /// 将汉字转换为拼音
        /// </summary>
        /// <param name="chs">汉字字符串</param>
        /// <param name="separator">各个拼音之间的分隔符</param>
        /// <param name="initialCap">是否把首字母变为大写</param>
        /// <returns>转换后的拼音字符串</returns>
        public static String Convert(string chs, String separator, Boolean initialCap, ref string startStrings) {
            string str = "";
            try {
                if (chs == null || chs.Length == 0) return "";
                if (separator == null || separator.Length == 0) separator = "";
                // Each key becomes an ASCII comma followed by its reading. Those single-byte
                // characters later pass through the loop unchanged, comma included.
                foreach (DictionaryEntry entry in Phrase) {
                    chs = chs.Replace(entry.Key.ToString(), "," + entry.Value.ToString().Replace("，", separator));
                }
                byte[] unicode = new byte[2];
                int i;
                int chrasc = 0;
                int rci = 0;
                bool ppre = false;//用于记录前一个字符是否已置换
                char[] mm = chs.ToCharArray();
                System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Globalization.TextInfo ti = ci.TextInfo;
                for (i = 0; i < mm.Length; i++) {
                    unicode = System.Text.Encoding.GetEncoding(936).GetBytes(mm[i].ToString());
                    string ValueStr = mm[i].ToString();
                    // Single-byte characters are copied as they are and set ppre, so a following
                    // syllable is not preceded by the separator. For example, "a" then a Chinese
                    // character, with separator "-", gives "a" directly followed by the syllable.
                    if (unicode.Length == 1) {
                        ppre = true;
                        str += ValueStr;
                    } else {
                        if ((ValueStr.Substring(0, 1) == " "))  //含有空格跳过转换
                        {
                            if ((str == "") || ppre) {
                                str += ValueStr;
                            } else {
                                str += separator + ValueStr;
                            }
                            continue;
                        }
                        int a = unicode[0];
                        int b = unicode[1];
                        // GBK puts the high byte first, so this gives the double-byte code minus
                        // 65536, a negative value: 0xD6D0 gives 0xD6*256+0xD0-65536
                        // = -10544.
                        chrasc = a * 256 + b - 65536;
                        // Scans from the last entry down and takes the first start value not above
                        // chrasc. If no entry matches, nothing is appended to str, but ValueStr
                        // keeps the original character.
                        for (rci = pv.Length - 1; rci >= 0; rci--) {
                            if (pv[rci] <= chrasc) {
                                ValueStr = ps[rci];
                                if (initialCap) {
                                    ValueStr = ti.ToTitleCase(ValueStr);
                                }
                                // The separator is placed only between consecutive syllables. For
                                // example, two Chinese characters with "-" give syllable-syllable.
                                if ((str == "") || ppre) {
                                    str += ValueStr;
                                } else {
                                    str += separator + ValueStr;
                                }
                                break;
                            }
                        }
                        ppre = false;
                    }
                    // With initialCap, a syllable "Zhong" adds "Z". A single-byte character adds
                    // itself. startStrings is only appended to, never cleared.
                    if (ValueStr.Length > 0) {
                        startStrings =startStrings+ char.ToString(ValueStr[0]);
                    }
                }
                // Any full-width commas left in the built string become the separator.
                str = str.Replace("，", separator);
            } catch (System.Exception ex) {
                // Errors are shown in a WPF message box, and the string built so far is returned.
                System.Windows.MessageBox.Show(ex.ToString());
            }
            return str;
        }

        /// <summary>
        /// 将汉字转换为拼音
        /// </summary>
        /// <param name="chs">汉字字符串</param>
        /// <param name="separator">各个拼音之间的分隔符</param>
        /// <returns>转换后的拼音字符串</returns>
        public static String Convert(string chs, String separator, ref string startStrings) {
            // A missing initialCap means false, and a missing separator means an empty string.
            return Convert(chs, separator, false, ref startStrings);
        }

        /// <summary>
        /// 将汉字转换为拼音
        /// </summary>
        /// <param name="chs">汉字字符串</param>
        /// <param name="initialCap">是否把首字母变为大写</param>
        /// <returns>转换后的拼音字符串</returns>
        public static String Convert(string chs, Boolean initialCap, ref string startStrings) {
            return Convert(chs, "", initialCap, ref startStrings);
        }

        /// <summary>
        /// 将汉字转换为拼音
        /// </summary>
        /// <param name="chs">汉字字符串</param>
        /// <returns>转换后的拼音字符串</returns>
        public static String Convert(string chs, ref string startStrings) {
            return Convert(chs, "", ref startStrings);
        }
    }
}
