namespace RalneDex
{
    /// <summary>模型来源: 默认内置或用户自定义</summary>
    public enum ObrivexMoXingSource
    {
        obrivexMoXingSourceMoRenNeiZhi = 1,
        obrivexMoXingSourceYongHuDiy = 2
    }
}
