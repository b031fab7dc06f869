namespace CTPInterop
{
    /// <summary>
    /// 公有流、私有流重传方式
    /// </summary>
    public enum THOST_TE_RESUME_TYPE
    {
        THOST_TERT_RESTART = 0,
        THOST_TERT_RESUME,
        THOST_TERT_QUICK
    }
}
