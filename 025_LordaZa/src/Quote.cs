/*
 * Builds a quote from one comma-separated line; only name comes from the text, and the other
 * properties keep their defaults until set.
 */
using System;

namespace LordaZa
{
    public class Quote
    {
        public static Quote Parse(string data)
        {
            // Apostrophes are removed before splitting, so "'1','ABC '" becomes items 1 and "ABC
            // ", and the second is trimmed to ABC; input with fewer than two items throws
            // IndexOutOfRangeException.
            string[] items = data.Replace("'", "").Split(new char[] { ',' });
            Quote quote = new Quote
            {
                name = items[1].Trim()
            };
            return quote;
        }

        public Quote()
        {
        }

        public double last { get; set; }

        public string time { get; set; }

        public string label { get; set; }

        public double change { get; set; }

        public string name { get; set; }

        public double Bid { get; set; }

        public double offer { get; set; }
    }
}
