/*
 * Public handler signature for logout results, taking a CTPTrader and UserLogoutEventArgs.
 */
namespace CTPInterop
{
    public delegate void UserLogoutEventHandler(CTPTrader trader, UserLogoutEventArgs args);
}
