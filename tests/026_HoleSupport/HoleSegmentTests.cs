/*
 * Tests the hole segment sorter and how a segment is built. The sorter takes one sort value and
 * one direction OR'd together and sorts the array in place, so each call reorders the result of
 * the previous one.
 */
using System.Linq;
using Xunit;

namespace HoleSupport.Tests
{
    public class HoleSegmentTests
    {
        static HoleSegment[] Segments()
        {
            // start position, start diameter, end diameter, cylinder length, length
            return new[] { new HoleSegment(20, 8, 8, 30, 30), new HoleSegment(0, 5, 5, 10, 10), new HoleSegment(10, 10, 10, 50, 50) };
        }

        [Fact]
        public void Sorter_OrdersByTheChosenValue_UpOrDown()
        {
            HoleSegment[] s = Segments();
            new HoleSegmentSorter(HoleSegmentSorter.SORT_BY_LEN | HoleSegmentSorter.SORT_BY_INCREASE).sort(s);
            Assert.Equal(new double[] { 10, 30, 50 }, s.Select(x => x.SegmentLen));
            new HoleSegmentSorter(HoleSegmentSorter.SORT_BY_START_DIAM | HoleSegmentSorter.SORT_BY_DECREASE).sort(s);
            Assert.Equal(new double[] { 10, 8, 5 }, s.Select(x => x.StartDiam));
            new HoleSegmentSorter(HoleSegmentSorter.SORT_BY_START_POS | HoleSegmentSorter.SORT_BY_INCREASE).sort(s);
            Assert.Equal(new double[] { 0, 10, 20 }, s.Select(x => x.StartPos));
        }

        [Fact]
        public void AWideningCone_BecomesACylinderOfItsEndDiameter()
        {
            // Start diameter 5, end diameter 8, cylinder length 2 and length 10 give StartDiam 8
            // and StartDiamLen 10: the whole length becomes a cylinder of the end diameter.
            HoleSegment s = new HoleSegment(0, 5, 8, 2, 10);
            Assert.Equal(8, s.StartDiam);
            Assert.Equal(10, s.StartDiamLen);
        }
    }
}
