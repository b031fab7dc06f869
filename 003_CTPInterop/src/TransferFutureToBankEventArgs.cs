/*
 * Event arguments that forward response info, request ID and last-response flag to CTPEventArgs,
 * adding no fields.
 */
using System;

namespace CTPInterop
{
    public class TransferFutureToBankEventArgs : CTPEventArgs
    {
        internal TransferFutureToBankEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) :
            base(rspInfo, requestID, islast)
        {
        }
    }
}
