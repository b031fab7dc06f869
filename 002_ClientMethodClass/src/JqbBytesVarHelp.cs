/*
 * Packs a list of quote records into one compact byte buffer, and unpacks such a buffer back into
 * quote records for a chosen set of labels. The writer puts a four-byte record count first. Each
 * record then has a four-byte body length, four-byte fields for label, time, latest price, volume
 * and amount, ten order-book volumes, buy price 1 in full, and nine price levels stored as scaled
 * steps from a neighbouring level. Volumes and steps share a variable-width scheme in which either
 * a plain value byte or a marker byte (253, 254 or 255) sets the width. The reader skips unwanted
 * records by their body length, rebuilds prices from the steps using the 100 or 1000 multiplier
 * that the label classification picks on both sides, and takes name, open, last close, high and
 * low from a dictionary of the newest full records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using SolbeTix;//报价结构体
using JqbStrtctForTransNew;
using ClientMethodClass;
using Jqb002;
using OblaRa;
using System.Windows.Forms;
namespace ClientMethodClass
{
    /// <summary>
    /// Every field and method is static, so no state belongs to an instance, and the constructor
    /// does nothing.
    /// </summary>
    public class JqbBytesVarHelp
    {
        public JqbBytesVarHelp()
        {
           
        }
        /// <summary>
        /// Marker written before a two-byte unsigned integer; the reader turns the three-byte group
        /// into that integer's value.
        /// </summary>
        static byte byteBZ16 = 254;
        /// <summary>
        /// Marker written before a four-byte float, used for values above 65535, so that group
        /// spans five bytes.
        /// </summary>
        static byte byteBZ32 = 255;
        /// <summary>
        /// Marker for an empty price level: it takes one byte and decodes as NaN. It is the
        /// smallest marker, so any plain value byte must be 252 or lower.
        /// </summary>
        static byte byteBzHangQingDangKong = 253;
        /// <summary>
        /// Values at or above this bound use a marker form. Values below it are written as one
        /// truncated byte, so the largest plain byte is 252 and 253 to 255 stay free for markers.
        /// </summary>
        static float int16XiaXian = 252.9999f;
        /// <summary>
        /// Upper bound for the two-byte form, the largest value a ushort holds; anything above it
        /// goes to the float form.
        /// </summary>
        static ushort int16ShangXian = 65535;
        //key是label
        static Dictionary<int, bool> jqbReportPriceXiaoShu3WeiBoolDict = new Dictionary<int, bool>();
        /// <summary>
        /// Filled together with the first dictionary by ObrivexLabelFenLei; in this class it and
        /// the next one are only passed through, never read.
        /// </summary>
        static Dictionary<string, List<int>> jqbBanKuaiFenLeiSjsDaiMaFenLei = new Dictionary<string, List<int>>();
        static Dictionary<string, List<int>> jqbBanKuaiFenLeiSZDaiMaFenLei = new Dictionary<string, List<int>>();
        /// <summary>
        /// Writes one value at the cursor using the variable-width scheme and moves the cursor past
        /// what it wrote. The empty flag is checked before the value; then values from 252.9999 up
        /// to 65535 become marker 254 plus a truncated ushort, and larger ones become marker 255
        /// plus the float. Example: 12.7 gives the single byte 12, 300 gives 254 followed by 300 in
        /// two bytes, and 70000 gives 255 followed by four float bytes. The caller must leave room
        /// in the buffer, and the largest group is five bytes.
        /// </summary>
        private static void AddVarBytesToBytesFromStructList(ref byte[] bytesForSendVarTrans, ref int indexOfBytesForVarTrans, float floatEnter, bool weiKongBool)
        {
            int tmpTagForSwitch = 0;
            // With the flag set, the value passed in does not affect the bytes written.
            if (weiKongBool)
            {
                tmpTagForSwitch = 3;
            }
            else
            {    
                // Anything below 252.9999, negative numbers included, stays on the one-byte path
                // (tag 0).
                if (floatEnter >= int16XiaXian)
                {
                    if (floatEnter > int16ShangXian)
                    {
                        tmpTagForSwitch = 2;//占5个字节
                    }
                    else
                    {
                        tmpTagForSwitch = 1;//占3个字节
                    }
                }
            }
            switch (tmpTagForSwitch)
            {
                case 0:
                    // A negative value cannot fit in an unsigned byte, so the user sees a message
                    // box with the value and 0 is written in its place. The small tolerance lets
                    // rounding noise just under zero through, and that also casts to 0.
                    if (floatEnter < -0.0000001f)
                    {
                        MessageBox.Show("AddVarBytesToBytesFromStructList方法中有问题" + floatEnter + ",置0试试");
                        floatEnter = 0;
                    }
                    // The cast drops the fraction, so 2.9 becomes 2. Values here are below
                    // 252.9999, so the byte is at most 252 and never matches a marker.
                    bytesForSendVarTrans[indexOfBytesForVarTrans] = (byte)floatEnter;
                    indexOfBytesForVarTrans = indexOfBytesForVarTrans + 1;
                    break;
                case 1:
                    bytesForSendVarTrans[indexOfBytesForVarTrans] = byteBZ16;
                    indexOfBytesForVarTrans = indexOfBytesForVarTrans + 1;
                    // The ushort cast also drops the fraction. BitConverter writes in the host
                    // byte order, and the reader must use the same order.
                    BitConverter.GetBytes((ushort)floatEnter).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);//占3个字节
                    indexOfBytesForVarTrans = indexOfBytesForVarTrans + 2;
                    break;
                case 2:
                    bytesForSendVarTrans[indexOfBytesForVarTrans] = byteBZ32;
                    indexOfBytesForVarTrans = indexOfBytesForVarTrans + 1;
                    // The float is copied unchanged, so only in this form does a large value keep
                    // its fractional part.
                    BitConverter.GetBytes((float)floatEnter).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);
                    indexOfBytesForVarTrans = indexOfBytesForVarTrans + 4;
                    break;
                case 3:
                    bytesForSendVarTrans[indexOfBytesForVarTrans] = byteBzHangQingDangKong;
                    indexOfBytesForVarTrans = indexOfBytesForVarTrans + 1;
                    break;
                // The tag is always set to 0, 1, 2 or 3 above, so this branch writes nothing.
                default:

                    break;
            }
        }
        
        //结构体数组转换为可变字节(强制字节)
        public static byte[] JqbBytesVarFromList(List<ObrivexReport> jqbReportList)
        {
            // Builds the whole packet in one scratch buffer and trims it to the bytes written.
            // Each record is a four-byte body length followed by a body that starts with the
            // label. The length counts from the label to the end of the record, so a reader at the
            // label can skip the record by adding it to its offset. An empty list gives a
            // four-byte buffer holding count 0.
            int jqbReportLtCount = jqbReportList.Count;
            // All records must fit in this 100 × 1024 × 1024 byte scratch array, which is cut to
            // the used length after the loop.
            byte[] bytesForSendVarTrans = new byte[104857600];
            int indexOfBytesForVarTrans = 4;
            BitConverter.GetBytes(jqbReportLtCount).CopyTo(bytesForSendVarTrans, 0);
            // Offset where the current record's body begins, just after its length slot; it is
            // updated once the slot is reserved.
            int indexMySaveBegin = 0;
            for (int jqbReportLtIndex = 0; jqbReportLtIndex < jqbReportList.Count; jqbReportLtIndex++)
            {
                //------------------------
                //按照是否小数转换成int方式，依次判断，每个分类下都有少量的不确定性
                OblaRaHelpForGuPiao.ObrivexLabelFenLei(jqbReportList[jqbReportLtIndex].mlabel, ref jqbReportPriceXiaoShu3WeiBoolDict, ref jqbBanKuaiFenLeiSjsDaiMaFenLei, ref jqbBanKuaiFenLeiSZDaiMaFenLei);
                // The classification call above must run first because it may add this label to
                // the dictionary checked next. Labels found there use 1000, so a price step with
                // three decimals, such as 0.003, becomes the whole number 3; other labels use 100.
                int multipleStrongAndWeak = 100;//放大100倍
                if (jqbReportPriceXiaoShu3WeiBoolDict.ContainsKey(jqbReportList[jqbReportLtIndex].mlabel))
                {
                    multipleStrongAndWeak = 1000;
                }
                //------------------------
                JqbReportForTransNew jqbReportForTransNew = new JqbReportForTransNew();
                // Reserves the four-byte length slot; whatever is written here now is overwritten
                // once the record is complete.
                BitConverter.GetBytes(indexMySaveBegin).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);//写入是由的位置
                indexOfBytesForVarTrans += 4;
                // The body starts right after the slot, where the label begins.
                indexMySaveBegin = indexOfBytesForVarTrans;
                // Five fixed fields follow. The reader takes them as int, uint and three floats of
                // four bytes each, so their types here must stay four bytes wide.
                BitConverter.GetBytes(jqbReportList[jqbReportLtIndex].mlabel).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);
                indexOfBytesForVarTrans += 4;
                BitConverter.GetBytes(jqbReportList[jqbReportLtIndex].mtime).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);
                indexOfBytesForVarTrans += 4;
                BitConverter.GetBytes(jqbReportList[jqbReportLtIndex].mfNewPrice).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);
                indexOfBytesForVarTrans += 4;
                BitConverter.GetBytes(jqbReportList[jqbReportLtIndex].mfVolume).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);
                indexOfBytesForVarTrans += 4;
                BitConverter.GetBytes(jqbReportList[jqbReportLtIndex].mfAmount).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);
                indexOfBytesForVarTrans += 4;
               
                // The ten volumes go out in the order buy 1 to 5, then sell 1 to 5, and the reader
                // uses the same order. They are never flagged empty, so a zero volume is one zero
                // byte.
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfBuyVolume1, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfBuyVolume2, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfBuyVolume3, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfBuyVolume4, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfBuyVolume5, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfSellVolume1, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfSellVolume2, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfSellVolume3, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfSellVolume4, false);
                AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportList[jqbReportLtIndex].mfSellVolume5, false);
                // Buy price 1 is the only price written in full; every other level is rebuilt from
                // it through a chain of steps.
                BitConverter.GetBytes(jqbReportList[jqbReportLtIndex].mfBuyPrice1).CopyTo(bytesForSendVarTrans, indexOfBytesForVarTrans);
                indexOfBytesForVarTrans += 4;
                // A level whose price is zero within the tolerance counts as empty and is written
                // as the single marker byte 253. Otherwise the step is the gap to the level above,
                // rounded to three decimals and scaled. Example with multiplier 1000: buy 1 at
                // 1.234 and buy 2 at 1.231 give a step of 3.
                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfBuyPrice2) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfBuyPrice2 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfBuyPrice1 - jqbReportList[jqbReportLtIndex].mfBuyPrice2), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice2, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice2, true);
                }
                // The empty branch leaves the field at its default, so this check fires only for a
                // real step. A negative step means buy 2 is above buy 1; the helper has already
                // shown its own message and written 0.
                if (jqbReportForTransNew.mfBuyPrice2 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfBuyPrice2 + "isStrong" + multipleStrongAndWeak + "mfBuyPrice1" + jqbReportList[jqbReportLtIndex].mfBuyPrice1 + "mfBuyPrice2" + jqbReportList[jqbReportLtIndex].mfBuyPrice2);
                }

                // Buy levels 3 to 5 follow the same pattern, each measured against the buy level
                // before it, so steps are positive when bids fall level by level.
                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfBuyPrice3) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfBuyPrice3 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfBuyPrice2 - jqbReportList[jqbReportLtIndex].mfBuyPrice3), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice3, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice3, true);
                }
                if (jqbReportForTransNew.mfBuyPrice3 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfBuyPrice3 + "isStrong" + multipleStrongAndWeak + "mfBuyPrice2" + jqbReportList[jqbReportLtIndex].mfBuyPrice2 + "mfBuyPrice3" + jqbReportList[jqbReportLtIndex].mfBuyPrice3);
                }

                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfBuyPrice4) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfBuyPrice4 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfBuyPrice3 - jqbReportList[jqbReportLtIndex].mfBuyPrice4), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice4, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice4, true);
                }
                if (jqbReportForTransNew.mfBuyPrice4 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfBuyPrice4 + "isStrong" + multipleStrongAndWeak + "mfBuyPrice3" + jqbReportList[jqbReportLtIndex].mfBuyPrice3 + "mfBuyPrice4" + jqbReportList[jqbReportLtIndex].mfBuyPrice4);
                }

                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfBuyPrice5) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfBuyPrice5 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfBuyPrice4 - jqbReportList[jqbReportLtIndex].mfBuyPrice5), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice5, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfBuyPrice5, true);
                }
                if (jqbReportForTransNew.mfBuyPrice5 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfBuyPrice5 + "isStrong" + multipleStrongAndWeak + "mfBuyPrice4" + jqbReportList[jqbReportLtIndex].mfBuyPrice4 + "mfBuyPrice5" + jqbReportList[jqbReportLtIndex].mfBuyPrice5);
                }
                // Sell 1 is measured upward from buy 1, so its step is the spread. Example with
                // multiplier 100: buy 1 at 10.05 and sell 1 at 10.07 give 2.
                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfSellPrice1) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfSellPrice1 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfSellPrice1 - jqbReportList[jqbReportLtIndex].mfBuyPrice1), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice1, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice1, true);
                }
                if (jqbReportForTransNew.mfSellPrice1 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfSellPrice1 + "mfSellPrice1" + jqbReportList[jqbReportLtIndex].mfSellPrice1 + "mfBuyPrice1" + jqbReportList[jqbReportLtIndex].mfBuyPrice1);
                }
                
                // Sell levels 2 to 5 are each measured against the sell level below them, so
                // rising asks give positive steps.
                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfSellPrice2) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfSellPrice2 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfSellPrice2 - jqbReportList[jqbReportLtIndex].mfSellPrice1), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice2, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice2, true);
                }
                if (jqbReportForTransNew.mfSellPrice2 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfSellPrice2 + "mfSellPrice2" + jqbReportList[jqbReportLtIndex].mfSellPrice2 + "mfSellPrice1" + jqbReportList[jqbReportLtIndex].mfSellPrice1);
                }
                
                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfSellPrice3) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfSellPrice3 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfSellPrice3 - jqbReportList[jqbReportLtIndex].mfSellPrice2), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice3, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice3, true);
                }
                if (jqbReportForTransNew.mfSellPrice3 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfSellPrice3 + "mfSellPrice3" + jqbReportList[jqbReportLtIndex].mfSellPrice3 + "mfSellPrice2" + jqbReportList[jqbReportLtIndex].mfSellPrice2);
                }
                
                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfSellPrice4) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfSellPrice4 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfSellPrice4 - jqbReportList[jqbReportLtIndex].mfSellPrice3), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice4, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice4, true);
                }
                if (jqbReportForTransNew.mfSellPrice4 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfSellPrice4 + "mfSellPrice4" + jqbReportList[jqbReportLtIndex].mfSellPrice4 + "mfSellPrice3" + jqbReportList[jqbReportLtIndex].mfSellPrice3);
                }
                
                if (Math.Abs(jqbReportList[jqbReportLtIndex].mfSellPrice5) >= 0.0000001f)
                {
                    jqbReportForTransNew.mfSellPrice5 = multipleStrongAndWeak * (float)Math.Round((jqbReportList[jqbReportLtIndex].mfSellPrice5 - jqbReportList[jqbReportLtIndex].mfSellPrice4), 3);
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice5, false);
                }
                else
                {
                    AddVarBytesToBytesFromStructList(ref bytesForSendVarTrans, ref indexOfBytesForVarTrans, jqbReportForTransNew.mfSellPrice5, true);
                }
                if (jqbReportForTransNew.mfSellPrice5 < -0.0000001f)
                {
                    MessageBox.Show(jqbReportForTransNew.mfSellPrice5 + "mfSellPrice5" + jqbReportList[jqbReportLtIndex].mfSellPrice5 + "mfSellPrice4" + jqbReportList[jqbReportLtIndex].mfSellPrice4);
                }
                // Writes the body length into the reserved slot just before the body. Example: if
                // every volume and step fits one byte, the body is 20 fixed bytes, 10 volume
                // bytes, 4 bytes of buy price 1 and 9 step bytes, 43 in all.
                BitConverter.GetBytes((int)(indexOfBytesForVarTrans - indexMySaveBegin)).CopyTo(bytesForSendVarTrans, indexMySaveBegin - 4);
            }
            // The returned length is 4 plus, for each record, its 4-byte slot and its body.
            Array.Resize(ref bytesForSendVarTrans, indexOfBytesForVarTrans);
            return bytesForSendVarTrans;
        }
        //可变字节转换为结构体数组(强制字节)list
        public static List<SolbeTix.ObrivexReport> JqbDesBytesToJqbreportOfMycollection(byte[] bytesForGet, ref Dictionary<int, bool> jqbReportPriceXiaoShu3WeiBoolDict, ref Dictionary<string, List<int>> jqbBanKuaiFenLeiSjsDaiMaFenLei, ref Dictionary<string, List<int>> jqbBanKuaiFenLeiSZDaiMaFenLei, Dictionary<int, ObrivexReport> jqbReportStuctsAllNewestDictionary, List<int> labelList)
        {
            // Decodes in two passes. The first walks the buffer and keeps only records whose label
            // is in labelList. The second classifies those labels and turns each kept record whose
            // label is also in jqbReportStuctsAllNewestDictionary into a full report, so the
            // result can be shorter than labelList. The classification dictionaries are updated
            // through ref for the caller, and the multiplier they give must match the one used
            // when writing, or every rebuilt price is off by a factor of ten.
            List<SolbeTix.ObrivexReport> jqbReportReturn = new List<ObrivexReport>();
            // The record count comes from the first four bytes, and the loop reads that many
            // records starting at offset 4.
            int jqbReportLtCount = BitConverter.ToInt32(bytesForGet, 0);
            List<JqbReportForTransNew> jqbReportForTransNews = new List<JqbReportForTransNew>();
            int indexOfBytesForGetVarTags = 4;//前4个是记录数
            for (int jqbReportLtIndex = 0; jqbReportLtIndex < jqbReportLtCount; jqbReportLtIndex++)
            {
                //要bodyLength，label
                int bodyLength = BitConverter.ToInt32(bytesForGet, indexOfBytesForGetVarTags);
                indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + 4;
                // The label is read without moving the cursor, so the cursor still sits at the
                // body start, where the body length is measured from.
                int label = BitConverter.ToInt32(bytesForGet, indexOfBytesForGetVarTags);
                if (labelList.Contains(label))
                {
                    // A wanted record is decoded field by field in the writer's order, and the
                    // cursor reaches the next record only if every variable group is read.
                    jqbReportForTransNews.Add(new JqbReportForTransNew());
                    jqbReportForTransNews.Last().mlabel = label;
                    indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + 4;
                    jqbReportForTransNews.Last().mtime = BitConverter.ToUInt32(bytesForGet, indexOfBytesForGetVarTags);
                    indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + 4;
                    jqbReportForTransNews.Last().mfNewPrice = BitConverter.ToSingle(bytesForGet, indexOfBytesForGetVarTags);
                    indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + 4;
                    jqbReportForTransNews.Last().mfVolume = BitConverter.ToSingle(bytesForGet, indexOfBytesForGetVarTags);
                    indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + 4;
                    jqbReportForTransNews.Last().mfAmount = BitConverter.ToSingle(bytesForGet, indexOfBytesForGetVarTags);
                    indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + 4;
             
                    // Each call receives the byte at the current cursor as its marker. That
                    // argument is evaluated before the call moves the cursor past the group.
                    jqbReportForTransNews.Last().mfBuyVolume1 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfBuyVolume2 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfBuyVolume3 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfBuyVolume4 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfBuyVolume5 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellVolume1 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellVolume2 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellVolume3 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellVolume4 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellVolume5 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    // Buy price 1 is a plain four-byte float, not a variable group, so it is read
                    // directly and the cursor moves by 4.
                    jqbReportForTransNews.Last().mfBuyPrice1 = BitConverter.ToSingle(bytesForGet, indexOfBytesForGetVarTags);
                    indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + 4;
                    // These nine values are still scaled steps, or NaN for empty levels; prices
                    // are rebuilt only in the second pass.
                    jqbReportForTransNews.Last().mfBuyPrice2 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfBuyPrice3 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfBuyPrice4 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfBuyPrice5 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellPrice1 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellPrice2 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellPrice3 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellPrice4 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);
                    jqbReportForTransNews.Last().mfSellPrice5 = DesVarComFromBytesToStructList(bytesForGet, ref indexOfBytesForGetVarTags, bytesForGet[indexOfBytesForGetVarTags]);

                }
                else
                {
                    // Adding the body length to the body start lands on the next record's length
                    // slot.
                    indexOfBytesForGetVarTags = indexOfBytesForGetVarTags + bodyLength;
                }
            }
            //结果初始化................................
            for (int jqbReportLtIndex = 0; jqbReportLtIndex < jqbReportForTransNews.Count; jqbReportLtIndex++)
            {
                // Every kept label is classified before any price is rebuilt, so the multiplier
                // lookup below also sees labels added by this call.
                OblaRaHelpForGuPiao.ObrivexLabelFenLei(jqbReportForTransNews[jqbReportLtIndex].mlabel, ref jqbReportPriceXiaoShu3WeiBoolDict, ref jqbBanKuaiFenLeiSjsDaiMaFenLei, ref jqbBanKuaiFenLeiSZDaiMaFenLei);
            }
            foreach (JqbReportForTransNew jqbReportForTransNew in jqbReportForTransNews)
            {
                int mlabel = jqbReportForTransNew.mlabel;
                // A record without an entry here is dropped, because name, open, last close, high
                // and low come from that entry.
                if (jqbReportStuctsAllNewestDictionary.ContainsKey(mlabel))
                {
                    int multipleStrongAndWeak = 100;
                    if (jqbReportPriceXiaoShu3WeiBoolDict.ContainsKey(mlabel))
                    {
                        multipleStrongAndWeak = 1000;
                    }
                    jqbReportReturn.Add(new ObrivexReport());
                    jqbReportReturn.Last().mlabel = jqbReportForTransNew.mlabel;
                    jqbReportReturn.Last().mszName = jqbReportStuctsAllNewestDictionary[mlabel].mszName;
                    jqbReportReturn.Last().mtime = jqbReportForTransNew.mtime;
                    jqbReportReturn.Last().mfVolume = jqbReportForTransNew.mfVolume;
                    jqbReportReturn.Last().mfAmount = jqbReportForTransNew.mfAmount;
                    jqbReportReturn.Last().mfOpen = jqbReportStuctsAllNewestDictionary[mlabel].mfOpen;
                    jqbReportReturn.Last().mfLastClose = jqbReportStuctsAllNewestDictionary[mlabel].mfLastClose;
                    // High and low widen the stored range with the new price: a stored high of
                    // 10.2 and a new price of 10.3 give 10.3.
                    jqbReportReturn.Last().mfHigh = Math.Max(jqbReportStuctsAllNewestDictionary[mlabel].mfHigh, jqbReportForTransNew.mfNewPrice);
                    jqbReportReturn.Last().mfLow = Math.Min(jqbReportStuctsAllNewestDictionary[mlabel].mfLow, jqbReportForTransNew.mfNewPrice);
                    jqbReportReturn.Last().mfNewPrice = jqbReportForTransNew.mfNewPrice;
                    jqbReportReturn.Last().mfBuyPrice1 = jqbReportForTransNew.mfBuyPrice1;
                    // This reverses the writer's step. For example, with buy 1 at 10.05 and a step
                    // of 2 at multiplier 100, the result is 10.05 minus 0.02, which is 10.03. An
                    // empty level decodes as NaN and is rebuilt as a price of 0.
                    jqbReportReturn.Last().mfBuyPrice2 = float.IsNaN(jqbReportForTransNew.mfBuyPrice2) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfBuyPrice1 - jqbReportForTransNew.mfBuyPrice2 / multipleStrongAndWeak), 3));
                    // Each further buy level subtracts its step from the rebuilt level above. If
                    // that level came back as 0 because it was empty, this one is rebuilt from 0.
                    jqbReportReturn.Last().mfBuyPrice3 = float.IsNaN(jqbReportForTransNew.mfBuyPrice3) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfBuyPrice2 - jqbReportForTransNew.mfBuyPrice3 / multipleStrongAndWeak), 3));
                    jqbReportReturn.Last().mfBuyPrice4 = float.IsNaN(jqbReportForTransNew.mfBuyPrice4) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfBuyPrice3 - jqbReportForTransNew.mfBuyPrice4 / multipleStrongAndWeak), 3));
                    jqbReportReturn.Last().mfBuyPrice5 = float.IsNaN(jqbReportForTransNew.mfBuyPrice5) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfBuyPrice4 - jqbReportForTransNew.mfBuyPrice5 / multipleStrongAndWeak), 3));
                    // Sell 1 adds its step to buy 1, and each later sell level adds its step to
                    // the rebuilt sell level below. Example with multiplier 100: buy 1 at 10.05
                    // and a step of 2 give 10.07.
                    jqbReportReturn.Last().mfSellPrice1 = float.IsNaN(jqbReportForTransNew.mfSellPrice1) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfBuyPrice1 + jqbReportForTransNew.mfSellPrice1 / multipleStrongAndWeak), 3));
                    jqbReportReturn.Last().mfSellPrice2 = float.IsNaN(jqbReportForTransNew.mfSellPrice2) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfSellPrice1 + jqbReportForTransNew.mfSellPrice2 / multipleStrongAndWeak), 3));
                    jqbReportReturn.Last().mfSellPrice3 = float.IsNaN(jqbReportForTransNew.mfSellPrice3) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfSellPrice2 + jqbReportForTransNew.mfSellPrice3 / multipleStrongAndWeak), 3));
                    jqbReportReturn.Last().mfSellPrice4 = float.IsNaN(jqbReportForTransNew.mfSellPrice4) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfSellPrice3 + jqbReportForTransNew.mfSellPrice4 / multipleStrongAndWeak), 3));
                    jqbReportReturn.Last().mfSellPrice5 = float.IsNaN(jqbReportForTransNew.mfSellPrice5) ? 0 : (float)(Math.Round((jqbReportReturn.Last().mfSellPrice4 + jqbReportForTransNew.mfSellPrice5 / multipleStrongAndWeak), 3));
                    // Volumes are copied as decoded; unlike prices, they get no NaN check.
                    jqbReportReturn.Last().mfSellVolume1 = jqbReportForTransNew.mfSellVolume1;
                    jqbReportReturn.Last().mfSellVolume2 = jqbReportForTransNew.mfSellVolume2;
                    jqbReportReturn.Last().mfSellVolume3 = jqbReportForTransNew.mfSellVolume3;
                    jqbReportReturn.Last().mfSellVolume4 = jqbReportForTransNew.mfSellVolume4;
                    jqbReportReturn.Last().mfSellVolume5 = jqbReportForTransNew.mfSellVolume5;
                    jqbReportReturn.Last().mfBuyVolume1 = jqbReportForTransNew.mfBuyVolume1;
                    jqbReportReturn.Last().mfBuyVolume2 = jqbReportForTransNew.mfBuyVolume2;
                    jqbReportReturn.Last().mfBuyVolume3 = jqbReportForTransNew.mfBuyVolume3;
                    jqbReportReturn.Last().mfBuyVolume4 = jqbReportForTransNew.mfBuyVolume4;
                    jqbReportReturn.Last().mfBuyVolume5 = jqbReportForTransNew.mfBuyVolume5;
                    
                }
            }
           

            return jqbReportReturn;

        }
        
      
        /// <summary>
        /// Reads one variable-width group whose first byte is passed in as byteTmp and leaves the
        /// cursor just after the group. Bytes 0 to 252 are the value itself, 253 gives NaN, 254 is
        /// followed by a ushort, and 255 by a float.
        /// </summary>
        static private float DesVarComFromBytesToStructList(byte[] bytesRec, ref int indexOfVarBytesReced, byte byteTmp)
        {
            float floatTmp = 0;
            try
            {
                int tmpTagForSwitch = 0;
                // Markers are tested from the top: any byte from 253 up starts as the float form
                // and is then narrowed to 254 or 253.
                if (byteTmp >= byteBzHangQingDangKong)
                {
                    tmpTagForSwitch = 2;
                    if (byteTmp == byteBZ16)
                    {
                        tmpTagForSwitch = 1;
                    }
                    if (byteTmp == byteBzHangQingDangKong)
                    {
                        tmpTagForSwitch = 3;
                    }
                }
                switch (tmpTagForSwitch)
                {
                    case 0:
                        floatTmp = byteTmp;
                        indexOfVarBytesReced = indexOfVarBytesReced + 1;
                        break;
                    case 1:
                        //不能用bytes.tostring
                        indexOfVarBytesReced = indexOfVarBytesReced + 1;
                        floatTmp = BitConverter.ToUInt16(bytesRec, indexOfVarBytesReced);
                        indexOfVarBytesReced = indexOfVarBytesReced + 2;
                        break;
                    case 2:
                        indexOfVarBytesReced = indexOfVarBytesReced + 1;
                        floatTmp = BitConverter.ToSingle(bytesRec, indexOfVarBytesReced);
                        indexOfVarBytesReced = indexOfVarBytesReced + 4;
                        break;
                    case 3:
                        floatTmp = float.NaN;
                        indexOfVarBytesReced = indexOfVarBytesReced + 1;
                        break;
                }
            }
            catch (Exception ex)
            {
                // A read past the end of the buffer lands here. The error is logged and 0 is
                // returned, and the cursor keeps any advance made before the failure.
                Common.WriteLogToTxt(ex.ToString());
            }
            return floatTmp;
        }

    }
}
