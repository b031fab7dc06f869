namespace LordaZa
{
     /// <summary>
    /// 箭头类型枚举
    /// </summary>
    public enum ArrowType 
    { 
       /// <summary>
       /// Members follow the default numbering from 0, so reordering them changes stored values.
       /// </summary>
       BiaoZhun,//普通标准
       SanJiaoXing,//普通三角形
       RenXing, //普通人形
       KuanXing,//宽形
    };
}
