/*
 * Declares an empty class with no members in the Alrenix namespace.
 */
using SolbeTix;

namespace Alrenix
{
    class ObrivexZhibiaoDiy
    {
    }
}
