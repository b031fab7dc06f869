using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using ObservableClass;
using MyLovePingZhongClass;

namespace LordaZa
{
    ///AVL、成交量 计算助手
    class AvlAndVolHelp
    {
        //执行各种操作引发的误差允许
        static float jqbYunXuWuCha = 0.000001f;

        //计算数据段某字段的AVL
#if OTHER_VERSION
        public static List<float> JqbAvl(List<float> jqbAmountIn, List<float> jqbVolIn, int label)
        {
            List<float> jqbAvl = new List<float>();
            try
            {
                // Mismatched lengths or empty input yield an empty list rather than a partial one.
                if (jqbAmountIn.Count != jqbVolIn.Count || jqbAmountIn.Count == 0)
                {
                    return jqbAvl;
                }

                for (int i = 0; i < jqbAmountIn.Count; i++)
                {
                    // Values at or below the tolerance count as zero, so tiny float leftovers do
                    // not produce averages.
                    if (jqbAmountIn[i] > jqbYunXuWuCha)
                    {
                        if (jqbVolIn[i] > jqbYunXuWuCha)
                        {
                            jqbAvl.Add(JqbAvlDanyuanJis(jqbAmountIn[i], jqbVolIn[i], label));
                        }
                        else
                        {
                            // With zero volume the previous average is repeated; with no previous
                            // value 0 is added, so results stay aligned with the input indices.
                            if (jqbAvl.Count > 0)
                            {
                                // Takes the last value added, which is the one for position i - 1.
                                jqbAvl.Add(jqbAvl[jqbAvl.Count - 1]);
                            }
                            else
                            {
                                jqbAvl.Add(0);
                            }
                        }
                    }
                    else
                    {
                        jqbAvl.Add(0);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageHelp.JqbDebug(ex.ToString());
            }

            return jqbAvl;
        }
#endif

        //根据label，计算Avl的定义方法
#if OTHER_VERSION
        public static float JqbAvlDanyuanJis(float jqbAmountIn, float jqbVolIn, int label)
        {
            // User-defined labels carry the value itself, so no division is applied.
            if (OrderLabelHelp.JqbIsUserDefIdType(label))
            {
                return (jqbAmountIn);
            }
            // Below 990000 the volume is scaled by 100; for example amount 5000 and volume 10 give
            // 5000 / 1000 = 5.
            if (label < 990000)
            {
                return (jqbAmountIn / (jqbVolIn * 100f));
            }
            else
            {
                return (jqbAmountIn / jqbVolIn);
            }
        }
#endif

        //产生属性行情数据的“成交量”“分钟量”“30分钟分量”等不同成交量
#if OTHER_VERSION
        public static List<float> JqbVol(List<float> jqbVolSumIn, UInt32 timeOfFirstData, int label)
        {
            List<float> jqbVol = new List<float>();

            // Futures data arrives as running totals, so each interval's volume is the difference
            // from the previous total.
            if (!OrderLabelHelp.JqbIsUserDefIdType(label))//期货指标计算
            {
                if (timeOfFirstData == 0)//第一个时间为0
                {
                    for (int i = 0; i < jqbVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            jqbVol.Add(jqbVolSumIn[i]);
                        }
                        else if (jqbVolSumIn[i] < jqbYunXuWuCha || jqbVolSumIn[i - 1] < jqbYunXuWuCha)
                        {
                            jqbVol.Add(0);
                        }
                        else
                        {
                            // Example: totals 120 then 150 give 30 for the second interval.
                            jqbVol.Add(jqbVolSumIn[i] - jqbVolSumIn[i - 1]);//后一个成交量减去前一个成交量
                        }
                    }
                }
                else//第一个时间不为0
                {
                    DateTime dt = SolbeTix.MyDateTimeHelp.JqbUInt32ConvertDateTime(timeOfFirstData);

                    for (int i = 0; i < jqbVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            // When timestamps exist, the first value counts only if the series
                            // starts at 09:25; otherwise it may contain volume from before the
                            // window and is set to 0.
                            if ((SolbeTix.MyDateTimeHelp.JqbGetHour(ref dt) == 9) && (SolbeTix.MyDateTimeHelp.JqbGetMinute(ref dt) == 25))
                            {
                                jqbVol.Add(jqbVolSumIn[i]);
                            }
                            else
                            {
                                jqbVol.Add(0);
                            }
                        }
                        else if (jqbVolSumIn[i] < jqbYunXuWuCha || jqbVolSumIn[i - 1] < jqbYunXuWuCha)
                        {
                            jqbVol.Add(0);
                        }
                        else
                        {
                            jqbVol.Add(jqbVolSumIn[i] - jqbVolSumIn[i - 1]);//后一个成交量减去前一个成交量
                        }
                    }
                }
             }
            else//自定义指标计算
            {
                // User-defined series already hold per-interval values, so they are copied; a
                // value near zero gives 0.
                if (timeOfFirstData == 0)//第一个时间为0
                {
                    for (int i = 0; i < jqbVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            jqbVol.Add(jqbVolSumIn[i]);
                        }
                        else if (jqbVolSumIn[i] < jqbYunXuWuCha)
                        {
                            jqbVol.Add(0);
                        }
                        else
                        {
                            jqbVol.Add(jqbVolSumIn[i]);
                        }
                    }
                }
                else//第一个时间不为0
                {
                    DateTime dt = SolbeTix.MyDateTimeHelp.JqbUInt32ConvertDateTime(timeOfFirstData);

                    for (int i = 0; i < jqbVolSumIn.Count; i++)
                    {
                        if (i == 0)
                        {
                            if ((SolbeTix.MyDateTimeHelp.JqbGetHour(ref dt) == 9) && (SolbeTix.MyDateTimeHelp.JqbGetMinute(ref dt) == 25))
                            {
                                jqbVol.Add(jqbVolSumIn[i]);
                            }
                            else
                            {
                                jqbVol.Add(0);
                            }
                        }
                        else if (jqbVolSumIn[i] < jqbYunXuWuCha)
                        {
                            jqbVol.Add(0);
                        }
                        else
                        {
                            jqbVol.Add(jqbVolSumIn[i] );
                        }
                    }
                }
            }

            return (jqbVol);
        }
#endif

    }
}
