using System;
using System.Collections.Generic;

namespace RalneDex
{
    /// <summary>
    /// 权益曲线的一个点: 时间与账户权益
    /// </summary>
    public class ObrivexDateTimeBalanceClass
    {
        public DateTime dateTime;
        public float balance;
        public DateTime assetDataTime;
        public double dongTaiQuanYi;
        public double chiCangYingKui;
        public double baoZhengJin;
        public double keYongZiJin;
        public double feiYong;
        public List<double> zhongLeiQuanYi = new List<double>();
    }
}
