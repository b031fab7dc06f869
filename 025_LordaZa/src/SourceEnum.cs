/*
 * Five constants whose implicit values run from 0 to 4 in declared order.
 */
namespace LordaZa
{
    public enum SourceEnum
    {
        金钱豹服务器,
        CTP服务器,
        客户端,
        交易,
        模型
    }
}
