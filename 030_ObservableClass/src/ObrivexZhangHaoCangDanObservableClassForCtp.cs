/*
 * Holds one account position row as a bindable object. Each setter stores its value in the backing
 * field and then raises PropertyChanged with the property's name, so bound views refresh that
 * cell. Setters do not compare old and new values, so assigning the same value still raises the
 * event. The collection subclass adds nothing to ObservableCollection, which reports rows being
 * added, removed or replaced. Edits inside a row reach the view only through that row's own
 * PropertyChanged.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace ObservableClass
{
    /// <summary>
    /// 定义展示账号持仓显示明细的ViewModels
    /// </summary>
    public class ObrivexZhangHaoCangDanObservableClassForCtp : INotifyPropertyChanged
    {
        private string instrumentID;
        /// <summary>
        /// 合约号
        /// </summary>
        public string InstrumentID
        {
            get => this.instrumentID;
            set
            {
                // The field is written before notifying, so a listener that reads InstrumentID
                // inside its handler already gets the new value; every setter below keeps the same
                // order.
                this.instrumentID = value;
                // nameof ties the event's property name to the property, so renaming it cannot
                // leave bindings listening for a stale string.
                this.OnPropertyChanged(nameof(this.InstrumentID));
            }
        }

        private string direction;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public string Direction
        {
            get => this.direction;
            set
            {
                this.direction = value;
                this.OnPropertyChanged(nameof(this.Direction));
            }
        }

        /// <summary>
        /// Lot counts here are float rather than an integer type, so fractional values can be
        /// stored and shown.
        /// </summary>
        private float position;
        /// <summary>
        /// 持仓（手数）
        /// </summary>
        public float Position
        {
            get => this.position;
            set
            {
                this.position = value;
                this.OnPropertyChanged(nameof(this.Position));
            }
        }

        private float ydPosition;
        /// <summary>
        /// 上次持仓(昨仓) ，跨日交易才有
        /// </summary>
        public float YdPosition
        {
            get => this.ydPosition;
            set
            {
                this.ydPosition = value;
                this.OnPropertyChanged(nameof(this.YdPosition));
            }
        }

        private float openVolume;
        /// <summary>
        /// 开仓量（手数）
        /// </summary>
        public float OpenVolume
        {
            get => this.openVolume;
            set
            {
                this.openVolume = value;
                this.OnPropertyChanged(nameof(this.OpenVolume));
            }
        }

        private float dongJieVol;
        /// <summary>
        /// 冻结量
        /// </summary>
        public float DongJieVol
        {
            get => this.dongJieVol;
            set
            {
                this.dongJieVol = value;
                this.OnPropertyChanged(nameof(this.DongJieVol));
            }
        }

        private float chiChangJunJia;
        /// <summary>
        /// 持仓均价
        /// </summary>
        public float ChiChangJunJia
        {
            get => this.chiChangJunJia;
            set
            {
                this.chiChangJunJia = value;
                this.OnPropertyChanged(nameof(this.ChiChangJunJia));
            }
        }

        private float positionProfit;
        /// <summary>
        /// 逐笔持仓盈亏
        /// </summary>
        public float PositionProfit
        {
            get => this.positionProfit;
            set
            {
                this.positionProfit = value;
                this.OnPropertyChanged(nameof(this.PositionProfit));
            }
        }

        private float closeProfit;
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public float CloseProfit
        {
            get => this.closeProfit;
            set
            {
                this.closeProfit = value;
                this.OnPropertyChanged(nameof(this.CloseProfit));
            }
        }

        private float useMargin;
        /// <summary>
        /// 占用保证金
        /// </summary>
        public float UseMargin
        {
            get => this.useMargin;
            set
            {
                this.useMargin = value;
                this.OnPropertyChanged(nameof(this.UseMargin));
            }
        }

        /// <summary>
        /// Unlike the other numeric fields, this rate is a double, which keeps more precision than
        /// the float fields.
        /// </summary>
        private double obrivexPMarginRateByMoney;
        /// <summary>
        /// 保证金率（按金额）
        /// </summary>
        public double ObrivexPMarginRateByMoney
        {
            get => this.obrivexPMarginRateByMoney;
            set
            {
                this.obrivexPMarginRateByMoney = value;
                this.OnPropertyChanged(nameof(this.ObrivexPMarginRateByMoney));
            }
        }

        /// <summary>
        /// The hedge type is kept as display text, not an enum, so the view shows whatever string
        /// is assigned.
        /// </summary>
        private string hedgeFlagType;
        /// <summary>
        ///投机 套利 保值 组合投机套保等
        /// </summary>
        public string HedgeFlagType
        {
            get => this.hedgeFlagType;
            set
            {
                this.hedgeFlagType = value;
                this.OnPropertyChanged(nameof(this.HedgeFlagType));
            }
        }

        private string jiaoYiSuo;
        /// <summary>
        /// 交易所
        /// </summary>
        public string JiaoYiSuo
        {
            get => this.jiaoYiSuo;
            set
            {
                this.jiaoYiSuo = value;
                this.OnPropertyChanged(nameof(this.JiaoYiSuo));
            }
        }

        /// <summary>
        /// 属性变更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性被修改的情况下进行通知
        /// </summary>
        /// <param name="info">属性的名字</param>
        protected void OnPropertyChanged(string info)
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers the handler is null and the call is skipped; each notification
            // allocates a new PropertyChangedEventArgs.
            handler?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }

    /// <summary>
    /// 为了持仓数据表格修饰用的Observable类
    /// </summary>
    public class ObrivexGridViewForZhangHaoCangDanObservableCollectionForCtp : ObservableCollection<ObrivexZhangHaoCangDanObservableClassForCtp>
    {

    }

}
