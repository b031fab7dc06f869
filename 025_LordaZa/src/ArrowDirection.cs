/*
 * Four directions whose implicit values run from 0 to 3 in declared order.
 */
namespace LordaZa
{
    /// <summary>
    /// 箭头方向枚举
    /// </summary>
    public enum ArrowDirection 
    { 
        Up, 
        Down, 
        Left, 
        Right
    };
}
