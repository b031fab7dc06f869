/*
 * Holds the row types that WPF data grids bind to for a trading report, a plain holder for one
 * loaded report, and the conversion between order-detail rows and 12-column CSV files through
 * ZendeVo.CSVHelp. Both grid row types raise PropertyChanged from some setters so that bound cells
 * refresh when a value changes. ReportLoadInfoClass only carries values, with defaults set at
 * construction. The CSV reader builds one OrderMinXiDataGridClass for each 12-field line and drops
 * all other lines. The writer emits the same twelve columns in the same order, so its output can
 * be read back by the reader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MessageBox = System.Windows.MessageBox;
using Visifire.Charts;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Media;

namespace RalneDex
{
    /// <summary>
    /// Only the six properties with backing fields call OnPropertyChanged; the auto-properties
    /// below them raise no event, so changing one of those after binding does not refresh a bound
    /// cell until the grid reads it again.
    /// </summary>
    public class ShouXuFeiDataGridClass : INotifyPropertyChanged
    {


        #region INotifyPropertyChanged的成员
        /// <summary>
        /// Backing fields for the notifying properties below; assigning them directly bypasses the
        /// change event.
        /// </summary>
        private string daiMa;
        private string nameForZhongWen;


        private float guDingValueDefault;
        private float guDingValueCurrent;

        private float biLiValueDefault;
        private float biLiValueCurrent;
        public string DaiMa
        {
            get { return daiMa; }
            set
            {
                daiMa = value;
                // Using nameof keeps the event's property name in step if the property is renamed,
                // unlike the string literals in ReportUnionDataGridClass.
                OnPropertyChanged(nameof(DaiMa));

            }
        }
        public string NameForZhongWen
        {
            get { return nameForZhongWen; }
            set
            {
                nameForZhongWen = value;
                OnPropertyChanged(nameof(NameForZhongWen));

            }
        }




        public float GuDingValueDefault
        {
            get { return guDingValueDefault; }
            set
            {
                guDingValueDefault = value;
                OnPropertyChanged(nameof(GuDingValueDefault));

            }
        }
        public float GuDingValueCurrent
        {
            get { return guDingValueCurrent; }
            set
            {
                guDingValueCurrent = value;
                OnPropertyChanged(nameof(GuDingValueCurrent));

            }
        }

        public float BiLiValueDefault
        {
            get { return biLiValueDefault; }
            set
            {
                biLiValueDefault = value;
                OnPropertyChanged(nameof(BiLiValueDefault));

            }
        }
        public float BiLiValueCurrent
        {
            get { return biLiValueCurrent; }
            set
            {
                biLiValueCurrent = value;
                OnPropertyChanged(nameof(BiLiValueCurrent));

            }
        }

        //手续费表 ShouXuFei.csv 与本地配置 JqbLocalConfig.dll.config 的列
        public string ExchangeNameDataGrid { get; set; }
        public float MeiShouJiaoEDataGrid { get; set; }
        public float MeiShouMinPriceJiaoDuDataGrid { get; set; }
        public float CreateDateDataGrid { get; set; }
        public float ModifyDateDataGrid { get; set; }
        public float jqbDUO_KAI { get; set; }
        public float jqbDUO_PING { get; set; }
        public float jqbKONG_KAI { get; set; }
        public float jqbKONG_PING { get; set; }
        public float jqbDefaultDUO_KAI { get; set; }
        public float jqbDefaultKONG_KAI { get; set; }
        public float meiShouJiaGe { get; set; }
        public float jiaoYiFangShiBaoZhengJinZhanBi_ZuiDiYuJinKouBi { get; set; }
        public float baoZhengJin { get; set; }
        public float shouXuFei_ping { get; set; }

        /// <summary>
        /// Subscribed by WPF binding when an instance is shown in a bound grid; null while nothing
        /// listens.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        /// <summary>
        /// The null check makes this a no-op when nobody is subscribed, because invoking a null
        /// delegate would throw NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }




    }








    /// <summary>
    /// ReportUnionDataGridClass是报告列表的数据类型
    /// 由于要被DataGrid绑定实现动态显示所以需要实现INotifyPropertyChanged接口
    /// </summary>


    public class ReportUnionDataGridClass : INotifyPropertyChanged
    {


        #region INotifyPropertyChanged的成员
        /// <summary>
        /// An unset dateTimeCreate is DateTime.MinValue, the default of the struct.
        /// </summary>
        private bool selectedBool;
        private string reportName;
        private DateTime dateTimeCreate;
        public bool SelectedBool
        {
            get { return selectedBool; }
            set
            {
                selectedBool = value;
                // The literal must match the property name exactly, or the bound column never
                // refreshes.
                OnPropertyChanged("SelectedBool");

            }
        }
        public string ReportName
        {
            get { return reportName; }
            set
            {
                reportName = value;
                OnPropertyChanged("ReportName");

            }
        }
        public DateTime DateTimeCreate
        {
            get { return dateTimeCreate; }
            set
            {
                dateTimeCreate = value;
                OnPropertyChanged("DateTimeCreate");

            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        protected void OnPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }


    }







    /// <summary>
    /// Public fields with no change notification; each new instance starts with empty lists, zero
    /// fee and balance totals, and the default settings below.
    /// </summary>
    public class ReportLoadInfoClass
    {
        public List<OrderMinXiDataGridClass> orderMinXiList = new List<OrderMinXiDataGridClass>();
        public float shouXuFeiMeiShou = 0;
        public float shouXuFeiSum = 0;
        public float balanceStart = 0;
        /// <summary>
        /// Allocated per instance, so this and the two lists are non-null unless a caller reassigns
        /// them.
        /// </summary>
        public SolbeTix.ObrivexZhiBiaoMoXingInfoClass jqbZhiBiaoMoXingInfoLoad = new SolbeTix.ObrivexZhiBiaoMoXingInfoClass();

        public List<SolbeTix.ObrivexHistory> obrivexQuanYiList = new List<SolbeTix.ObrivexHistory>();
        public string nameToShow = "";
        public string zhouQiString = "";
        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so an unset start or end time shows up as that
        /// value.
        /// </summary>
        public DateTime dateTimeStar = new DateTime();
        public DateTime dateTimeEnd = new DateTime();
        /// <summary>
        /// Defaults to the KongFanNamesClass.CORR_DTW constant.
        /// </summary>
        public string fuPanMoXing = KongFanNamesClass.CORR_DTW;
        public float volForData = 1000;
        public float volForTick = 10000;
        public float zhiLiangData = 88;
        public DateTime dateTimeCreate = new DateTime();
    }





    ///<summary>
    ///OrderMinXicsvReadAndWrite
    ///这是交易报告分析模型的交易最小细节的类
    ///</summary>

    public class OrderMinXicsvReadAndWrite
    {
        public OrderMinXicsvReadAndWrite()
        {
        }


        /// <summary>
        /// Converts the file's lines into order rows in file order; an empty file or one with no
        /// 12-field line gives an empty list, not null.
        /// </summary>
        public static List<OrderMinXiDataGridClass> OrderMinXicsvRead(string fileNameForOrderMinXicsv)
        {
            ///csv的样式
            ///1.序号 2.开平方向 3.成交价格 4.成交数量 5.报单价格 6.报单数量 7.开始跳动点 8.结束跳动点 9.保证金比例百分比 10.交易品种乘数 11.手续费金额定值 12.手续费比例
            //A1序号	 A2开平方向	   A3成交价格	  A4成交数量   A5报单价格  A6报单数量	A7开始跳动点	A8结束跳动点	A9保证金百分比	 A10品种乘数	A11手续费金额定值	 A12手续费比例



            List<OrderMinXiDataGridClass> orderMinXiList = new List<OrderMinXiDataGridClass>();
            List<string[]> readLineList = ZendeVo.CSVHelp.ReadCSV(fileNameForOrderMinXicsv);
            for (int i = 0; i < readLineList.Count(); i++)
            {
                OrderMinXiDataGridClass orderMinXi = new OrderMinXiDataGridClass();
                // Lines with any other field count are skipped without error; for example, an
                // 11-field line or a blank line yields nothing. A 12-field header line is not
                // skipped and would fail conversion.
                if (readLineList[i].Length == 12)
                {
                    // Each numeric column goes through Convert, which uses the current culture and
                    // throws FormatException on non-numeric text, so one bad 12-field line aborts
                    // the whole read.
                    orderMinXi.IndexNumber = (Convert.ToInt32(readLineList[i][0]));
                    // Convert.ToChar needs a string of exactly one character; "O" works, while ""
                    // or "OP" throws FormatException.
                    orderMinXi.OpenCloseFlag = Convert.ToChar(readLineList[i][1]);
                    // The two trade columns are assigned as raw text, with no conversion here.
                    orderMinXi.TradePrice = readLineList[i][2];
                    orderMinXi.TradeVolume = readLineList[i][3];
                    // Convert.ToInt32 accepts only whole-number text; for example "3500" parses
                    // but "3500.5" throws FormatException.
                    orderMinXi.OrderPrice = Convert.ToInt32(readLineList[i][4]);
                    orderMinXi.OrderVolume = Convert.ToSingle(readLineList[i][5]);
                    orderMinXi.IndexOpen = Convert.ToSingle(readLineList[i][6]);
                    orderMinXi.IndexClose = Convert.ToSingle(readLineList[i][7]);
                    orderMinXi.MarginLever = Convert.ToSingle(readLineList[i][8]);
                    orderMinXi.UnitChengShu = Convert.ToSingle(readLineList[i][9]);
                    orderMinXi.ShouXuFeiByHand = Convert.ToSingle(readLineList[i][10]);
                    orderMinXi.ShouXuFeiRatio = Convert.ToSingle(readLineList[i][11]);





                    // Because skipped lines are not added, a row's position in the list can be
                    // lower than its line number in the file.
                    orderMinXiList.Add(orderMinXi);
                }
            }
            return orderMinXiList;

        }



        /// <summary>
        /// Builds every row in memory first and then writes them all with one WriteCSV call, so an
        /// exception while building leaves the file untouched.
        /// </summary>
        public static void OrderMinXiListSaveCsv(List<OrderMinXiDataGridClass> orderMinXiList, string pathForOrderMinXi)
        {
            ///csv的样式
            ///1.序号 2.开平方向 3.成交价格 4.成交数量 5.报单价格 6.报单数量 7.开始跳动点 8.结束跳动点 9.保证金比例百分比 10.交易品种乘数 11.手续费金额定值 12.手续费比例
            //A1序号	 A2开平方向	   A3成交价格	  A4成交数量   A5报单价格  A6报单数量	A7开始跳动点	A8结束跳动点	A9保证金百分比	 A10品种乘数	A11手续费金额定值	 A12手续费比例

            List<string[]> lineForZhouQIList = new List<string[]>();
            for (int i = 0; i < orderMinXiList.Count; i++)
            {
                // A null element throws NullReferenceException at the first property access below.
                OrderMinXiDataGridClass orderMinXiDataGrid = orderMinXiList[i];

                // Each row is added at the end, so the file is written in list order.
                // Reading it back with OrderMinXicsvRead gives the rows in the same order.
                lineForZhouQIList.Add(new string[]{

                       (orderMinXiDataGrid.IndexNumber).ToString(),
                       orderMinXiDataGrid.OpenCloseFlag.ToString(),
                       orderMinXiDataGrid.TradePrice.ToString(),
                       orderMinXiDataGrid.TradeVolume.ToString(),
                       orderMinXiDataGrid.OrderPrice.ToString(),
                       orderMinXiDataGrid.OrderVolume.ToString(),
                       orderMinXiDataGrid.IndexOpen.ToString(),
                       orderMinXiDataGrid.IndexClose.ToString(),
                       orderMinXiDataGrid.MarginLever.ToString(),
                       orderMinXiDataGrid.UnitChengShu.ToString(),
                       orderMinXiDataGrid.ShouXuFeiByHand.ToString(),
                          orderMinXiDataGrid.ShouXuFeiRatio.ToString()

                   });
            }
            // ToString on the float columns uses the current culture, matching the culture-based
            // parsing in OrderMinXicsvRead when both run under the same culture.
            ZendeVo.CSVHelp.WriteCSV(pathForOrderMinXi, lineForZhouQIList);
        }
    }

}
