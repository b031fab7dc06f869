/*
 * Exports trading and market data from this window into the MATLAB base workspace, and works out
 * chart periods in seconds. One export flattens every CTP trade in jqbTradeForCtpDict into a
 * 29-column numeric matrix. Another writes a 4-column quote matrix for each selected key of a
 * report dictionary. All of them use the shared matlab object. Export errors go to
 * JqbTipInformationHelp, while period errors go to the error list and leave the period value
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using SolbeTix;
using System.Windows.Input;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows;
using AvalonDock;
using ObservableClass;
using CTPInterop;
using MyLovePingZhongClass;
using ObrivexOrder;
using SelvoLin;

using System.Windows.Forms.Integration;
using ClientMethodClass;

namespace LordaZa {
public partial class Window1 : CustomWindow,
   PublisherServiceReference2FromConsoleZhuanFaBytesHost.IPublisherServiceCallback,
   Service3ForZhuanFaSbujectClient.IMySubscriptionService3Callback,
   Service3ForQiHuo.IMySubscriptionService3Callback,
   IbLoginSer4.IMySubscriptionServiceCallback {

    /// <summary>
    /// Builds an N x 29 matrix, one row per trade in jqbTradeForCtpDict, and puts it into the
    /// MATLAB base workspace under the name in brineDorHangQingDataSqliteDatasetZuihou.
    /// </summary>
    /// <summary>MATLAB variable name of the CTP trades matrix (the name itself).</summary>
    const string brineDorHangQingDataSqliteDatasetZuihou = "brineDorHangQingDataSqliteDatasetZuihou";

    /// <summary>
    /// Builds the matrix in full before the single PutWorkspaceData call, so any throwing
    /// conversion means nothing is written to MATLAB. An empty dictionary still writes a 0 x 29
    /// matrix.
    /// </summary>
    void BrineDorInPutCtpTradeDataToMatlab()
    {

        try
        {
            int tradeCount = jqbTradeForCtpDict.Count();
            double[,] tradeMatrix = new double[tradeCount , 29];
            // Row i of the matrix follows the order of this list of dictionary values.
            List< CThostFtdcTradeField> trades = jqbTradeForCtpDict.Values.ToList();
                    for (int i = 0; i < tradeCount; i++) { 
              for (int j = 0; j < 29; j++)
                    {
            
              switch (j)
	{
		case 0:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].BrokerID);
        break;
		case 1:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].InvestorID);
        break;
		case 2:
        // The contract's label (CTP ids such as "IF1901" are not numbers).
        int  label = LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(trades[i].InstrumentID);
        tradeMatrix[i, j] =label  ;
        break;
		case 3:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].OrderRef);
        break;
		case 4:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].UserID);
        break;
		case 5:
            if (!double.TryParse(trades[i].ExchangeID, out tradeMatrix[i, j])) tradeMatrix[i, j] = double.NaN;
        break;
		case 6:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].TradeID);
        break;
		case 7:
            // Enum-like fields give their character code, e.g. 48 for '0'.
            tradeMatrix[i, j] = (double)trades[i].Direction;
        break;
		case 8:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].OrderSysID);
        break;
		case 9:
            if (!double.TryParse(trades[i].ParticipantID, out tradeMatrix[i, j])) tradeMatrix[i, j] = double.NaN;
        break;
		case 10:
            if (!double.TryParse(trades[i].ClientID, out tradeMatrix[i, j])) tradeMatrix[i, j] = double.NaN;
        break;
		case 11:
            tradeMatrix[i, j] = (double)trades[i].TradingRole;
        break;
		case 12:
            if (!double.TryParse(trades[i].ExchangeInstID, out tradeMatrix[i, j])) tradeMatrix[i, j] = double.NaN;
        break;
		case 13:
            tradeMatrix[i, j] = (double)trades[i].OffsetFlag;
        break;
		case 14:
            tradeMatrix[i, j] = (double)trades[i].HedgeFlag;
        break;
		case 15:
            tradeMatrix[i, j] = trades[i].Price      ;
        break;
		case 16:
            tradeMatrix[i, j] = trades[i].Volume     ;
        break;
		case 17:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].TradeDate);
        break;
		case 18:
            // Drops the colons so "09:30:15" becomes 93015.
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].TradeTime.Replace(":", ""));
        break;
		case 19:
            tradeMatrix[i, j] = (double)trades[i].TradeType;
        break;
		case 20:
            tradeMatrix[i, j] = (double)trades[i].PriceSource;
        break;
		case 21:
            if (!double.TryParse(trades[i].TraderID, out tradeMatrix[i, j])) tradeMatrix[i, j] = double.NaN;
        break;
		case 22:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].OrderLocalID);
        break;
		case 23:
            if (!double.TryParse(trades[i].ClearingPartID, out tradeMatrix[i, j])) tradeMatrix[i, j] = double.NaN;
        break;
		case 24:
            if (!double.TryParse(trades[i].BusinessUnit, out tradeMatrix[i, j])) tradeMatrix[i, j] = double.NaN;
        break;
		case 25:
            tradeMatrix[i, j] = trades[i].SequenceNo  ;
        break;
		case 26:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].TradingDay);
        break;
		case 27:
            tradeMatrix[i, j] = trades[i].SettlementID ;
        break;
		case 28:
            tradeMatrix[i, j] = Convert.ToDouble(trades[i].BrokerOrderSeq);
        break;
	}

                    }
                    }

             // Writing to "base" replaces any earlier matrix stored under the same name.
             matlab.PutWorkspaceData(brineDorHangQingDataSqliteDatasetZuihou, "base", tradeMatrix );


           }
        catch ( Exception ex)
        {
            JqbTipInformationHelp(ex.ToString());
        }
 

   }


    /// <summary>
    /// Returns the period in seconds for a chart label, chosen by the unit stored first in that
    /// label's rowDefStatueDictOfListHelp entry. An unknown unit or a thrown exception returns
    /// zhouQi as it was passed in.
    /// </summary>
    UInt32 ObrivexZhouQiJSForDll( string labelForTuXing, UInt32 zhouQi) {
      try {

      string unit = "";

        if (rowDefStatueDictOfListHelp.ContainsKey(labelForTuXing)) {

         unit =  rowDefStatueDictOfListHelp[labelForTuXing][0];

        } else {


       // Labels without their own entry use the unit of the KeyFuOne row.
       unit =  rowDefStatueDictOfListHelp[KeyFuOne][0];


        }



       // "分" gives 60 and "日" gives 86400 (24 * 60 * 60). The other two units read a per-label
       // value, which throws if the label is missing from that dictionary; the catch then keeps
       // the passed-in value.
       switch (unit) {//单位秒
        case "秒":
          zhouQi = (uint)jqbPeriodForNSecondDict[labelForTuXing];
          break;
        case "分":
          zhouQi = 1 * 60;
          break;
        case "分钟":
          zhouQi = (uint)obrivexPeriodforMinuteMulDict[labelForTuXing];
          break;
        case "日"://1天
          zhouQi = 1 * 24 * 60 * 60;
          break;
      }

      }
      catch (Exception ex)
      {
      jqbListViewForErrorInfo.Items.Insert(0, ex.ToString());
      }
      return zhouQi;
    }


    /// <summary>
    /// For each key that passes the filter below, writes an N x 4 matrix of time, new price, volume
    /// and amount, one row per report.
    /// </summary>
    void ObrivexAddReportHisToMatlab<TKey>(int label, string moXingName, Boolean xiangGuanXingBool, Dictionary<TKey, List<ObrivexReportForClientDict>> obrivexReportForClientDictTmp) {

        try {

      // The lock is held for the whole export, so other code locking the same dictionary waits
      // until every matrix has been put.
      lock (obrivexReportForClientDictTmp) {

      foreach (var pair in obrivexReportForClientDictTmp) {

        // With xiangGuanXingBool false every key is exported. Otherwise a key is exported only if
        // it is in the model's related-label list or equals label. A key that Convert cannot turn
        // into an integer throws here, and the keys after it are skipped.
        if (!xiangGuanXingBool || (jqbJiaoYiMoXingNamAndXiangGuanXingLabelDict[moXingName].Contains(Convert.ToInt32(pair.Key))) || Convert.ToInt64(pair.Key) == label) {

              int quoteCount = pair.Value.Count();

              // Key 5, for example, yields the variable brineDorGetVectorDataDetail5.
              string variableName = ObrivexClientDllNameString.brineDorGetVectorDataDetail + pair.Key.ToString();
              double[,] quoteMatrix = new double[quoteCount, 4];
               for (int ii = 0; ii < quoteCount; ii++) {
                    for (int ij = 0; ij < 4; ij++) {
                   switch (ij) {
                case 0:
                    quoteMatrix[ii, ij] = pair.Value[ii].mtime  ;
                    break;
                case 1:
                    quoteMatrix[ii, ij] = pair.Value[ii].mfNewPrice;
                    break;
                case 2:
                    quoteMatrix[ii, ij] = pair.Value[ii].mfVolume;
                    break;
                case 3:
                    quoteMatrix[ii, ij] = pair.Value[ii].mfAmount;
                    break;}

                    }
               }
                matlab.PutWorkspaceData(variableName, "base", quoteMatrix);

            }
        }

      }

        } catch (Exception ex) {

       JqbTipInformationHelp(ex.ToString());
        }





    }
}

/// <summary>MATLAB variable-name prefixes of the client's model inputs (each the name itself).</summary>
static class ObrivexClientDllNameString
{
    /// <summary>
    /// Joined with a dictionary key to name each per-key quote matrix in MATLAB.
    /// </summary>
    public const string brineDorGetVectorDataDetail = "brineDorGetVectorDataDetail";
}
}
