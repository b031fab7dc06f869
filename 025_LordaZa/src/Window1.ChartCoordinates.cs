using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;

using ObservableClass;

namespace LordaZa
{
    [CallbackBehavior(UseSynchronizationContext = false, AutomaticSessionShutdown = false, ConcurrencyMode = ConcurrencyMode.Multiple)]// 此代码为通信回调必须的 https://msdn.microsoft.com/en-us/library/system.servicemodel.callbackbehaviorattribute.automaticsessionshutdown(v=vs.110).aspx
    [GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public partial class Window1 : CustomWindow, LordaZa.PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback, LordaZa.Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback, LordaZa.Service3ForQiHuo.IMySubscriptionService3Callback, LordaZa.IbLoginSer4.IMySubscriptionServiceCallback, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// 根据图形的标签查看图形是否可以显示
        /// </summary>
        /// <param name="labelForTuXing">图形的标签,比如jqbFenShi1m</param>
        /// <returns>返回是否可以生成这个图形</returns>
        private bool JqbGetLabelShowFromLabel(string labelForTuXing)
        {
            bool findLabelSame = false;
            try
            {
                foreach (ContentControl tabItem in this.jqbDockManager.Documents)
                {
                    if (tabItem.Tag.ToString().Contains(labelForTuXing.ToString()))
                    {
                        findLabelSame = true;
                    }
                }
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
            }
            return findLabelSame;
        }


        /// <summary>
        /// 根据图表的tabItem得到label标签值比如jqbFenShi
        /// </summary>
        internal static string JqbGetLabelForTuXingFromTabItem(ContentControl tabItem)
        {
            string labelTmp = "";
            try
            {
                if (tabItem.Tag.ToString().Contains(JqbClientConstants.AboutAreaChartTagKeyForTuXing))//以jqbFenShi开头,说明是分时图
                {
                    string tabItemTag = tabItem.Tag.ToString();
                    labelTmp = tabItemTag.Substring(0, 11);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
            }
            return labelTmp;
        }

        /// <summary>
        /// 在plot图片上,根据价格,获取对应的y轴坐标值 getPositionY
        /// </summary>
        private double JqbGetCanvansYZuoBiaoFromPriceForFenShi(string labelForTuXing, float priceTmp)
        {
            try
            {
                return canvansList[labelForTuXing][0].ActualHeight / 2 - (priceTmp - obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing][1]) * jqbFenShiDanYuanScaleYHeightDict[labelForTuXing][0];
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return 0.0;
            }
        }

        /// <summary>
        /// 在plot图片上,根据y轴坐标获取对于的价格值
        /// </summary>
        private float JqbGetPriceFromPositionYForFenShi(string labelForTuXing, double getPositionY)
        {
            try
            {
                return obrivexFenShiShowObrivexHistoryHightLowDictOfListStoreHelp[labelForTuXing][1] - (float)((getPositionY - canvansList[labelForTuXing][0].ActualHeight / 2.0) / jqbFenShiDanYuanScaleYHeightDict[labelForTuXing][0]);
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return (float)0.0;
            }
        }

        /// <summary>
        /// 在plot图片上,根据y轴坐标获取对于的成交量的值
        /// </summary>
        private float JqbGetPriceFromPositionYForFenShiVol(string labelForTuXing, double getPositionY)
        {
            try
            {
                return (float)((canvansList[labelForTuXing][1].ActualHeight - getPositionY) / jqbFenShiDanYuanScaleYHeightDict[labelForTuXing][1]);
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return (float)0.0;
            }
        }

        /// <summary>
        /// 有上下留空的情况
        /// </summary>
        private void jqbBiliJisForZhouQiZhuTu(string labelForTuXing, int indexOfCanvas, ref float fTmpHeight, ref float fTmpLow, ref float fHeightSubLowTmp, ref float fTmpZhongXing, ref float biliMin, bool liuKongNotPingFanReDrawBool)
        {
            try
            {
                fTmpHeight = kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas].Max();
                fTmpLow = kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas].Min();
                fHeightSubLowTmp = fTmpHeight - fTmpLow;
                fTmpZhongXing = (fTmpHeight + fTmpLow) / 2.0f;

                if (fHeightSubLowTmp != 0)
                {
                    if (liuKongNotPingFanReDrawBool)
                    {
                        if ((fHeightSubLowTmp / fTmpZhongXing) > biliMin)
                        {
                            kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas] = (float)(canvansList[labelForTuXing][indexOfCanvas].ActualHeight - kShangXiaLiuKong * 2) / fHeightSubLowTmp;
                        }
                        else
                        {
                            kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas] = (float)(canvansList[labelForTuXing][indexOfCanvas].ActualHeight - kShangXiaLiuKong * 2) / (fTmpZhongXing * biliMin);
                        }
                    }
                    else
                    {
                        kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas] = (float)(canvansList[labelForTuXing][indexOfCanvas].ActualHeight - kShangXiaLiuKong * 2) / fHeightSubLowTmp;
                    }
                }
                else
                {
                    kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas] = (float)(1.0);
                }

                kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas].Clear();
                kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas].Add(fTmpHeight);
                kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas].Add(fTmpLow);
                kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas].Add(fTmpZhongXing);

                biliMin = kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas];
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
            }
        }

        /// <summary>
        /// 计算周期图中某个价格的y轴坐标
        /// </summary>
        private double jqbGetCanvansYZuoBiaoFromPriceForZhouQi(string labelForTuXing, float priceTmp, int indexOfCanvas)
        {
            try
            {
                return this.JqbGetCanvasActualHeight(labelForTuXing, indexOfCanvas) / 2 - (priceTmp - kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvas][2]) * kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas];
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return 0.0;
            }
        }

        /// <summary>
        /// 得到某个价格的Y轴坐标
        /// </summary>
        private double jqbGetCanvansYZuoBiaoFromPriceForZhouQi(float priceTmp, double actualHeight, float highLowChaEr, float kDanYuanYBiLi)
        {
            try
            {
                return actualHeight / 2 - (priceTmp - highLowChaEr) * kDanYuanYBiLi;
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return 0.0;
            }
        }

        /// <summary>
        /// 得到Canvas的ActualHeight
        /// </summary>
        private double JqbGetCanvasActualHeight(string labelForTuXing, int indexOfCanvas)
        {
            return canvansList[labelForTuXing][indexOfCanvas].ActualHeight;
        }

        /// <summary>
        /// 根据屏幕上的坐标计算价格
        /// </summary>
        private float JqbGetPriceFromPositionY(string labelForTuXing, double getPositionY, int indexOfCanvasForEvent)
        {
            try
            {
                if (this.kShowCanvansJqbHistoryHightLowDictOfListStoreHelp.ContainsKey(labelForTuXing) && this.canvansList.ContainsKey(labelForTuXing) && this.kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvasForEvent].Count > 2 && this.canvansList[labelForTuXing].Count > indexOfCanvasForEvent)
                {
                    return this.kShowCanvansJqbHistoryHightLowDictOfListStoreHelp[labelForTuXing][indexOfCanvasForEvent][2] - (float)((getPositionY - this.canvansList[labelForTuXing][indexOfCanvasForEvent].ActualHeight / 2.0) / this.kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvasForEvent]);
                }
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
            }
            return (float)0.0;
        }

        /// <summary>
        /// 得到y轴坐标从成交量的值(k线图的成交量)
        /// </summary>
        private double JqbGetCanvasYZuoBiaoFromPriceForVolKXianTu(string labelForTuXing, float vol, int indexOfCanvas)
        {
            try
            {
                return this.JqbGetCanvasActualHeight(labelForTuXing, indexOfCanvas) - vol * this.kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvas];
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return 0.0;
            }
        }

        /// <summary>
        /// 根据Y轴坐标,得到成交量
        /// </summary>
        private float JqbGetVolFromPositionYForZhouQiFuTu(string labelForTuXing, double getPositionY, int indexOfCanvansForEvent)
        {
            try
            {
                return (float)((this.JqbGetCanvasActualHeight(labelForTuXing, indexOfCanvansForEvent) - getPositionY) / this.kDanYuanScanleYHeightDict[labelForTuXing][indexOfCanvansForEvent]);
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return (float)0.0;
            }
        }

        /// <summary>
        /// 根据X坐标的位置,计算出它到底在第几个单元之内?
        /// </summary>
        private int JqbGetIndexFromPositionX(string labelForTuXing, double getPostionX)
        {
            try
            {
                return (int)Math.Round((double)(getPostionX / this.kDanYuanWidthDict[labelForTuXing])) - 1;
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 根据X坐标的位置,计算出它到底在第几个单元之内?分时图使用
        /// </summary>
        private int JqbGetIndexFromPositionXForFenShi(string labelForTuXing, double getPostionX)
        {
            try
            {
                return (int)Math.Round((double)(getPostionX / this.jqbFenShiDanYuanWidthDict[labelForTuXing])) - 1;
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
                return 0;
            }
        }



        /// <summary>
        /// 创建横线的底图
        /// </summary>
#if OTHER_VERSION
        private void CreateHengXianInCanvans(string labelForTuXing, int countGeZi, int indexOfCanvansList)
        {
            try
            {
                List<Line> hengXian_ZhouQi = new List<Line>();
                ObrivexLinesDataObservableCollection hengXianDataSource_ZhouQi = new ObrivexLinesDataObservableCollection();
                for (int index = 0; index < countGeZi + 1; index++)
                {
                    hengXian_ZhouQi.Add(new Line());
                    hengXian_ZhouQi[index].Stroke = jqbBrushForZuoBiaoLine;

                    if (index == 5 || index == 10)
                    {
                        hengXian_ZhouQi[index].StrokeThickness = 5;
                    }
                    else
                    {
                        hengXian_ZhouQi[index].StrokeThickness = 1;
                    }


                    hengXianDataSource_ZhouQi.Add(new JqbLinesData() { aLine = hengXian_ZhouQi[index] });
                    this.canvansList[labelForTuXing][indexOfCanvansList].Children.Add(hengXian_ZhouQi[index]);
                }
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
            }
        }
#endif


        /// <summary>
        /// 创建横线的底图
        /// </summary>
#if OTHER_VERSION
        private void CreateHengXianInCanvansFenShiZhuTu(string labelForTuXing, int countGeZi, int indexOfCanvansList)
        {
            try
            {
                List<Line> hengXian_ZhouQi = new List<Line>();
                ObrivexLinesDataObservableCollection hengXianDataSource_ZhouQi = new ObrivexLinesDataObservableCollection();
                for (int index = 0; index < countGeZi + 1; index++)
                {
                    hengXian_ZhouQi.Add(new Line());
                    hengXian_ZhouQi[index].Stroke = jqbBrushForZuoBiaoLine;
                    hengXian_ZhouQi[index].StrokeThickness = jqbStrokeThinknessForLineWangGeZhong05;
                    if (index == 0)
                    {
                        hengXian_ZhouQi[index].StrokeThickness = jqbStrokeThicknessForLineWangGeWaiKuang1;
                    }

                    if (index == 5)
                    {
                        hengXian_ZhouQi[index].StrokeThickness = obrivexStrokeThinknessForLineXZhou2;
                    }

                    hengXianDataSource_ZhouQi.Add(new JqbLinesData() { aLine = hengXian_ZhouQi[index] });
                    this.canvansList[labelForTuXing][indexOfCanvansList].Children.Add(hengXian_ZhouQi[index]);
                }
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
            }
        }
#endif

        /// <summary>
        /// 创建横线的底图
        /// </summary>
#if OTHER_VERSION
        private void CreateHengXianInCanvansFenShiFuTu(string labelForTuXing, int countGeZi, int indexOfCanvansList)
        {
            try
            {
                List<Line> hengXian_ZhouQi = new List<Line>();
                ObrivexLinesDataObservableCollection hengXianDataSource_ZhouQi = new ObrivexLinesDataObservableCollection();
                for (int index = 0; index < countGeZi + 1; index++)
                {
                    hengXian_ZhouQi.Add(new Line());
                    hengXian_ZhouQi[index].Stroke = jqbBrushForZuoBiaoLine;
                    hengXian_ZhouQi[index].StrokeThickness = jqbStrokeThinknessForLineWangGeZhong05;
                    if (index == 9)
                    {
                        hengXian_ZhouQi[index].StrokeThickness = jqbStrokeThicknessForLineWangGeWaiKuang1;
                    }
                    hengXianDataSource_ZhouQi.Add(new JqbLinesData() { aLine = hengXian_ZhouQi[index] });
                    this.canvansList[labelForTuXing][indexOfCanvansList].Children.Add(hengXian_ZhouQi[index]);
                }
            }
            catch (Exception ep)
            {
                LogHelp.LogError(ep.ToString());
            }
        }
#endif



    }
}
