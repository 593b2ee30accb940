using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.FurAlign.Tests
{
    public class FurAlignTests
    {
        const string Rect1 = "#1 pline layer=0 color=0 box=(0 0 0)-(600 400 0)";

        /// <summary>The drawing printed when the tool ended.</summary>
        static string After(string output, string tool)
        {
            return output.Substring(output.LastIndexOf("< " + tool));
        }

        [Fact]
        public void LineAlign_RunsAllSteps_LeavesNonFurnitureInPlace_AndRemovesItsPreviewLine()
        {
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\nadd rect 1000 0 600 400\n" +
                "tool Furniture.bFurAlignLine\npoint -100 500\npoint 2000 500\n" +
                "point 0 200\nkey enter\npoint -200 -200\npoint 2000 600\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("первый угол зоны", o);  // reached the zone step
            string after = After(o, "Furniture.bFurAlignLine");
            Assert.Contains("drawing: 2 objects", after);
            Assert.Contains(Rect1, after);
        }

        [Fact]
        public void LineAlign_EscAtObjects_GoesBackToTheLine_ThenEscEnds()
        {
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\ntool Furniture.bFurAlignLine\npoint -100 500\npoint 2000 500\nesc\nesc\nend");
            Assert.DoesNotContain("! ", o);
            int objects = o.IndexOf("Выберите мебель для выравнивания");
            Assert.True(objects > 0);
            Assert.True(o.IndexOf("Укажите начало линии", objects) > objects);
            Assert.Contains("drawing: 1 objects", After(o, "Furniture.bFurAlignLine"));
        }

        [Theory]
        [InlineData("Furniture.bFurAlign")]
        [InlineData("Furniture.bFurAlignOne")]
        public void PanelAlign_AClickOnAPlainObject_PicksNoPanel(string tool)
        {
            // The reference panel must carry a board's data; a plain rectangle is not taken and the
            // tool still asks for the panel until Esc.
            string o = CadHost.Script.Run("add rect 0 0 600 400\ntool " + tool + "\npoint 0 200\nesc\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, tool);
            Assert.Contains(Rect1, after);
            Assert.DoesNotContain("marked", after);
        }
    }
}
