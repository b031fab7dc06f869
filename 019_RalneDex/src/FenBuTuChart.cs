/*
 * Builds a percentage histogram of a list of float values and loads it into two Visifire data
 * series and a y axis. The public entry point runs TongJi on a worker task. A continuation on the
 * supplied scheduler then posts ChartShow to the series' dispatcher. TongJi moves the lowest and
 * highest 5% into two tail buckets. It centres eleven buckets on the rounded mean of the remaining
 * values and counts each of those values into its nearest bucket. ChartShow turns each bucket
 * count into a share of the full list and sizes the axis from the largest share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ZendeVo;
using SolbeTix;
using Visifire.Charts;
using ClientMethodClass;
using System.Windows.Threading;

namespace RalneDex
{
    public class FenBuTuChart
    {
        public FenBuTuChart() { 
        }

        /// <summary>
        /// 参数传值改成线程安全
        /// </summary>
        /// <param name="pointList"></param>
        /// <param name="dataSerForPointFenBu2"></param>
        /// <param name="dataSerForPointFenBu"></param>
        /// <param name="axesyForPointFenBu"></param>
        /// <param name="ui"></param>
        public static void ObrivexMoXingTestChartFenBuDrawTpl(List<float> pointList, DataSeries dataSerForPointFenBu2, DataSeries dataSerForPointFenBu, Axis axesyForPointFenBu, TaskScheduler ui)
        {
            try
            {
                // An empty list draws nothing and leaves the series and axis as they were.
                if (pointList.Count() < 1)
                {
                    return;
                }

                // The closures capture these locals. TongJi replaces both through its out
                // parameters on the worker thread, and the continuation reads them only after that
                // task has completed.
                Dictionary<float, float> pointDict = new Dictionary<float, float>();
                float pInter = 0f;

                // If TongJi throws, the task faults and OnlyOnRanToCompletion skips the drawing,
                // so the catch below only sees errors raised while starting the task.
                Task.Factory.StartNew(() =>
                {
                    FenBuTuChart.TongJi(pointList, out pointDict, out pInter);
                }).ContinueWith(resultTask => 
                {             
                    // Chart objects are updated through the series' dispatcher at SystemIdle
                    // priority, so the redraw waits until other pending UI work is done.
                    dataSerForPointFenBu.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        FenBuTuChart.ChartShow(pointList, dataSerForPointFenBu2, dataSerForPointFenBu, axesyForPointFenBu, pointDict, pInter);
                    }), DispatcherPriority.SystemIdle);
                    }, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, ui);
            }
            catch (System.Exception ex)
            {
                ZendeVo.ObrivexMsgBox.ObrivexMsgBoxErrorExceptionEx(ex);
            }
        }

        /// <summary>
        /// //每次统计下1%的价格区间，最终10条信息
        /// </summary>
        /// <param name="pointList"></param>
        /// <param name="pointDict"></param>
        /// <param name="pInter"></param>
        private static void TongJi(List<float> pointList, out Dictionary<float, float> pointDict, out float pInter)
        {
            // The method works on a copy so the caller's list keeps its order and full count,
            // which ChartShow later uses as the total.
            pointDict = new Dictionary<float, float>();
            List<float> pointListCopy = new List<float>();
            foreach (float p in pointList)
            {
                pointListCopy.Add(p);
            }

            // Sorting puts the extremes at both ends, so the trimming loops can remove from the
            // front and the back.
            pointListCopy.Sort();

            float pReal;//修改显示区间范围
            pReal = 0.05f;

            int num;//前后平均区间个数
            // This is the number of values trimmed from each end: 100 values give 5. Fewer than 20
            // values give 0, so no tail buckets are made and nothing is removed.
            num = (int)(pointList.Count() * pReal);

            for (int i = 0; i < num; i++)
            {
                if (i == 0)
                {
                    // The whole low tail is counted under one key, the smallest value rounded to
                    // one decimal, with a count of num.
                    pointDict.Add((float)Math.Round(pointListCopy[0], 1), num);
                }

                pointListCopy.RemoveAt(0);                
            }

            for (int i = 0; i < num; i++)
            {
                if (i == 0)
                {
                    float hKey = (float)Math.Round(pointListCopy[pointListCopy.Count() - 1], 1);
                    // If both tails round to the same key, their counts are added together.
                    if (pointDict.ContainsKey(hKey))
                    {
                        pointDict[hKey] += num;
                    }
                    else
                    {
                        pointDict.Add(hKey, num);
                    }
                }

                pointListCopy.RemoveAt(pointListCopy.Count() - 1);
            }

            float pMax = pointListCopy.Max();
            float pMin = pointListCopy.Min(); 

            //修改，区间显示个数修改为10个
            int tMin = 10;
            // Bucket width is a tenth of the trimmed range rounded to a whole number, so a range
            // of 40 gives 4. A range under 5 gives 0, and every grid key then collapses onto the
            // mean.
            pInter = (float)Math.Round((pMax - pMin) / tMin, 0);
            float mReal;
            mReal = (float)Math.Round(pointListCopy.Sum() / pointListCopy.Count(), 0);

            // i runs from -5 to 5 and seeds eleven grid keys mReal + i*pInter with zero counts.
            // With mReal 50 and pInter 4, the keys are 30, 34, ..., 70.
            for (int i = -tMin / 2; i < 1 + tMin / 2; i++)
            {
                if (!pointDict.ContainsKey(mReal + i * pInter))
                {
                    pointDict.Add(mReal + i * pInter, 0);
                }
            }            

            //修正次数均值（非总价格区间，而是剩余价格区间的次数均值）
            pointDict = ClientMethodClass.ObrivexDictHelp.ObrivexDictSortByKey(pointDict);

            // Each trimmed value goes to the nearest grid key. The cut points sit half a width
            // either side of each key, and anything 4.5 widths or more from the mean is clamped to
            // the outermost key. With mReal 50 and pInter 4, 57 is 1.75 widths above the mean and
            // lands on 58, while 45 is 1.25 below and lands on 46. Because each tail carries num,
            // the counts add up to the full list size.
            foreach (float s in pointListCopy)
            {
                float q;
                ///修正二
                if (s >= mReal - pInter / 2)
                {
                    //五个坐标极限，根据目前9个坐标轴来
                    if (s >= mReal + 2.5 * pInter)//结果是3.5或者4.5，五点靠近比较近
                    {
                        if (s >= mReal + 3.5 * pInter)//结果是4.5
                        {
                            if (s >= mReal + 4.5 * pInter)
                            {
                                q = mReal + 5 * pInter;
                            }
                            else
                            {
                                q = mReal + 4 * pInter;
                            }
                        }
                        else
                        {
                            q = mReal + 3 * pInter;
                        }
                    }
                    else//小于五点靠近  结果是1.5或者0.5
                    {
                        if (s >= mReal + 0.5 * pInter)//0.5右边的对应1.5区间
                        {
                            if (s >= mReal + 1.5 * pInter)
                            {
                                q = mReal + 2 * pInter;
                            }
                            else
                            {
                                q = mReal + 1 * pInter;
                            }
                        }
                        else
                        {
                            q = mReal;
                        }
                    }
                }
                else//五点都偏向左端
                {
                    if (s < mReal - 2.5 * pInter)
                    {
                        if (s < mReal - 4.5 * pInter)
                        {
                            q = mReal - 5 * pInter;
                        }
                        else if (s < mReal - 3.5 * pInter)
                        {
                            q = mReal - 4 * pInter;
                        }
                        else
                        {
                            q = mReal - 3 * pInter;
                        }
                    }
                    else
                    {
                        if (s < mReal - 1.5 * pInter)
                        {
                            q = mReal - 2 * pInter;
                        }
                        else
                        {
                            q = mReal - 1 * pInter;
                        }
                    }
                }
                
                // q is computed with the same float expression used when seeding, so it matches a
                // seeded key. A missing key is added with a count of one.
                if (pointDict.ContainsKey(q))                
                {
                    float t = pointDict[q];                    
                    pointDict[q] = t + 1;
                }
                else
                {
                    pointDict.Add(q, 1);
                }
            }            
        }

        /// <summary>
        /// 柱状图绘制 pointList作为总个数统计
        /// </summary>
        /// <param name="pointList"></param>
        /// <param name="dataSerForPointFenBu"></param>
        /// <param name="axesyForPointFenBu"></param>
        /// <param name="pointDict"></param>
        /// <param name="pInter"></param>
        private static void ChartShow(List<float> pointList, DataSeries dataSerForPointFenBu2, DataSeries dataSerForPointFenBu, Axis axesyForPointFenBu, Dictionary<float, float> pointDict, float pInter)
        {
            dataSerForPointFenBu2.DataPoints.Clear();

            int i = 0;
            // Each bar's tooltip shows its range, key minus and plus half a width, followed by its
            // raw count. The bar height is its share of the full input list in percent, so 7 of
            // 100 values gives 7.0.
            foreach (KeyValuePair<float, float> x in pointDict)
            {
                dataSerForPointFenBu2.DataPoints.Add(new DataPoint());

                if (i == 0)
                {
                    dataSerForPointFenBu2.DataPoints.Last().ToolTipText = x.Key.ToString() + " " + x.Value.ToString();
                }

                if (i == pointDict.Count() - 1)
                {
                    dataSerForPointFenBu2.DataPoints.Last().ToolTipText = x.Key.ToString() + " " + x.Value.ToString();
                }

                dataSerForPointFenBu2.DataPoints.Last().ToolTipText = (x.Key- pInter / 2).ToString() + "~" + (x.Key+pInter / 2).ToString() + " " + x.Value.ToString();

                dataSerForPointFenBu2.DataPoints.Last().YValue = Math.Round(100f * x.Value / pointList.Count(), 1);

                i++;
            }

            dataSerForPointFenBu.DataPoints.Clear();

            i = 0;
            // The second series gets the same bars and heights, with only the range in its
            // tooltip.
            foreach (KeyValuePair<float, float> x in pointDict)
            {
                dataSerForPointFenBu.DataPoints.Add(new DataPoint());

                if (i == 0)
                {
                    dataSerForPointFenBu.DataPoints.Last().ToolTipText = x.Key.ToString();
                }

                if (i == pointDict.Count() - 1)
                {
                    dataSerForPointFenBu.DataPoints.Last().ToolTipText = x.Key.ToString();
                }                

                dataSerForPointFenBu.DataPoints.Last().ToolTipText = (x.Key-pInter /2).ToString() + "~" + (x.Key+pInter/2).ToString();

                dataSerForPointFenBu.DataPoints.Last().YValue = Math.Round(100f * x.Value / pointList.Count(), 1);

                i++;
            }

            //axis解决方案
            axesyForPointFenBu.AxisMaximum = (int)(110f * pointDict.Max(kv => kv.Value) / pointList.Count());
        }
    }
}
