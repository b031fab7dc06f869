/*
 * Returns new lists of ObrivexHistory ordered by mtime, ascending or descending, without changing
 * the input; the stable LINQ sort keeps records with equal times in their input order.
 */
using SolbeTix;
using System.Collections.Generic;
using System.Linq;

namespace ClientMethodClass
{
    public class JqbSortHelp
    {
        public static List<ObrivexHistory> Sort(List<ObrivexHistory> listIn)
        {
            return listIn.OrderBy(a => a.mtime).ToList();
        }

        public static List<ObrivexHistory> SortDes(List<ObrivexHistory> listIn)
        {
            return listIn.OrderByDescending(a => a.mtime).ToList();
        }
    }

}
