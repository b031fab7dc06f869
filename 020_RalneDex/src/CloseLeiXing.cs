namespace RalneDex
{
    /// <summary>
    /// Holds the two close-order type labels as static strings; other code can compare against
    /// them, so changing the text changes what matches.
    /// </summary>
    public class CloseLeiXing
    {
        //上证50多并且价格大于小周期,自定义平多仓
        public static string leiXingSellOrderClose = "上证50多并且价格大于小周期,自定义平多仓";

        //上证50空并且价格小于小周期,自定义平空仓
        public static string leiXingBuyOrderClose = "上证50空并且价格小于小周期,自定义平空仓";
    }
}
