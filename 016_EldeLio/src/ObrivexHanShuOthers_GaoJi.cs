/*
 * Declares an empty subclass of ObrivexHanShu函数 that inherits its base's members and adds none.
 */
using SolbeTix;


namespace EldeLio
{
    public class ObrivexHanShuOthersGaoJi其他高级函数 : EldeLio.ObrivexHanShu函数
    {
    }
}
