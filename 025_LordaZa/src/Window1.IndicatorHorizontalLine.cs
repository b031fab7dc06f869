/*
 * Positions the newest horizontal-line entry of one chart canvas once drawing is done. It fills
 * the last entry of that canvas's line list with a one-unit-wide level segment at the height
 * computed for the given value, coloured with the first model brush.
 */
using SolbeTix;
using ZendeVo;
using LorvaRia;
using JqbStrtctForTransNew;
using MyLovePingZhongClass;
using ObservableClass;
using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace LordaZa
{
    public partial class Window1
    {
        /// <summary>
        /// 界面完成后渲染水平线
        /// </summary>
        /// <param name="labelForTuXing"></param>
        /// <param name="indexOfCanvansForEvent"></param>
        /// <param name="shuiPingXian"></param>
        private void JqbZhiBiaoShuiPingXianJiShanLast(string labelForTuXing, int indexOfCanvansForEvent, float shuiPingXian)
        {
            try
            {
                // The current count minus one is used as the index, so the slot addressed is the
                // last element.
                int lineDeltaX1 = jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent].Count - 1;
                // The segment starts at the unit slot matching its position: with a unit width of
                // 8 and 5 entries the index is 4, so X1 = 32 and X2 = 40.
                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][lineDeltaX1].X1 = kDanYuanWidthDict[labelForTuXing] * lineDeltaX1;
                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][lineDeltaX1].X2 = jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][lineDeltaX1].X1 + kDanYuanWidthDict[labelForTuXing];
                // JqbZhiBiaoYZhiJiSuan turns the value into a Y coordinate for this chart and
                // canvas; Y2 then copies it so the segment stays level.
                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][lineDeltaX1].Y1 = JqbZhiBiaoYZhiJiSuan(labelForTuXing, shuiPingXian, indexOfCanvansForEvent);
                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][lineDeltaX1].Y2 = jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][lineDeltaX1].Y1;
                jqbZhiBiaoOrMoXingOfLinesDataForShuiPingXianDict[labelForTuXing][indexOfCanvansForEvent][lineDeltaX1].ColourValue = jqbBrushListForMoxing[0];
            }
            catch (Exception ex)
            {
                // Any error, such as an index of -1 when the list is empty, is only shown in a
                // message box; fields set before it keep their values.
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
    }
}
