/*
 * Declares an attribute whose constructor accepts one string and keeps nothing from it.
 */
namespace Holders
{
    public class AssemblyInfoAttribute : System.Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
}
