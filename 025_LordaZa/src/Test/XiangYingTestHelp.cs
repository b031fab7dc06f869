/*
 * Measures the latency of one quote label through the processing stages, and does nothing while
 * testBool is false. Star stamps dt when a quote whose mlabel equals label arrives, and TestPoint
 * appends the time since that stamp under a stage name to ts. End, for the watched instrument,
 * joins those entries, clears ts and logs them with the quote's volume. All state is static, so
 * calls are expected in the order Star, TestPoint, End, and a second matching Star before End
 * restarts the clock.
 */
using System;
using System.Collections.Generic;
using ObrivexQiHuoClass;

namespace LordaZa.Test
{
    public class XiangYingTestHelp
    {
        public XiangYingTestHelp()
        {

        }

        /// <summary>
        /// Gate for every public method: while false, each returns with no effect.
        /// </summary>
        private static bool testBool = false;

        /// <summary>
        /// Matched against mlabel by Star and TestPoint, and used by End as the dictionary key.
        /// </summary>
        public static int label = 880010;
        private static string instrument = "ag1706";
        /// <summary>
        /// Holds the type-initialisation time until the first matching Star replaces it.
        /// </summary>
        private static DateTime dt = DateTime.Now; //请求时时间
        private static List<string> ts = new List<string>();

        public static void Star(List<ObrivexQiHuo> jqbQiHuoList)
        {
            if (testBool)
            {

                for (int i = 0; i < jqbQiHuoList.Count; i++)
                {
                    // Each item as the single-quote Star (the list form of another version showed
                    // them on a test view, JqbUiShowDataAdp, which exists nowhere).
                    Star(jqbQiHuoList[i]);
                }
            }
        }
        
        
        public static void Star(ObrivexQiHuo jqbQiHuo)
        {
            if (testBool)
            {
                if (jqbQiHuo.mlabel == label)
                {
                    dt = DateTime.Now;
                }
            }
        }

        public static void TestPoint(string pointName,ObrivexQiHuo jqbQiHuo)
        {
            if (testBool)
            {
                if (jqbQiHuo.mlabel == label)
                {
                    // Each entry has the form "[stage  ms". Milliseconds is only the 0–999
                    // component, so 1,250 ms elapsed records 250.
                    ts.Add("[" + pointName + "  " + DateTime.Now.Subtract(dt).Milliseconds);
                }
            }
        }
        public static void TestPoint(string pointName,List<ObrivexQiHuo> jqbQiHuoList)
        {
            if (testBool)
            {
                for (int i = 0; i < jqbQiHuoList.Count; i++)
                {
                    TestPoint(pointName, jqbQiHuoList[i]);
                }
            }
        }

        public static void End(Dictionary<int, ObrivexQiHuo> jqbQihuoAllNewestDict, string instrumentId)
        {
            if (testBool)
            {
                // End does nothing for any other instrument, or when the label is absent from the
                // dictionary.
                if (instrumentId == instrument)
                {
                    if (jqbQihuoAllNewestDict.ContainsKey(label))
                    {
                        long time = DateTime.Now.Ticks - dt.Ticks;

                        // As above, elapsed.Milliseconds drops whole seconds, while time keeps the
                        // full span in ticks, at 10,000 ticks per millisecond.
                        TimeSpan elapsed = DateTime.Now.Subtract(dt);

                        ObrivexQiHuo jqbQiHuo = jqbQihuoAllNewestDict[label];
                        string str = "";
                        // Entries are joined with no separator.
                        for (int i = 0; i < ts.Count; i++)
                        {
                            str = str + ts[i];
                        }
                        // Clearing here makes the next measurement start from an empty list.
                        ts.Clear();
                        List<string> lines = new List<string>();
                        lines.Add(
                            DateTime.Now.ToString()
                            + "-Star[" + jqbQiHuo.mlabel
                            + "-receive" + DateTime.Now.Ticks
                            + "] volume[" + jqbQiHuo.mfVolume
                            + "] time[" + time + "]" + elapsed.Milliseconds


                            + ":" + str
                            );
                        LogHelp.LogError("响应测试: " + string.Join(Environment.NewLine, lines));
                    }
                }
            }
        }
    }
}
