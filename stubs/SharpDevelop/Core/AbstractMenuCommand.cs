// Plain stand-in for the SharpDevelop 4 host (ICSharpCode.Core): the base of a menu command an add-in registers.
namespace ICSharpCode.Core
{
    public abstract class AbstractMenuCommand
    {
        public abstract void Run();
    }
}
