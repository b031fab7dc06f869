namespace ObrivexOrder
{
    /// <summary>
    /// CTP trading account (资金账户).
    /// </summary>
    public class CtpAccount
    {
        public double Available;
    }
}
