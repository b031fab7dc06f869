/*
 * Saves stop-loss and take-profit settings for position details into per-user SQLite files, and
 * loads them back. WriteTpl hands one record to a background task. That task creates the database
 * and the "PositionDetailSlTp" table for the record's sender, instrument and user, then inserts
 * the record; errors are only logged. ReadeFromSqlite scans the user's directory and reads every
 * row from matching files. Rows that share a position key are folded into one record, so later
 * rows fill in values that earlier rows lacked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using SolbeTix;

namespace LordaZa
{
    public class PositionDetailSlTpForSqliteHelp
    {

        public PositionDetailSlTpForSqliteHelp()
        {
        }

        /// <summary>
        /// Returns as soon as the task is queued, so the caller cannot tell when or whether the row
        /// was written, and two quick calls are not guaranteed to insert in call order.
        /// </summary>
        public static void  WriteTpl(string userId, PositionDetailSlTpForSqlite positionDetailSlTp)
        {


            
            Task.Factory.StartNew(() =>
            {
                try
                {
                    string tableName = "PositionDetailSlTp";

                    // One timestamp is taken and passed to both the create and insert calls, so
                    // both receive identical date, sender, instrument and user arguments.
                    DateTime dateTimeNow = DateTime.Now;

                    SqliteHelpForOrder.CreateDbAndTable(tableName, dateTimeNow, positionDetailSlTp.sender, positionDetailSlTp.instrumentId, userId);

                    // The 20 ms pause runs on the task's thread and only delays the insert after
                    // table creation, never the caller.
                    Thread.Sleep(20);

                    List<PositionDetailSlTpForSqlite> positionDetailSlTpForSqliteList = new List<PositionDetailSlTpForSqlite>();

                    positionDetailSlTpForSqliteList.Add(positionDetailSlTp);

                    // InsertTrans takes several lists; only the one for stop-loss/take-profit
                    // records is filled here, and the others are passed as null.
                    SqliteHelpForOrder.InsertTrans(null, null, null, null, null, null, positionDetailSlTpForSqliteList, tableName, dateTimeNow, positionDetailSlTp.sender, positionDetailSlTp.instrumentId, userId);
                }
                catch(Exception e)
                {
                    // Any failure in creation or insert is written to the log file and swallowed,
                    // so nothing reaches the caller and the record is not stored.
                    StringHelp.WriteLogToFile(e.ToString());
                }

                
            });
        }

        
        public static Dictionary<string, PositionDetailSlTpForSqlite> ReadeFromSqlite(string userId)
        {

            // Keys come from GetKeyForPositionDict on trade day, trade id, direction, sender and
            // instrument, so rows for the same position in any file merge into one entry; an empty
            // directory yields an empty dictionary.
            Dictionary<string, PositionDetailSlTpForSqlite> positionDetailSlTpDict = new Dictionary<string, PositionDetailSlTpForSqlite>();

            string directoryPath = SqliteHelpForOrder.ObrivexGetDirectoryForLogDataForUserForPositionDetailSlTp(userId);
            string[] files = Directory.GetFiles(directoryPath);


            foreach (var file in files)
            {

                FileInfo fi = new FileInfo(file);

                // A file named "a_b_SlTp.db" (SqliteHelpForOrder) splits into {"a","b","SlTp","db"}:
                // the first part is the sender, the second the instrument, and only files whose third
                // part is "SlTp" are read.
                string[] n = fi.Name.Split('_', '.');
                // Names that split into fewer than three parts are skipped before n[2] is read,
                // which would otherwise index out of range.
                if (n.Length > 2)
                {
                    if (n[2] == "SlTp")
                    {
                        string sender = n[0];
                        string instrumentId = n[1];

                        List<PositionDetailSlTpForSqlite> positionDetailSlTpForSqliteList = new List<PositionDetailSlTpForSqlite>();

                        // Fills the list with every row from this sender's and instrument's table;
                        // the other list arguments are null because only these records are wanted.
                        SqliteHelpForOrder.SelectAll(null, null, null, null, null, null, positionDetailSlTpForSqliteList, "PositionDetailSlTp", DateTime.Now, sender, instrumentId, userId);

  

                        foreach (var positionDetailSlTp in positionDetailSlTpForSqliteList)
                        {

                            // Direction is converted through SendDefaultToInt and cast to
                            // CTPDirectionType before building the key.
                            string callbackKey = ObrivexCtpPositionDetailHelpExtend.GetKeyForPositionDict(positionDetailSlTp.tradeDay,positionDetailSlTp.tradeId,
                                (SolbeTix.CTPDirectionType)StringHelp.SendDefaultToInt( positionDetailSlTp.direction),
                                positionDetailSlTp.sender, positionDetailSlTp.instrumentId);

                            if (!positionDetailSlTpDict.ContainsKey(callbackKey))
                            {
                                // The first row seen for a key becomes the stored object, and
                                // later rows change that same instance rather than replacing it.
                                positionDetailSlTpDict.Add(callbackKey, positionDetailSlTp);
                            }
                            else
                            {
                                // A later row overwrites a field only if it carries a value, so sl
                                // or tp above 0.0000001 replaces the stored one while 0 keeps it;
                                // e.g. rows with sl 5, tp 0 then sl 0, tp 8 end as sl 5, tp 8.
                                if (positionDetailSlTp.sl > 0.0000001f)
                                {
                                    positionDetailSlTpDict[callbackKey].sl = positionDetailSlTp.sl;
                                }

                                if (positionDetailSlTp.tp > 0.0000001f)
                                {
                                    positionDetailSlTpDict[callbackKey].tp = positionDetailSlTp.tp;
                                }

                                // Strings follow the same rule: empty order keys or set times in a
                                // later row never clear earlier ones.
                                if (!StringHelp.IsNullOrEmpty(positionDetailSlTp.orderKeyForSl))
                                {
                                    positionDetailSlTpDict[callbackKey].orderKeyForSl = positionDetailSlTp.orderKeyForSl;
                                }

                                if (!StringHelp.IsNullOrEmpty(positionDetailSlTp.orderKeyForTp))
                                {
                                    positionDetailSlTpDict[callbackKey].orderKeyForTp = positionDetailSlTp.orderKeyForTp;
                                }

                                if (!StringHelp.IsNullOrEmpty(positionDetailSlTp.dateTimeSetSl))
                                {
                                    positionDetailSlTpDict[callbackKey].dateTimeSetSl = positionDetailSlTp.dateTimeSetSl;
                                }

                                if (!StringHelp.IsNullOrEmpty(positionDetailSlTp.dateTimeSetTp))
                                {
                                    positionDetailSlTpDict[callbackKey].dateTimeSetTp = positionDetailSlTp.dateTimeSetTp;
                                }
                            }    
                        }
                            
                    }                   
                }
            }

            return positionDetailSlTpDict;
        }
    }
}
