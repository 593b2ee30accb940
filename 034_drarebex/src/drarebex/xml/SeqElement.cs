/*
 * Pairs an ElementXML with a sequence number and compares such pairs so they sort by ascending
 * number.
 */
using System.Collections;

namespace drarebex.xml
{
    public class SeqElement : IComparer
    {
        public const int defNo = -1;

        protected internal ElementXML content;
        protected internal int seqNo;


        internal SeqElement(ElementXML element)
        {
            content = element;
            seqNo = defNo;
        }

        internal SeqElement(ElementXML element, int seqNo)
        {
            content = element;
            // Numbers below defNo are clamped to -1, the same value the unnumbered constructor
            // uses.
            this.seqNo = seqNo > defNo ? seqNo : defNo;
        }

        public virtual int Compare(object obj1, object obj2)
        {
            SeqElement element1 = (SeqElement)obj1;
            SeqElement element2 = (SeqElement)obj2;

            // Negative when obj1 sorts first; both arguments must be SeqElement, or the cast
            // throws InvalidCastException.
            return element1.seqNo - element2.seqNo;
        }

        public virtual ElementXML getElement()
        {
            return content;
        }
    }
}
