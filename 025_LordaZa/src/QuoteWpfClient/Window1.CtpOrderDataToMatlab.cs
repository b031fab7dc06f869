/*
 * Flattens every CTP order held in jqbOrderForCtpDict into a numeric matrix, one row per order and
 * 54 columns, and passes it to MATLAB through MatlabPutWorkspaceData.InvokeMatlab. Each cell is
 * filled by a switch on the column index. Text fields go through StringToDouble.ToMatlabString and
 * numeric fields are copied as they are. Some enums are cast to their integer value, others go
 * through their text form, and a few fields get fixed codes. The matrix is sent only after every
 * cell is built, and any exception drops the whole export without a message.
 */
#pragma warning disable 1591

namespace LordaZa {
    using System;
    using System.Linq;
    using System.Text;
    using System.Collections.Generic;
    using System.Net.Security;
    using System.Resources;
    using System.Security.Cryptography.X509Certificates;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml.Serialization;
    using System.Windows;
    using System.Windows.Markup;
    using System.Xaml;
    using System.Windows.Controls;
    using Holders;

    /// <summary>
    /// Window1
    /// </summary>
    public partial class Window1 {
        
        /// <summary>
        /// Builds the order matrix and pushes it into the MATLAB workspace; it takes no arguments
        /// and reads the dictionary and the matlab field of the window.
        /// </summary>
        private void BrineDorInPutCtpOrderDataToMatlab() {
            try
            {
                // Row count is fixed here, so the matrix has exactly as many rows as the
                // dictionary has entries at this moment; an empty dictionary yields a 0-by-54
                // matrix that is still sent.
                int Length = jqbOrderForCtpDict.Count;
                // A new double array starts at all zeros, so any cell that no case writes stays 0
                // in MATLAB.
                double[,] YinShiMatrix = new double[Length, 54];
                // Copies the values into a list so rows can be indexed by i; row order follows the
                // dictionary's enumeration order, not any field of the order.
                System.Collections.Generic.List<SolbeTix.CThostFtdcOrderField> ObrivexOrderForCtpArray = jqbOrderForCtpDict.Values.ToList();
                for (int i = 0; i < Length; i++)
                {
                    // Column index j doubles as the field selector: the layout below defines which
                    // order field lands in which MATLAB column, so MATLAB code reading this matrix
                    // depends on these positions.
                    for (int j = 0; j < 54; j++)
                    {
                        // Shared scratch value used by the instrument column and the offset-flag
                        // column.
                        int N;
                        // Cases end with continue rather than break so they skip the
                        // ClearingPartID write after the switch; only case 53 breaks out to reach
                        // it.
                        switch (j)
                        {
                            case 0:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].BrokerID);
                                continue;
                            case 1:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].InvestorID);
                                continue;
                            case 2:
                                // Plain numeric fields are assigned directly and widen to double
                                // without conversion.
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].SequenceNo;
                                continue;
                            case 3:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].FrontID;
                                continue;
                            case 4:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].SessionID;
                                continue;
                            case 5:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].UserProductInfo);
                                continue;
                            // The bool is written as its text form before conversion, so MATLAB
                            // gets NaN for it rather than a 0 or 1.
                            case 7:
                                bool UserForceClose = ObrivexOrderForCtpArray[i].UserForceClose;
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(UserForceClose.ToString());
                                continue;
                            case 8:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ActiveUserID);
                                continue;
                            case 9:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].BrokerOrderSeq;
                                continue;
                            case 10:
                                // The instrument ID string is turned into an integer by
                                // EncodeInstrumentId, so this column holds that code rather than
                                // the text.
                                N = ObrivexGetLabelForInstrumIdCtp.EncodeInstrumentId(ObrivexOrderForCtpArray[i].InstrumentID);
                                YinShiMatrix[i, j] = N;
                                continue;
                            case 11:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].OrderRef);
                                continue;
                            case 12:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].UserID);
                                continue;
                            case 13:
                                // This enum goes through its text form before ToMatlabString,
                                // unlike the enums cast with (int) in columns 19, 21, 23, 25 and
                                // 42.
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].OrderPriceType.ToString());
                                continue;
                            case 14:
                                // Direction is compared by text against two string-table
                                // constants; a match writes 48 or 49, and a direction matching
                                // neither leaves the cell at its initial 0.
                                if (ObrivexOrderForCtpArray[i].Direction.ToString() == StringTable.GetConstant(79465))
                                {
                                    YinShiMatrix[i, j] = 48;
                                }
                                if (ObrivexOrderForCtpArray[i].Direction.ToString() == StringTable.GetConstant(79472))
                                {
                                    YinShiMatrix[i, j] = 49;
                                }
                                continue;
                            case 15:
                                // CombOffsetFlag is raw bytes, decoded with the default encoding
                                // into a string.
                                string CombOffsetFlag = EncodingGetString.GetString(EncodingDefault.GetEncoding(), ObrivexOrderForCtpArray[i].CombOffsetFlag);
                                // A one-element char array holds the NUL character, so the TrimEnd
                                // below strips trailing NUL padding from the decoded bytes.
                                char[] c = new char[1];
                                // The trimmed flag text is parsed as an integer; text that does
                                // not parse throws, and the outer catch then abandons the whole
                                // export.
                                N = StringToInt32.ToInt32(StringTrimEnd.TrimEnd(CombOffsetFlag, c).ToString());
                                // The parsed number is written first so it stays as the value for
                                // any flag not listed in the switch below.
                                YinShiMatrix[i, j] = N;
                                // Known flags are remapped: parsed 0 becomes 48, 1 becomes 52 and
                                // 3 becomes 49; for example a parsed 2 has no case and is stored
                                // as 2.
                                switch (N)
                                {
                                    case 0:
                                        YinShiMatrix[i, j] = 48;
                                        break;
                                    case 1:
                                        YinShiMatrix[i, j] = 52;
                                        break;
                                    case 3:
                                        YinShiMatrix[i, j] = 49;
                                        break;
                                }
                                continue;
                            case 16:
                                // Hedge flag bytes are decoded and NUL-trimmed the same way as the
                                // offset flag, but then go through ToMatlabString instead of an
                                // integer parse.
                                string CombHedgeFlag = EncodingGetString.GetString(EncodingDefault.GetEncoding(), ObrivexOrderForCtpArray[i].CombHedgeFlag);
                                char[] hedgeSeparators = new char[1];
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(StringTrimEnd.TrimEnd(CombHedgeFlag, hedgeSeparators));
                                continue;
                            case 17:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].LimitPrice;
                                continue;
                            case 18:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].VolumeTotalOriginal;
                                continue;
                            case 19:
                                // Casting the enum yields its underlying integer value, so this
                                // column holds that number.
                                YinShiMatrix[i, j] = ((int)(ObrivexOrderForCtpArray[i].TimeCondition));
                                continue;
                            case 20:
                                // The GTD date goes through ConvertToNumber.Lookup, so this column
                                // holds whatever number that lookup returns for the date, not a
                                // converted string.
                                YinShiMatrix[i, j] = ConvertToNumber.Lookup(ObrivexOrderForCtpArray[i].GTDDate);
                                continue;
                            case 21:
                                YinShiMatrix[i, j] = ((int)(ObrivexOrderForCtpArray[i].VolumeCondition));
                                continue;
                            case 22:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].MinVolume;
                                continue;
                            case 23:
                                YinShiMatrix[i, j] = ((int)(ObrivexOrderForCtpArray[i].ContingentCondition));
                                continue;
                            case 24:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].StopPrice;
                                continue;
                            case 25:
                                YinShiMatrix[i, j] = ((int)(ObrivexOrderForCtpArray[i].ForceCloseReason));
                                continue;
                            case 26:
                                // The bool is mapped through BoolToInt32.ToInt32 here,
                                // while UserForceClose goes through its text form. The two bool
                                // columns are therefore not encoded the same way.
                                YinShiMatrix[i, j] = BoolToInt32.ToInt32(ObrivexOrderForCtpArray[i].IsAutoSuspend);
                                continue;
                            case 27:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].BusinessUnit.ToString());
                                continue;
                            case 28:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].RequestID;
                                continue;
                            case 29:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].OrderLocalID);
                                continue;
                            case 30:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ExchangeID);
                                continue;
                            case 31:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ParticipantID);
                                continue;
                            case 32:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ClientID);
                                continue;
                            case 33:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ExchangeInstID);
                                continue;
                            case 34:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].TraderID);
                                continue;
                            case 35:
                                // InstallID is numeric and copied as is, unlike the neighbouring
                                // ID fields that are strings.
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].InstallID;
                                continue;
                            case 36:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].OrderSubmitStatus.ToString());
                                continue;
                            case 37:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].NotifySequence;
                                continue;
                            case 38:
                                // Date and time fields are kept as strings in the order record and
                                // converted here with ToMatlabString like other text.
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].TradingDay);
                                continue;
                            case 39:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].SettlementID;
                                continue;
                            case 40:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].OrderSysID);
                                continue;
                            case 41:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].OrderSource.ToString());
                                continue;
                            case 42:
                                // Order status is cast to its integer value, so MATLAB can compare
                                // it numerically.
                                YinShiMatrix[i, j] = ((int)(ObrivexOrderForCtpArray[i].OrderStatus));
                                continue;
                            case 43:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].OrderType.ToString());
                                continue;
                            case 44:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].VolumeTraded;
                                continue;
                            case 45:
                                YinShiMatrix[i, j] = ObrivexOrderForCtpArray[i].VolumeTotal;
                                continue;
                            case 46:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].InsertDate);
                                continue;
                            case 47:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].InsertTime);
                                continue;
                            case 48:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ActiveTime);
                                continue;
                            case 49:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].SuspendTime);
                                continue;
                            case 50:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].UpdateTime);
                                continue;
                            case 51:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].CancelTime);
                                continue;
                            case 52:
                                YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ActiveTraderID);
                                continue;
                            // The last column breaks out of the switch so the statement after it
                            // writes ClearingPartID.
                            case 53:
                                break;
                            // The only index in 0 to 53 that reaches this is 6, which has no case,
                            // so column 6 is never written and stays 0.
                            default:
                                continue;
                        }
                        // Reached only for j equal to 53.
                        YinShiMatrix[i, j] = StringToDouble.ToMatlabString(ObrivexOrderForCtpArray[i].ClearingPartID);
                    }
                }
                // Sends the full matrix to MATLAB together with two string-table constants;
                // nothing is sent if any cell above threw.
                MatlabPutWorkspaceData.InvokeMatlab(matlab, StringTable.GetConstant(79481), StringTable.GetConstant(25889), YinShiMatrix);
            }
            catch (System.Exception)
            {
            }
        }
    }
}
