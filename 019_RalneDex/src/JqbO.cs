namespace RalneDex
{
    /// <summary>
    /// 载入优化参数文件时的提示(文件与当前模型不符)和模型列表的提示项
    /// </summary>
    public class JqbO
    {
        public const string JqbMoXingName = "加載指標模型";
        public const string JqbMoXingNameNoPiPei = " 模型名称与当前模型不符";
        public const string JqbNameSpaceNoPiPei = " 命名空间与当前模型不符";
        public const string JqbNameSpaceCanShuNoPiPei = " 参数个数与当前模型不符";
        public const string MoXingNameSpaceCanShuNamePiPeiError = " 参数名称与当前模型不符";
    }
}
