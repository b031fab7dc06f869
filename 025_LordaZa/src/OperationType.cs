namespace LordaZa
{
    /// <summary>
    /// 全局操作类型
    /// </summary>
    public class OperationType
    {
        /// <summary>
        /// 插入/添加
        /// </summary>
        public const int Insert = 0;//添加
        /// <summary>
        /// 更新
        /// </summary>
        public const int Update = 1;//改
        /// <summary>
        /// 删除
        /// </summary>
        public const int Del = 2;//删除
    }
}
