/*
 * Declares the contract a strategy DLL implements: two formula methods that each map an
 * InputClassForDll to an OutputClassForDll, plus timer, lifecycle, order and trade callbacks.
 */
using System;

using SolbeTix;

namespace SolbeTix
{
    // 公式接口定义。请勿修改。
    public interface InterfaceForDll
    {
        #region 策略公式

        // [策略计算]时调用。
        OutputClassForDll ZhiBiao指标(InputClassForDll inputClassForDll);
        // [回测]时调用。
        OutputClassForDll MoXing模型(InputClassForDll inputClassForDll);

        #endregion

        #region 消息接口

        void OnTimer(DateTime dateTime);
        void Exit();
        void Init();

        /// <summary>
        /// Unlike the other order callbacks, this one also receives a message string alongside the
        /// Order.
        /// </summary>
        void OnCancelOrderFailed(Order order, string msg);
        void OnOrder(Order order);
        void OnOrderCanceled(Order order);
        void OnOrderRejected(Order order);
        void OnTrade(Trade trade);

        #endregion

    }
}
