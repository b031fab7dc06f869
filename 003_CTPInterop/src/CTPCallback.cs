/*
 * Copies native callback data into managed objects and defines the event-argument types that carry
 * CTP responses to subscribers. The generic helper reads a struct out of a native pointer, or
 * returns a fresh default instance when the pointer is zero. The non-generic helper turns
 * fixed-size byte fields in code page 936 into strings. The response events share the CTPEventArgs
 * base, which holds the response info, the request ID and the last-in-batch flag.
 */
using SolbeTix;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CTPInterop
{
    //
    // PInvokeUtility
    // 非託管記憶體封送處理輔助類別
    //
    internal class PInvokeUtility<T> where T : new()
    {
        /// <summary>
        /// 將 IntPtr 指標指向的非託管記憶體區塊封送處理至新配置的指定型別 T 的受管理物件，並傳回此物件。
        /// </summary>
        /// <param name="handler">指向要轉換的非託管物件的指標。</param>
        /// <returns>新配置的、表示非託管記憶體區塊中資料的物件型別T。如果 handler 參數為 IntPtr.Zero，則此方法傳回新建立的 T。</returns>
        internal static T GetObjectFromIntPtr(IntPtr handler)
        {
            // A zero pointer yields new T() instead of throwing, so callers such as the login and
            // depth-data handlers get an object with default field values when native code passes
            // no data.
            return (handler == IntPtr.Zero) ? (new T()) : ((T)Marshal.PtrToStructure(handler, typeof(T)));
        }

        /// <summary>
        /// 將 IntPtr 指標指向的非託管記憶體區塊封送處理至指定的受管理物件。這個方法不配置新的物件。
        /// </summary>
        /// <param name="handler">指向要轉換的非受控物件的指標。</param>
        /// <param name="o">用來接收非受控物件資料的物件。</param>
        internal static void SetObjectFromIntPtr(IntPtr handler, object o)
        {
            // o is filled in place, so it must be a reference-type object whose layout matches the
            // native block. Unlike the generic getter, this method does not screen out a zero
            // handler.
            Marshal.PtrToStructure(handler, o);
        }
    }

    //
    // PInvokeUtility
    // 提供以下API
    // GetGB2312String
    //
    internal class PInvokeUtility
    {
        private static System.Text.Encoding encodingGB2312 = System.Text.Encoding.GetEncoding(936);

        /// <summary>
        /// 字元轉換，GB2312 位元組轉字串
        /// </summary>
        /// <param name="str">原始位元組</param>
        /// <returns>轉換後的字串</returns>
        internal static string GetGB2312String(byte[] str)
        {
            if (str == null)
            {
                return "";
            }
            else
            {
                byte[] bytes = System.Text.Encoding.Convert(encodingGB2312, System.Text.Encoding.Unicode, str);
                // Native text arrives in fixed-size buffers padded with zero bytes. new char[1]
                // holds a single '\0', so TrimEnd strips that padding; for example, the bytes for
                // "OK" followed by zeros decode to "OK".
                return System.Text.Encoding.Unicode.GetString(bytes).TrimEnd(new char[1]);
            }
        }
    }

    //
    // CTPEventArgs
    // Event 基底類別
    //
    public class CTPEventArgs : EventArgs
    {
        public CTPResponseInfo ResponseInfo;
        public bool Islast;
        public int RequestID;

        internal CTPEventArgs(CTPResponseInfo rspInfo, int requestID, bool islast)
        {
            this.ResponseInfo = rspInfo;
            this.RequestID = requestID;
            this.Islast = islast;
        }
        internal CTPEventArgs()
        {
        }
    }

    //
    // UserLoginEventArgs
    // 登入事件
    //
    public class UserLoginEventArgs : CTPEventArgs
    {
        public Object Sender;
        internal UserLoginEventArgs(Object sender, CTPResponseInfo rspInfo, int requestID, bool islast) : base(rspInfo, requestID, islast)
        {
            this.Sender = sender;
        }
    }

    //
    // ErrorEventArgs
    // 錯誤事件
    //
    public class ErrorEventArgs : CTPEventArgs
    {
        internal ErrorEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) : base(rspInfo, requestID, islast) { }
    }

    //
    // ErrorReturnOrderActionEventArgs
    // Error及Return委託（動作）回報事件
    //
    public class ErrorReturnOrderActionEventArgs : CTPEventArgs
    {
        internal ErrorReturnOrderActionEventArgs(IntPtr data, CTPResponseInfo rspInfo, int requestID, bool islast) : base(rspInfo, requestID, islast) { }
    }

    //
    // ErrorReturnOrderInsertEventArgs
    // Error及Return委託（下單）事件
    //
    public class ErrorReturnOrderInsertEventArgs : CTPEventArgs
    {
        public CThostFtdcInputOrderField Order;
        /// <summary>
        /// Order-insert errors always carry request ID 0 and are marked last, because the base
        /// constructor is called with those fixed values.
        /// </summary>
        internal ErrorReturnOrderInsertEventArgs(CThostFtdcInputOrderField order, CTPResponseInfo rspInfo) : base(rspInfo, 0, true) { this.Order = order; }
    }

    //
    // FrontConnectedEventArgs
    // CTP前置機連結事件
    //
    public class FrontConnectedEventArgs
    {
        public FrontConnectedEventArgs() { }
    }
}
