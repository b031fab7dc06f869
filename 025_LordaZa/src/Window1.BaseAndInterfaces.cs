namespace LordaZa
{
    public partial class Window1 : CustomWindow, PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, Service3ForQiHuo.IMySubscriptionService3Callback, IbLoginSer4.IMySubscriptionServiceCallback

    {
    }
}
