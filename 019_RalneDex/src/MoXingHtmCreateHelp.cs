/*
 * Builds a set of HTML report pages from one template file. ReadMoBan loads the template into the
 * shared static builder. WriteFile fills in the title and version, then writes many page variants
 * that differ only in how placeholders are filled or hidden. It finishes by building a
 * trade-detail table row by row with MingXiStringBuildAppend and writing it into one more page.
 * WriteHtm writes each page as UTF-8 into the target folder. Every method catches its own
 * exceptions and logs them, so no error reaches the caller.
 */
using System;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace RalneDex
{
    /// <summary>
    /// 标题：将直接生成的List转成网页类
    /// 介绍：将直接生成的List转成网页类
    /// </summary>
    public class MoXingHtmCreateHelp
    {
        /// <summary>
        /// 空的构造函数，没有用
        /// </summary>
        public MoXingHtmCreateHelp()
        {

        }

        /// <summary>
        /// 字符串构造对象
        /// </summary>
        static StringBuilder htmStringBuilder = new StringBuilder();
        /// <summary>
        /// 编码
        /// </summary>
        static Encoding code = Encoding.GetEncoding("utf-8");
        /// <summary>
        /// 保存目录
        /// </summary>
        public static string obrivexAppStartPath = Environment.CurrentDirectory;
        /// <summary>
        /// 写模型报告文件
        /// </summary>
        /// <param name="moXingName">模型报告的名称</param>
        /// <param name="softVer">软件版本</param>
        /// <param name="canShuValue">模型参数</param>
        /// <param name="orderMinXiList">模型的交易明细</param>
        /// <param name="htmToCreatePath">保存路径</param>
        /// <param name="orderMinXiSortedBool">明细是否排序标记</param>
        public static void WriteFile(string moXingName, string softVer, string canShuValue, List<OrderMinXiDataGridClass> orderMinXiList,
            string htmToCreatePath, bool orderMinXiSortedBool)
        {
            try
            {
                // ReadMoBan swaps in a new builder before reading, so each call starts from the
                // untouched template. If the template cannot be read, the builder stays empty or
                // partly filled, and every page below is written from that content.
                ReadMoBan();
                // These replacements change the builder itself, so the title and version carry
                // into every copy taken below and into the final detail page.
                htmStringBuilder.Replace("##TitleTxt##", moXingName);
                htmStringBuilder.Replace("##SoftVerTxt##", softVer);
                // ToString takes a copy, and string Replace returns new strings, so the builder
                // keeps its remaining placeholders for the detail page built later.
                string jieShu = htmStringBuilder.ToString();

                // In this page the detail table is empty, the table is hidden, the high-frequency
                // parameter block gets an inline hiding style, and the parameter text is filled
                // in.
                jieShu = jieShu.Replace("##mingXiTxt##", "");
                jieShu = jieShu.Replace("##tableDisplay##", "display:none;");
                jieShu = jieShu.Replace("##gaoPinCanShu##", "style=\"display:none;\"");
                jieShu = jieShu.Replace("##canShuValue##", canShuValue);
                WriteHtm("jieShu.html", jieShu, htmToCreatePath);

                // A second copy of the builder, in which the detail slot and the parameter-block
                // slot are both cleared.
                string benKong = htmStringBuilder.ToString();
                benKong = benKong.Replace("##mingXiTxt##", "");
                benKong = benKong.Replace("##gaoPinCanShu##", "");
                // The copy is saved before ##tableDisplay## is replaced, so each duoKong page
                // below can set its own display value.
                string duoKong = benKong;
                benKong = benKong.Replace("##tableDisplay##", "display:none;");
                WriteHtm("benKong.html", benKong, htmToCreatePath);
                // Among the duoKong pages, only this one sets "display:black;". All the others
                // below set "display:none;".
                WriteHtm("duoKong.html", duoKong.Replace("##tableDisplay##", "display:black;"), htmToCreatePath);
                WriteHtm("duoKongDenaly.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongEquity.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongReport.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongFuQuan.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongJianXie.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongLog.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongPage1.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongPage2.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongPage3.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongPage4.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);
                WriteHtm("duoKongPage5.html", duoKong.Replace("##tableDisplay##", "display:none;"), htmToCreatePath);

                // After all the copies are taken, the builder itself is prepared for the detail
                // page: the table-display and parameter-block placeholders are both cleared.
                htmStringBuilder.Replace("##tableDisplay##", "");
                htmStringBuilder.Replace("##gaoPinCanShu##", "");
                StringBuilder sbMingXiHtm = new StringBuilder();
                sbMingXiHtm.Append("<table>");
                // Row template for rows that are not closing trades, with nine cells.
                string jiaoYiOpen = ("<tr bgcolor=\"##tableColor##\"><td>##number##</td><td>##openDateTime##</td><td>##direction##</td><td>##qihuoCreate##</td><td>##chiRenLiang##</td><td>##price##</td><td>##profitPrice##</td><td>##totalProfit##</td><td>##kaiCangHouYingKui##</td></tr>");
                // Row template for closing trades: the same nine cells plus three running totals.
                string jiaoYiClose = ("<tr bgcolor=\"##tableColor##\"><td>##number##</td><td>##openDateTime##</td><td>##direction##</td><td>##qihuoCreate##</td><td>##chiRenLiang##</td><td>##price##</td><td>##profitPrice##</td><td>##totalProfit##</td><td>##kaiCangHouYingKui##</td><td>##chiRenLiangAll##</td><td>##houYingKuiAll##</td><td>##numberAll##</td></tr>");
                // True writes rows in list order, and false writes them from last to first. In
                // both cases i is the row's position in the list, not its position in the output.
                if (orderMinXiSortedBool)//正向遍历
                {
                    for (int i = 0; i < orderMinXiList.Count; ++i)
                    {
                        OrderMinXiDataGridClass orderMinXiDataGrid = orderMinXiList[i];
                        MingXiStringBuildAppend(sbMingXiHtm, jiaoYiOpen, jiaoYiClose, i, orderMinXiDataGrid);
                    }
                }
                else//反向遍历
                {
                    // With an empty list neither loop runs, and the page gets an empty
                    // "<table></table>".
                    for (int i = orderMinXiList.Count - 1; i > -1; i--)
                    {
                        OrderMinXiDataGridClass orderMinXiDataGrid = orderMinXiList[i];
                        // Because striping uses the list index, a reversed list of 3 rows gets i =
                        // 2, 1, 0, so the colours are "", "#EBEDFF", "", the same per row as in
                        // forward order.
                        MingXiStringBuildAppend(sbMingXiHtm, jiaoYiOpen, jiaoYiClose, i, orderMinXiDataGrid);
                    }
                }
                sbMingXiHtm.Append("</table>");
                // The finished table takes the place of the single detail placeholder in the
                // builder.
                htmStringBuilder.Replace("##mingXiTxt##", sbMingXiHtm.ToString());
                // The StringBuilder is passed as an object, and StreamWriter.Write(object) writes
                // its ToString() text.
                WriteHtm("benKongMingXi.html", htmStringBuilder, htmToCreatePath);
            }
            catch (Exception ex)
            {
                // Pages written before an exception stay on disk. Any later pages in the sequence
                // are not written.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        /// <summary>
        /// 交易明细动态文件字符附加方法
        /// </summary>
        /// <param name="mingXiStringBuild">要附加的文件对象</param>
        /// <param name="mingXiForOpen">明细开仓模板</param>
        /// <param name="mingXiForClose">明细平仓模板</param>
        /// <param name="i">第i个交易明细</param>
        /// <param name="orderMinXiDataGrid">交易明细类对象</param>
        private static void MingXiStringBuildAppend(System.Text.StringBuilder mingXiStringBuild, string mingXiForOpen, string mingXiForClose,
            int i, OrderMinXiDataGridClass orderMinXiDataGrid)
        {
            try
            {
                // Even indexes get no background and odd indexes get "#EBEDFF". For example, rows
                // 0, 1, 2 give "", "#EBEDFF", "".
                string shaoHouBackColor = "#EBEDFF";
                if (i % 2 == 0)
                {
                    shaoHouBackColor = "";
                }
                string mingXiStringValue = "";
                // Any OpenClose value other than the exact text "平仓" uses the nine-cell template.
                // If OpenClose is null, the comparison passes but the ToString call below throws.
                if (orderMinXiDataGrid.OpenClose != "平仓")
                {
                    mingXiStringValue = mingXiForOpen.Replace("##tableColor##", shaoHouBackColor)
                     .Replace("##number##", orderMinXiDataGrid.IndexNumber.ToString())
                     .Replace("##openDateTime##", orderMinXiDataGrid.DateTime.ToString())
                     .Replace("##direction##", orderMinXiDataGrid.OpenClose.ToString())
                     .Replace("##qihuoCreate##", orderMinXiDataGrid.GuiGe)
                     .Replace("##chiRenLiang##", orderMinXiDataGrid.TradeVolume.ToString())
                     .Replace("##price##", orderMinXiDataGrid.TradePrice.ToString())
                     .Replace("##profitPrice##", orderMinXiDataGrid.Point.ToString())
                     .Replace("##totalProfit##", orderMinXiDataGrid.QuanYi.ToString())
                     .Replace("##kaiCangHouYingKui##", orderMinXiDataGrid.YingKui.ToString());
                }
                else
                {
                    // Each Replace returns a new string, so the template arguments stay unchanged
                    // for the next row.
                    mingXiStringValue = mingXiForClose.Replace("##tableColor##", shaoHouBackColor)
                     .Replace("##number##", orderMinXiDataGrid.IndexNumber.ToString())
                     .Replace("##openDateTime##", orderMinXiDataGrid.DateTime.ToString())
                     .Replace("##direction##", orderMinXiDataGrid.OpenClose.ToString())
                     .Replace("##qihuoCreate##", orderMinXiDataGrid.GuiGe)
                     .Replace("##chiRenLiang##", orderMinXiDataGrid.TradeVolume.ToString())
                     .Replace("##price##", orderMinXiDataGrid.TradePrice.ToString())
                     .Replace("##profitPrice##", orderMinXiDataGrid.Point.ToString())
                     .Replace("##totalProfit##", orderMinXiDataGrid.QuanYi.ToString())
                     .Replace("##kaiCangHouYingKui##", orderMinXiDataGrid.YingKui.ToString())
                     .Replace("##chiRenLiangAll##", orderMinXiDataGrid.ChiRenLiangAll.ToString())
                     .Replace("##houYingKuiAll##", orderMinXiDataGrid.HouYingKuiAll.ToString())
                     .Replace("##numberAll##", orderMinXiDataGrid.NumberAll.ToString());
                }
                // The row is appended only after every replacement succeeds. If one throws, the
                // exception is logged, this row is left out, and the caller's loop goes on to the
                // next row.
                mingXiStringBuild.Append(mingXiStringValue);
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        /// <summary>
        /// 写HTM文件
        /// </summary>
        /// <param name="htmName">html的名称</param>
        /// <param name="htmValue">html的值</param>
        /// <param name="htmToCreatePath">html要添加的目录（可更改）</param>
        private static void WriteHtm(string htmName, object htmValue, string htmToCreatePath)
        {
            try
            {
                // The false argument means an existing file with this name is overwritten, not
                // appended to. The name is joined onto the target folder with Path.Combine.
                using (StreamWriter streamWriter =
                new StreamWriter(Path.Combine(htmToCreatePath, htmName), false, code))
                {
                    // Write(object) accepts both the string pages and the StringBuilder passed for
                    // the detail page.
                    streamWriter.Write(htmValue);
                    streamWriter.Flush();
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                // A failed write is only logged, so WriteFile goes on to the next page.
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
        /// <summary>
        /// 读取网页模板
        /// </summary>
        private static void ReadMoBan()
        {
            try
            {
                // The builder is replaced before the file is opened, so a failed read leaves it
                // empty and not holding the last template.
                htmStringBuilder = new StringBuilder();
                // The template path is relative to obrivexAppStartPath, which starts as the
                // process's current directory and, being public, can be set before WriteFile is
                // called.
                string htmlPath = Path.Combine(obrivexAppStartPath, "resourceHtml/FilejieShuChengJiaoA.html");
                using (StreamReader sr = new StreamReader(htmlPath, code))
                {
                    string line;
                    // ReadLine removes line breaks and the lines are appended with no separator,
                    // so "<p>a" and "b</p>" become "<p>ab</p>". A placeholder split across two
                    // lines is therefore joined into one piece of text.
                    while ((line = sr.ReadLine()) != null)
                    {
                        htmStringBuilder.Append(line);
                    }
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                ZendeVo.ObrivexLog.WriteExceptionLogFile(ex.ToString());
            }
        }
    }
}
