namespace ZendeVo
{
    /// <summary>
    /// 一次数据处理的结果: 是否成功和数据个数
    /// </summary>
    public struct JqbFunctionStruct
    {
        public bool bReturn;
        public int count;
    }
}
