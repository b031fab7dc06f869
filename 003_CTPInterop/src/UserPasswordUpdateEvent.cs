/*
 * Public handler signature for password-update results, taking a CTPTrader and
 * UserPasswordUpdateEventArgs.
 */
namespace CTPInterop
{
    public delegate void UserPasswordUpdateEventHandler(CTPTrader trader, UserPasswordUpdateEventArgs args);
}
