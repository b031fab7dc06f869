namespace LordaZa
{
    /// <summary>
    /// Separator between the parts of the session's order and trade messages.
    /// </summary>
    public class ObrivexPublicDefine
    {
        public const string MiddleWhiteSpace = " ";
    }
}
