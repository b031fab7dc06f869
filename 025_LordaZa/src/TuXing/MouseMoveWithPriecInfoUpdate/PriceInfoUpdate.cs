/*
 * Declares an empty class with no members in this namespace.
 */
namespace LordaZa.TuXing.MouseMoveWithPriecInfoUpdate
{
    class PriceInfoUpdate
    {
    }
}
