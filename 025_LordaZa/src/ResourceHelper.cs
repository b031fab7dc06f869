namespace LordaZa
{
    /// <summary>
    /// 资源文字. The resource table is hidden like the obfuscator's string table, so a token reads as the text
    /// given with it (empty when none).
    /// </summary>
    public static class ResourceHelper
    {
        public static string GetString(ResourceToken token, string text = "")
        {
            return text ?? string.Empty;
        }
    }
}
