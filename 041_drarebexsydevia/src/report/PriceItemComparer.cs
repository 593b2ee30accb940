/*
 * Orders PriceItem values by ordinal comparison of their ToString text, so the order is
 * case-sensitive and independent of culture.
 */
using System.Collections.Generic;

namespace drarebex.sydevia.report
{
    public class PriceItemComparer : IComparer<PriceItem>
    {
        public PriceItemComparer()
        {
        }

        public virtual int Compare(PriceItem x, PriceItem y)
        {
            return string.CompareOrdinal(x.ToString(), y.ToString());
        }
    }
}
