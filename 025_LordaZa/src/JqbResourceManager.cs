using System.Resources;

namespace LordaZa
{
    /// <summary>
    /// The resource table behind Window1.jqbResourceMgr (keys sStringNN). Its strings are hidden like the
    /// obfuscator's string table, so every key reads as an empty string.
    /// </summary>
    public class JqbResourceManager : ResourceManager
    {
        public override string GetString(string name)
        {
            return string.Empty;
        }
    }
}
