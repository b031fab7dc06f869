/*
 * Public handler signature for TransferQryDetail results, taking a CTPTrader and
 * TransferQryDetailEventArgs.
 */
namespace CTPInterop
{
    public delegate void TransferQryDetailEventHandler(CTPTrader trader, TransferQryDetailEventArgs args);
}
