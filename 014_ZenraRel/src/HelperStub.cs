/*
 * Declares an empty public class with no members or behavior.
 */
namespace ZenraRel
{
    public class HelperStub
    {
    }
}
