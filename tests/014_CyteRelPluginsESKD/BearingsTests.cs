using System.Linq;
using CadHost;
using CyteRel.Plugins.ESKD.smp;
using Xunit;

namespace CyteRel.Plugins.ESKD.Tests
{
    /// <summary>Bearings: no tool starts it, so its draw methods are called as a caller would.</summary>
    public class BearingsTests
    {
        [Fact]
        public void Bearing_FullSection_IsDrawnOnBothSidesOfItsAxis()
        {
            Drawing.Clear();
            Bearings bearing = new Bearings();
            // 36000 series, d 20, D 52, width 15, full section, base point on the axis at (100, 50).
            bearing.draw46000Bearings(new double[] { 100, 50, 0 }, 20, 52, 15, 1.5, 1);
            var ids = bearing.getID();
            Assert.NotEmpty(ids);
            Assert.All(ids, id => Assert.NotNull(Drawing.Find(id)));
            // The outline drawn above the axis is mirrored below it; the hatches are placed on each side.
            var lines = ids.Where(id => Drawing.TypeName(Drawing.Find(id)) != "hatch").ToList();
            double[] low = new double[3], high = new double[3];
            Assert.True(Drawing.Bounds(lines, low, high));
            Assert.Equal(100, low[0], 6);
            Assert.Equal(115, high[0], 6);
            Assert.Equal(50 - 26, low[1], 6);
            Assert.Equal(50 + 26, high[1], 6);
        }
    }
}
