using System;

namespace RalneDex
{
    /// <summary>
    /// 成交明细表格(dataGridForChengJiaoMinXi)的一行: 一笔开平仓交易和交易后的账户
    /// </summary>
    public class OrderMinXiDataGridClass
    {
        public int IndexNumber { get; set; }
        public char OpenCloseFlag { get; set; }
        public string OpenClose { get; set; }
        public string KaiPing { get; set; }
        public string GuiGe { get; set; }
        public DateTime DateTime { get; set; }
        public string TradePrice { get; set; }
        public string TradeVolume { get; set; }
        public int OrderPrice { get; set; }
        public float OrderVolume { get; set; }
        public float IndexOpen { get; set; }
        public float IndexClose { get; set; }
        public float MarginLever { get; set; }
        public float UnitChengShu { get; set; }
        public float ShouXuFeiByHand { get; set; }
        public float ShouXuFeiRatio { get; set; }
        public float Point { get; set; }
        public float YingKui { get; set; }
        public float QuanYi { get; set; }
        //平仓行的累计: 持仓量, 盈亏, 笔数(网页报告 MoXingHtmCreateHelp)
        public float ChiRenLiangAll { get; set; }
        public float HouYingKuiAll { get; set; }
        public int NumberAll { get; set; }

        //交易后的账户
        public string 报价时间 { get; set; }
        public string 账户净值 { get; set; }
        public string 动态权益 { get; set; }
        public string 持仓盈亏 { get; set; }
        public string 保证金 { get; set; }
        public string 可用资金 { get; set; }
        public string 手续费 { get; set; }
    }
}
