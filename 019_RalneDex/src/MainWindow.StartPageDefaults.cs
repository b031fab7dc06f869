/*
 * Fills the start page's selection boxes with their fixed choices and default selections before
 * any run is set up. The method lists model names from two dictionaries, bar periods and special
 * conditions, lot and fee pairs, trade direction, a one-year date range, replay model, fee values,
 * mode, data count, optimisation type and target codes. Defaults are mostly picked by position, so
 * each SelectedIndex depends on the order of the Add calls above it.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ServiceModel;
using RalneDex.Service3ForSubDataBase;
using SolbeTix;
using ObservableClass;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
namespace RalneDex
{
    public partial class MainWindow : Window, IMySubscriptionService3Callback
    {
        #region 初始化用户界面参数
        /// <summary>
        /// Entries are added to the boxes' existing items, so a second call on the same window
        /// would list every entry twice.
        /// </summary>
        void JqbMoXingTestFirstPageSetValue()
        {
            // Each key is inserted at position 0, so these keys end up in reverse order of the
            // dictionary's enumeration. The later inserts at position 0 push them further down.
            foreach (string str in obrivexZhiBiaoMoXingInfoDictForMoXingDiy.Keys.ToList())
            {
                comboBoxForEa.Items.Insert(0, str);
            }
            // Inserted after the Diy keys and before the NeiZhi keys. The final order is NeiZhi
            // keys reversed, then this entry, then Diy keys reversed.
            comboBoxForEa.Items.Insert(0, "AllJinJiaoJieAiDingEa");
            foreach (string str in obrivexZhiBiaoMoXingInfoDictForMoXingNeiZhi.Keys.ToList())
            {
                comboBoxForEa.Items.Insert(0, str);
            }
            InitMuBiaoCombox();
            comboBoxForZhouQi.Items.Add(EnumPeriod.Min1.ToString());
            comboBoxForZhouQi.Items.Add(EnumPeriod.Min3.ToString());
            comboBoxForZhouQi.Items.Add(EnumPeriod.Min5.ToString());
            comboBoxForZhouQi.Items.Add(EnumPeriod.Min15.ToString());
            comboBoxForZhouQi.Items.Add(EnumPeriod.Min30.ToString());
            comboBoxForZhouQi.Items.Add(EnumPeriod.Min60.ToString());
            comboBoxForZhouQi.Items.Add(EnumPeriod.Daily.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.KLineOverZero.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.KLineMoreF.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.CCIOpenSell.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengC.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengB.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengA.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengC120.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengB15.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengA1F.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengOpen125.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengGuZhenOpenBottom.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengA10_120_60_30.ToString());
            comboBoxForZhouQi.Items.Add(EnumSpecialString.JinZhengA13DF35.ToString());
            // Index 6 counts Min1 through Min60 as 0 to 5, so the default is Daily and not one of
            // the special conditions added after it.
            comboBoxForZhouQi.SelectedIndex = 6;
            //特殊的条件可能要求特定的收续费用
            //前面是几手，后面是几倍交易手续费
            comboBoxForZiJin.Items.Add("1 1");//更近5日计算什么的还是需要要1手的
            comboBoxForZiJin.Items.Add("1 3");
            comboBoxForZiJin.Items.Add("1 5");
            comboBoxForZiJin.Items.Add("2 1");
            comboBoxForZiJin.Items.Add("2 3");
            // Index 2 selects "1 5", meaning one lot at five times the trading fee.
            comboBoxForZiJin.SelectedIndex = 2;
            comboBoxForDirect.Items.Add(EnumDirect.空.ToString());
            comboBoxForDirect.Items.Add(EnumDirect.多.ToString());
            comboBoxForDirect.Items.Add("双向");
            // Index 2 selects the third entry, "双向", which is a plain string and not an EnumDirect
            // value.
            comboBoxForDirect.SelectedIndex = 2;

            // The default range runs from 365 days before today up to today.
            datePickerForStart.SelectedDate = DateTime.Today.AddDays(-365);

            datePickerForEnd.SelectedDate = DateTime.Today;

            comboBoxForEa.SelectedItem = "AllJinJiaoJieAiDingEa";

            comboBoxForFuPanMoXing.Items.Add("自身复盘模型");//0
            comboBoxForFuPanMoXing.Items.Add(EnumFuPanMoXing.用假期循环模型复盘.ToString());//1
            comboBoxForFuPanMoXing.Items.Add(EnumFuPanMoXing.用月循环模型复盘.ToString());//2
            // Index 0 is "自身复盘模型", the first entry, as the trailing index comments show.
            comboBoxForFuPanMoXing.SelectedIndex = 0;

            // No SelectedIndex is set for this box, so it starts with nothing selected. The values
            // stay in the order they are added.
            comboBoxForShouXuFei.Items.Add("1.0");
            comboBoxForShouXuFei.Items.Add("101.0");
            comboBoxForShouXuFei.Items.Add("102.0");
            comboBoxForShouXuFei.Items.Add("103.0");
            comboBoxForShouXuFei.Items.Add("104.0");
            comboBoxForShouXuFei.Items.Add("105.0");
            comboBoxForShouXuFei.Items.Add("106.0");
            comboBoxForShouXuFei.Items.Add("107.0");
            comboBoxForShouXuFei.Items.Add("108.0");
            comboBoxForShouXuFei.Items.Add("109.0");
            comboBoxForShouXuFei.Items.Add("10.0");
            comboBoxForShouXuFei.Items.Add("110.0");
            comboBoxForShouXuFei.Items.Add("111.0");
            comboBoxForShouXuFei.Items.Add("112.0");
            comboBoxForShouXuFei.Items.Add("113.0");
            comboBoxForShouXuFei.Items.Add("114.0");
            comboBoxForShouXuFei.Items.Add("115.0");

            comboBoxForMoShi.Items.Add("训练模式");
            comboBoxForMoShi.Items.Add("复盘模式");
            comboBoxForMoShi.SelectedIndex = 0;

            comboBoxForCountOfDataNeed.Items.Add("3");
            comboBoxForCountOfDataNeed.Items.Add("23");
            comboBoxForCountOfDataNeed.Items.Add("61");
            comboBoxForCountOfDataNeed.Items.Add("121");
            comboBoxForCountOfDataNeed.Items.Add("241");
            comboBoxForCountOfDataNeed.Items.Add("421");
            comboBoxForCountOfDataNeed.Items.Add("521");
            comboBoxForCountOfDataNeed.Items.Add("999");
            // Index 5 selects "421" from the list above.
            comboBoxForCountOfDataNeed.SelectedIndex = 5;

            comboBoxForYouHua.Items.Add(EnumYouHuaType.暴力优化平台.ToString());
            comboBoxForYouHua.Items.Add(EnumYouHuaType.暴力优化测试1.ToString());
            comboBoxForYouHua.Items.Add(EnumYouHuaType.暴力优化测试2.ToString());
            comboBoxForYouHua.SelectedIndex = 0;

            //初始化 目标代码
            foreach (string mubiaostring in MuBiao.muBiaoList)
            {
                // Targets appear in the order of MuBiao.muBiaoList.
                comboBoxForMuBiao.Items.Add(mubiaostring);
            }
            // Selects the first target in the list.
            comboBoxForMuBiao.SelectedIndex = 0;
        }
        #endregion
    }
}
