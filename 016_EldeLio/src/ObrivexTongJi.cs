/*
 * Declares a Trade subtype that carries an extra close identifier. Also provides a helper that
 * returns the last nSecond values of a float list.
 */
using System ; 
using System . Collections . Generic ; 
using System . Linq ; 
using SolbeTix ; 

namespace EldeLio
{ 
    public class TradeForXinHao : Trade
    {
        public string closeId;
    }
    public class ObrivexTongJi
    {

        #region ref copy*

        /// <summary>
        /// 数字逆序引用，取最后nSecond个元素
        /// </summary>
        public static List<float> ObrivexRefList(List<float> floatList, int nSecond)
        {
            List<float> floatListOut = new List<float>();
            // When the list has at least nSecond items, only the tail is copied: 5 items with
            // nSecond 3 copies indexes 2 to 4. A shorter list is returned as the same instance,
            // not a copy.
            if (!(floatList.Count < nSecond))
            {
                for (int i = floatList.Count - nSecond; i < floatList.Count; i++)
                {
                    floatListOut.Add(floatList[i]);
                }
                return floatListOut;
            }
            else return floatList;

        }
        #endregion

    }
}
