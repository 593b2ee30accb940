/*
 * Tests two bCAD_Controls pieces: BreakLine's drawing, checked pixel by pixel on a rendered
 * bitmap, and CellValidator's default key filter.
 */
using System.Drawing;
using System.Windows.Forms;
using bCAD_Controls;
using bCAD_Controls.GridView;
using Xunit;

namespace bCAD_Controls.Tests
{
    public class BreakLineTests
    {
        [Fact]
        public void EtchedLinePairSitsAtHalfHeight()
        {
            using (Form form = new Form())
            using (BreakLine line = new BreakLine { Width = 20, Height = 8 })
            using (Bitmap bmp = new Bitmap(20, 8))
            {
                form.Controls.Add(line);
                line.DrawToBitmap(bmp, new Rectangle(0, 0, 20, 8));
                // On an 8-pixel-high control the dark line is row 3 and the light line row 4,
                // giving the etched pair at half height. Row 2 must not have the dark colour.
                Assert.Equal(SystemColors.ControlDark.ToArgb(), bmp.GetPixel(10, 3).ToArgb());
                Assert.Equal(SystemColors.ControlLightLight.ToArgb(), bmp.GetPixel(10, 4).ToArgb());
                Assert.NotEqual(SystemColors.ControlDark.ToArgb(), bmp.GetPixel(10, 2).ToArgb());
            }
        }

        /// <summary>
        /// Overrides only the abstract members, so IsSuitableKey comes from CellValidator itself.
        /// </summary>
        private class AnyValue : CellValidator
        {
            public override object DisplayValue { get { return null; } }
            public override void UpdateValue(string valueText, ref string error, ref string warning) { }
        }

        [Fact]
        public void CellValidatorAcceptsEveryKeyByDefault()
        {
            IValidator validator = new AnyValue();
            Assert.True(validator.IsSuitableKey(new KeyEventArgs(Keys.Z)));
        }
    }
}
