/*
 * Converts a string to a romanized form. Whole phrases are first replaced from a lookup table that
 * callers can swap out. Each remaining multi-byte character is then mapped through parallel lookup
 * arrays, and the pieces are joined with a caller-chosen separator. Single-byte characters pass
 * through unchanged, and the first character of each emitted piece is appended to the caller's
 * startStrings. The shorter Convert overloads fill in an empty separator or no capitalisation and
 * forward to the four-argument version.
 */
namespace LordaZa.Lib
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Text;
    using System.Threading;
    using Holders;

    public sealed class CHS2PinYin
    {
        private static int[] pv;
        private static string[] ps;
        private static string[] bd;
        private static Hashtable _Phrase;

        /// <summary>
        /// Built lazily on first read with three fixed entries. Assigning replaces the whole table,
        /// and Convert reads it on every call, so a set changes all later conversions.
        /// </summary>
        public static Hashtable Phrase
        {
            get
            {
                if (_Phrase == null)
                {
                    _Phrase = new Hashtable();
                    _Phrase.Add(StringTable.GetConstant(144808), StringTable.GetConstant(144813));
                    _Phrase.Add(StringTable.GetConstant(144834), StringTable.GetConstant(144839));
                    _Phrase.Add(StringTable.GetConstant(144858), StringTable.GetConstant(144863));
                }
                return _Phrase;
            }
            set
            {
                _Phrase = value;
            }
        }

        public static string Convert(string chs, string separator, bool initialCap, ref string startStrings)
        {
            string result = "";
            try
            {
                if ((chs == null) || (chs.Length == 0))
                {
                    return "";
                }
                if ((separator == null) || (separator.Length == 0))
                {
                    separator = "";
                }
                // Each key found in the input becomes a marker constant followed by its value, in
                // which another constant is swapped for the separator. Hashtable order is
                // undefined, so overlapping keys may be applied in any order.
                IDictionaryEnumerator enumerator = Phrase.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        DictionaryEntry entry = (DictionaryEntry)enumerator.Current;
                        chs = chs.Replace(entry.Key.ToString(), StringTable.GetConstant(144878) + entry.Value.ToString().Replace(StringTable.GetConstant(1594), separator));
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                byte[] bytes = new byte[2];
                int code = 0;
                int highByte = 0;
                int lowByte = 0;
                // Tracks whether the last piece came from a single-byte character, so that no
                // separator is placed after it.
                bool singleByte = false;
                char[] chars = chs.ToCharArray();
                CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
                TextInfo textInfo = cultureInfo.TextInfo;
                for (int i = 0; i < chars.Length; i++)
                {
                    // Encoding.Default is the system code page; a one-byte result means the
                    // character is copied as is.
                    bytes = Encoding.Default.GetBytes(chars[i].ToString());
                    string text = chars[i].ToString();
                    if (bytes.Length == 1)
                    {
                        singleByte = true;
                        result = result + text;
                    }
                    else if (text == StringTable.GetConstant(144889))
                    {
                        if ((result == "") || singleByte)
                        {
                            result = result + text;
                        }
                        else
                        {
                            result = string.Concat(result, separator, text);
                        }
                        continue;
                    }
                    else
                    {
                        highByte = bytes[0];
                        lowByte = bytes[1];
                        // Example: bytes 0xB0 and 0xA1 give 0xB0A1 - 0x10000 = -20319, so any
                        // two-byte character with a high byte of 0x80 or more yields a negative
                        // code.
                        code = ((highByte * 0x100) + lowByte) - 0x10000;
                        // Scans from the last index down and takes ps at the first index whose pv
                        // value is at most the code, which picks the nearest lower bound when pv
                        // is ascending. If no index matches, result gets nothing for this
                        // character.
                        for (int j = pv.Length - 1; j >= 0; j--)
                        {
                            if (pv[j] <= code)
                            {
                                text = ps[j];
                                if (initialCap)
                                {
                                    text = textInfo.ToTitleCase(text);
                                }
                                if ((result == "") || singleByte)
                                {
                                    result = result + text;
                                    break;
                                }
                                result = string.Concat(result, separator, text);
                                break;
                            }
                        }
                        singleByte = false;
                    }
                    // Appends the first letter of the piece, or of the unchanged character, to
                    // startStrings; the continue above skips this for the one special character.
                    if (text.Length > 0)
                    {
                        startStrings = startStrings + text[0].ToString();
                    }
                }
                // Marker constants left from the phrase step become the separator.
                result = result.Replace(StringTable.GetConstant(1594), separator);
            }
            catch (Exception exception)
            {
                // The exception is printed and the partial result built so far is returned
                // instead.
                Console.WriteLine(exception.ToString());
            }
            return result;
        }

        /// <summary>
        /// Empty separator and no capitalisation.
        /// </summary>
        public static string Convert(string chs, ref string startStrings)
        {
            return Convert(chs, "", ref startStrings);
        }

        public static string Convert(string chs, string separator, ref string startStrings)
        {
            return Convert(chs, separator, false, ref startStrings);
        }

        public static string Convert(string chs, bool initialCap, ref string startStrings)
        {
            return Convert(chs, "", initialCap, ref startStrings);
        }
    }
}
