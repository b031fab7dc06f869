/*
 * Keeps the shared dictionary of saved logins and builds a list of company names from it when
 * trading, or a single-entry list from Window1.companyInfoForData1 otherwise.
 */
using LordaZa.Controls;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LordaZa
{
    public  class CtpUserAndPasswordSaveHelp
    {
        //保存密码 20190122
        public static ObrivexCtpLinkNameAndPasswordWithSaveBoolDict obrivexCtpLinkNameAndPasswordWithSaveBoolDict = new ObrivexCtpLinkNameAndPasswordWithSaveBoolDict();

        /// <summary>
        /// The list follows the order of the dictionary's Values, keeps duplicates, and is empty
        /// when no logins are saved and tradeBool is true.
        /// </summary>
        public static List<string> CompanyInfoListGet(bool tradeBool)
        {
            List<string> companyList = new List<string>();
            if (tradeBool)
            {
                foreach (ObrivexCtpLinkNameAndPassword jqbCtpLinkNameAndPassword in obrivexCtpLinkNameAndPasswordWithSaveBoolDict.ObrivexCtpLinkNameAndPasswordDict.Values)
                {
                    companyList.Add(jqbCtpLinkNameAndPassword.CompanyInfo);
                }
            }
            else
            {
                companyList.Add(Window1.companyInfoForData1);
            }             
            return companyList;
        }
    }
}
