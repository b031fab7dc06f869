/*
 * Two enums: an exchange code stored as a character byte, and a buy or sell direction.
 */
namespace EldeLio
{    
    //强行定义，与CTP相关交易接口相同，方便理解
    /// <summary>上期所,1否则2</summary>
    public enum ExchangeId : byte
    {
        SHFE=(byte)'1',
        others=(byte)'2'
    }; /// <summary>买1，卖2</summary>
    public enum CangDanDirectonType : int
    {
        Buy = 1,
        Sell = 2
    }; 
}
