/*
 * Copies the CTP trading account and its position list into the MATLAB base workspace as numeric
 * arrays. The account export turns one account object into a flat vector. The position export
 * builds one row of twelve numbers for each entry in the position grid's collection. Both exports
 * catch every exception and pass its message to the status-bar helper, so a failure shows only as
 * status text and is not rethrown.
 */
using System;
using System.Collections.Generic;

namespace LordaZa
{
    public partial class Window1
    {

        /// <summary>Shows a tip (here: why an export to MATLAB failed) in the status bar with its time.</summary>
        private void JqbTipInformationHelp(string message)
        {
            // Overwrites whatever the label showed before, so only the latest message stays
            // visible.
            this.statusBarLabelForDongTaiZiXun.Content = message + "  " + DateTime.Now.ToString();
        }

        //从CTP接收数据有关
        private void BrineDorInPutCtpAccountDataToMatlab()
        {
            try
            {
                // The order of the adds fixes each field's index in the MATLAB vector. With
                // MATLAB's one-based indexing, BrokerID is element 1, AccountID element 2 and
                // ExchangeMargin element 28. Inserting or reordering a line shifts every later
                // index.
                var jqbDataSet = new List<double>();
                jqbDataSet.Add(Convert.ToDouble(jqbCtpAccount.BrokerID));
                jqbDataSet.Add(Convert.ToDouble(jqbCtpAccount.AccountID));
                jqbDataSet.Add(jqbCtpAccount.PreMortgage);
                jqbDataSet.Add(jqbCtpAccount.PreCredit);
                jqbDataSet.Add(jqbCtpAccount.PreDeposit);
                jqbDataSet.Add(jqbCtpAccount.PreBalance);
                jqbDataSet.Add(jqbCtpAccount.PreMargin);
                jqbDataSet.Add(jqbCtpAccount.InterestBase);
                jqbDataSet.Add(jqbCtpAccount.Interest);
                jqbDataSet.Add(jqbCtpAccount.Deposit);
                jqbDataSet.Add(jqbCtpAccount.Withdraw);
                jqbDataSet.Add(jqbCtpAccount.FrozenMargin);
                jqbDataSet.Add(jqbCtpAccount.FrozenCash);
                jqbDataSet.Add(jqbCtpAccount.FrozenCommission);
                jqbDataSet.Add(jqbCtpAccount.CurrMargin);
                jqbDataSet.Add(jqbCtpAccount.CashIn);
                jqbDataSet.Add(jqbCtpAccount.Commission);
                jqbDataSet.Add(jqbCtpAccount.CloseProfit);
                jqbDataSet.Add(jqbCtpAccount.PositionProfit);
                jqbDataSet.Add(jqbCtpAccount.Balance);
                jqbDataSet.Add(jqbCtpAccount.Available);
                jqbDataSet.Add(jqbCtpAccount.WithdrawQuota);
                jqbDataSet.Add(jqbCtpAccount.Reserve);
                jqbDataSet.Add(Convert.ToDouble(jqbCtpAccount.TradingDay));
                jqbDataSet.Add(jqbCtpAccount.SettlementID);
                jqbDataSet.Add(jqbCtpAccount.Credit);
                jqbDataSet.Add(jqbCtpAccount.Mortgage);
                jqbDataSet.Add(jqbCtpAccount.ExchangeMargin);

                // Stores the 28 values as the variable JqbCtpAccount in MATLAB's base workspace,
                // replacing any earlier value of that name.
                matlab.PutWorkspaceData("JqbCtpAccount", "base", jqbDataSet.ToArray());
            }
            catch (Exception ex)
            {
                JqbTipInformationHelp(ex.Message);
            }
        }

        private void BrineDorInPutCtpCangDanDataToMatlab()
        {
            try
            {
                // An empty collection gives a 0-by-12 array, and that array is still sent to
                // MATLAB.
                int jqbRows = jqbGridViewFroZahngHaoCangDanObservColForCtp.Count;//行数
                const int jqbColumns = 12; //列数
                var jqbDataSetArray = new double[jqbRows, jqbColumns];
                // Row i of the matrix matches entry i of the collection, in the collection's
                // current order.
                for (int i = 0; i < jqbRows; i++)
                {
                    for (int j = 0; j < jqbColumns; j++)
                    {
                        // The switch on the column index fills each cell of the row exactly once.
                        // Each case number is also that value's column position in MATLAB,
                        // counting from zero here.
                        switch (j)
                        {
                            case 0:
                                // The contract's label (CTP ids such as "IF1901" are not numbers).
                                jqbDataSetArray[i, j] =
                                    LorvaRia.ObrivexGetLabelAndName.ObrivexGetLabelForInstrumIdCtp(
                                        jqbGridViewFroZahngHaoCangDanObservColForCtp[i].InstrumentID);
                                break;
                            case 1:
                                // Only "卖" and "买" are mapped. Any other direction leaves this
                                // cell at 0.0, the array default.
                                if (jqbGridViewFroZahngHaoCangDanObservColForCtp[i].Direction == "卖")
                                {
                                    //1为空头
                                    jqbDataSetArray[i, j] = 48.0;
                                }
                                if (jqbGridViewFroZahngHaoCangDanObservColForCtp[i].Direction == "买")
                                {
                                    //0为多头
                                    jqbDataSetArray[i, j] = 49.0;
                                }
                                break;
                            case 2:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].YdPosition;
                                break;
                            // Columns 3 and 5 both take DongJieVol, and columns 6 and 7 both take
                            // ChiChangJunJia.
                            case 3:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].DongJieVol;
                                break;
                            case 4:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].OpenVolume;
                                break;
                            case 5:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].DongJieVol;
                                break;
                            case 6:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].ChiChangJunJia;
                                break;
                            case 7:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].ChiChangJunJia;
                                break;
                            case 8:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].UseMargin;
                                break;
                            case 9:
                                jqbDataSetArray[i, j] = jqbGridViewFroZahngHaoCangDanObservColForCtp[i].CloseProfit;
                                break;
                            // For example, a "买" row ends with 1.0 here, while a "卖" row, or any
                            // other direction, keeps 3.0.
                            case 10:
                                jqbDataSetArray[i, j] = 3.0;  //3代表当前持仓
                                if (jqbGridViewFroZahngHaoCangDanObservColForCtp[i].Direction == "买")
                                {
                                    jqbDataSetArray[i, j] = 1.0;//1代表今日持仓
                                }
                                break;
                            case 11:
                                // Every row gets the same constant in the last column.
                                jqbDataSetArray[i, j] = 1.0;
                                break;
                        }
                    }
                }
                // Sent as JqbCtpCangDan, a rows-by-12 double matrix; for example, three positions
                // give a 3-by-12 matrix.
                matlab.PutWorkspaceData("JqbCtpCangDan", "base", jqbDataSetArray);
            }
            catch (Exception ex)
            {
                // Reports the failure through the same status-bar helper as the account export.
                JqbTipInformationHelp(ex.Message);
            }
        }

    }
}
