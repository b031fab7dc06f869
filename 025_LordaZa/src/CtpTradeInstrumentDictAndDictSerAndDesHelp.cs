/*
 * Saves and loads three string-keyed CTP tables (instruments, margin rates and commission rates)
 * as files under the application data folder. Saving writes the same tables twice: once to a
 * shared base-data folder and once to a per-user folder under the log-data folder. Loading prefers
 * the per-user folder and falls back to the shared one only when the user folder does not exist.
 * Both paths go through one private writer and one private reader, which use
 * ClientStatusSaveHelp.StatusSaveHelp with a fixed file name per table.
 */
using System.Collections.Generic;


using System.IO;

using CTPInterop;
using SolbeTix;


namespace LordaZa
{
    public class CtpTradeLogSerAndDes
    {
         
    }

    public class CtpTradeInstrumentDictAndDictSerAndDesHelp
    {
        #region family


        /// <summary>
        /// Folder name, under the app data path, for the copy shared by all users.
        /// </summary>
        public static string directoryForCtpTradeBaseData = "CtpTradeBaseData";
        /// <summary>
        /// Folder name for per-user copies; each user gets a subfolder named by userId.
        /// </summary>
        public static string directoryForCtpTradeLogData = "CtpTradeLogData";

        

        #endregion


        #region 获取目录

        /// <summary>
        /// The path is the start path, APPDataPath, the log-data folder, APPDataPath again, then
        /// userId; the directory itself is not created here.
        /// </summary>
        public static string ObrivexGetDirectoryForLogDataForUser(string userId) 
        {
            return Path.Combine(
                Window1.jqbAppStartPath,
                ConfigClass.APPDataPath,   
                directoryForCtpTradeLogData,
                ConfigClass.APPDataPath,     
                userId); 
        }
          

        #endregion


        #region 合约基本参数字典其序列化和反序列化

        //序列化
        private static void ObrivexInstrumentDictAndMarginRateDictAndcommisionRateDictSer(string directory
            , Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict
            , Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict
            , Dictionary<string, CThostFtdcInstrumentCommissionRateField> commisionRateDict) 
        {
            // Creates the folder and any missing parents so that the three writes have a target.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }   

            // File names are fixed, and the reader looks for these exact names, so renaming one
            // here breaks loading.
            ClientStatusSaveHelp.StatusSaveHelp.ObjectSave(instrumentFieldDict, Path.Combine(directory, "instrumentFieldDict"));
            ClientStatusSaveHelp.StatusSaveHelp.ObjectSave(marginRateDict, Path.Combine(directory, "marginRateDict"));
            ClientStatusSaveHelp.StatusSaveHelp.ObjectSave(commisionRateDict, Path.Combine(directory, "commisionRateDict"));
        }

        //反序列化
        private static void ObrivexInstrumentDictAndMarginRateDictAndcommisionRateDictDesSer(string directory
           , ref Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict
            , ref Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict
            , ref Dictionary<string, CThostFtdcInstrumentCommissionRateField> commisionRateDict) 
        {
            // A missing folder means nothing was saved there: it is created and the ref arguments
            // are left as the caller passed them.
            if (!Directory.Exists(directory)) 
            {
                Directory.CreateDirectory(directory);

                return;
            }

            // Each table is read only if its file exists, so a missing file leaves that table at
            // its incoming value while the others are still loaded.
            if (File.Exists(Path.Combine(directory, "instrumentFieldDict")))
            {
                // The current value is passed to ObjectRead; the as cast yields null if the stored
                // object is not this dictionary type, which replaces the caller's table with null.
                instrumentFieldDict = ClientStatusSaveHelp.StatusSaveHelp.ObjectRead(instrumentFieldDict, Path.Combine(directory, "instrumentFieldDict"))
                                as Dictionary<string, CThostFtdcInstrumentField>;
            }
            if (File.Exists(Path.Combine(directory, "marginRateDict")))
            {
                marginRateDict = ClientStatusSaveHelp.StatusSaveHelp.ObjectRead(marginRateDict, Path.Combine(directory, "marginRateDict"))
                                as Dictionary<string, CThostFtdcInstrumentMarginRateField>;
            }
            if (File.Exists(Path.Combine(directory, "commisionRateDict")))
            {
                commisionRateDict = ClientStatusSaveHelp.StatusSaveHelp.ObjectRead(commisionRateDict, Path.Combine(directory, "commisionRateDict"))
                                as Dictionary<string, CThostFtdcInstrumentCommissionRateField>;
            }
        }

        #endregion


        #region 更换账号合约基本参数字典其序列化

        /// <summary>
        /// The shared copy is overwritten by whichever user saves last, while the per-user copy
        /// keeps only this user's tables.
        /// </summary>
        public static void ObrivexInstrumentDictAndAndSerEnd(string userId
            , Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict
            , Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict
            , Dictionary<string, CThostFtdcInstrumentCommissionRateField> commisionRateDict) 
        {
            ObrivexInstrumentDictAndMarginRateDictAndcommisionRateDictSer(
               Path.Combine(Window1.jqbAppStartPath, ConfigClass.APPDataPath, directoryForCtpTradeBaseData),
                instrumentFieldDict,
                marginRateDict,
                commisionRateDict);

            ObrivexInstrumentDictAndMarginRateDictAndcommisionRateDictSer(ObrivexGetDirectoryForLogDataForUser(userId),
              instrumentFieldDict,
              marginRateDict,
              commisionRateDict);
        }     
        
        //DesSer
        public static void ObrivexInstrumentDictAndAndDesSerStart(string userId
             , ref Dictionary<string, CThostFtdcInstrumentField> instrumentFieldDict
            , ref Dictionary<string, CThostFtdcInstrumentMarginRateField> marginRateDict
            , ref Dictionary<string, CThostFtdcInstrumentCommissionRateField> commisionRateDict) 
        {
            string directoryForUserId = ObrivexGetDirectoryForLogDataForUser(userId);
            // A user without a saved folder starts from the shared copy last written by any user.
            if (!Directory.Exists(directoryForUserId))
            {
                // If the shared folder is missing too, the reader creates it and leaves all three
                // tables untouched.
                ObrivexInstrumentDictAndMarginRateDictAndcommisionRateDictDesSer(
                Path.Combine(Window1.jqbAppStartPath, ConfigClass.APPDataPath, directoryForCtpTradeBaseData),
                 ref instrumentFieldDict,
                 ref marginRateDict,
                 ref commisionRateDict);

                return;
            }

            // Once the user folder exists, the shared copy is not consulted, even for a table
            // whose file is missing there.
            ObrivexInstrumentDictAndMarginRateDictAndcommisionRateDictDesSer(directoryForUserId,
             ref  instrumentFieldDict,
              ref marginRateDict,
              ref commisionRateDict);
        }

        #endregion 
    }

}
