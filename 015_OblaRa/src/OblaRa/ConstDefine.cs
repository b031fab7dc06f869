using System.Linq;

namespace OblaRa
{
    /// <summary>
    /// Board-name table (the keys of the Shanghai and Shenzhen board lists). Its text is hidden by
    /// the obfuscator and is not in the tree, so every name comes back empty. Both arrays cover
    /// the indexes read by OblaRaHelpForGuPiao (up to 93).
    /// </summary>
    public class ConstDefine
    {
        public static readonly string[] sJSBkDictKeys = Enumerable.Repeat(string.Empty, 94).ToArray();
        public static readonly string[] sSZBkDictKeys = Enumerable.Repeat(string.Empty, 94).ToArray();
    }
}
