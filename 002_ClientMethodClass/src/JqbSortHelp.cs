using SolbeTix;
using System.Collections.Generic;
using System.Linq;

namespace ClientMethodClass
{
    public class JqbSortHelp
    {
        /// <summary>
        /// OrderBy is stable, so records with equal mtime keep their input order; the input list
        /// itself is left untouched.
        /// </summary>
        public static List<JqbHistory> Sort(List<JqbHistory> listIn)
        {
            return listIn.OrderBy(a => a.mtime).ToList();
        }

        public static List<JqbHistory> SortDes(List<JqbHistory> listIn)
        {
            return listIn.OrderByDescending(a => a.mtime).ToList();
        }
    }

}
