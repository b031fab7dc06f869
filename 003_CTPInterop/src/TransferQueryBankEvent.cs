/*
 * Public handler signature for TransferQryBank results, taking a CTPTrader and
 * TransferQryBankEventArgs.
 */
namespace CTPInterop
{
    public delegate void TransferQryBankEventHandler(CTPTrader trader, TransferQryBankEventArgs args);
}
