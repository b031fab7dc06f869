/*
 * Declares an empty internal class whose only member is a parameterless constructor.
 */
namespace LordaZa
{
    class ServerStautsSerAndDesHelp
    {
        public ServerStautsSerAndDesHelp()
        {
        }
    }
}
