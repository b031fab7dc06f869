/*
 * Public handler signature for login results; unlike the other handlers here, its sender is typed
 * object, not CTPTrader.
 */
namespace CTPInterop
{
    public delegate void UserLoginEventHandler(object sender, UserLoginEventArgs args);
}
