namespace LordaZa
{
    /// <summary>
    /// 关于框用到的资源文字的键.
    /// </summary>
    public enum ResourceToken
    {
        AboutLongTime,
        helpFileName,
    }
}
