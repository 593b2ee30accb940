/*
 * Runs the furniture alignment tools through CadHost.Script.Run and checks the drawing each tool
 * prints when it ends. Most tests start from the Panels script: it builds the two panels of
 * Test.Panels, then uses Test.Place to turn the side about Y and shift it so it stands upright to
 * the right of the shelf. Some tests change that shift with Replace. In a session the tool is
 * given a reference panel or a line, then the panels to align; Enter ends the pick, and two
 * corners give the zone whose parts are stretched or moved. After cuts the output down to the
 * tool's last printout, so assertions see only the final drawing.
 */
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.FurAlign.Tests
{
    public class FurAlignTests
    {
        /// <summary>
        /// The plain rectangle as the drawing lists it. It stays unchanged because the click takes
        /// no panel from it.
        /// </summary>
        const string Rect1 = "#1 pline layer=0 color=0 box=(0 0 0)-(600 400 0)";

        /// <summary>The drawing printed when the tool ended.</summary>
        static string After(string output, string tool)
        {
            // LastIndexOf finds the last "< tool" header, so only the final printout is searched.
            // If that header is missing, the -1 makes Substring throw.
            return output.Substring(output.LastIndexOf("< " + tool));
        }

        /// <summary>Panels of Test.Panels, the side stood upright (x 1000 to 1018, z -100 to 500) right of the shelf.</summary>
        const string Panels = "tool Test.Panels\ntool Test.Place\npick 14\npoint 0 -1.5707963268 0\npoint 1018 0 -100\n";
        /// <summary>
        /// The side after placing: x 1000 to 1018, z -100 to 500. Tests assert this line to show
        /// the side itself was not altered.
        /// </summary>
        const string Side = "#14 group name=\"Side\" kind=\"Side\" layer=0 color=0 members=[#8 #9 #10 #11 #12 #13] box=(1000 0 -100)-(1018 400 500)";
        /// <summary>
        /// The shelf grown along x from 600 to 1000. Its members are #15 to #20 rather than the #1
        /// to #6 of the shelf as first built.
        /// </summary>
        const string Stretched = "group name=\"Shelf\" kind=\"Shelf\" layer=0 color=0 members=[#15 #16 #17 #18 #19 #20] box=(0 0 0)-(1000 400 18)";

        [Fact]
        public void FullAlign_StretchesTheShelfEndInTheZoneToTheSidesInnerFace()
        {
            // The first point picks the side at its mid-thickness, x 1009, and the second picks
            // the shelf. The zone from (500,-50) to (700,450) holds the shelf's end at x 600,
            // which is stretched to the side's inner face at x 1000.
            string o = CadHost.Script.Run(Panels + "tool Furniture.bFurAlign\npoint 1009 200\n" +
                "point 300 200\nkey enter\npoint 500 -50\npoint 700 450\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.bFurAlign");
            // The object count is still 14: stretching replaces the shelf without adding or
            // leaving objects.
            Assert.Contains("drawing: 14 objects", after);
            Assert.Contains(Stretched, after);  // was (0 0 0)-(600 400 18)
            Assert.Contains(Side, after);
        }

        [Fact]
        public void FullAlign_MovesEveryPartTouchingTheStretchedEnd_WithIt()
        {
            // Picked in turn: A (touching only B), B and C (both touching the shelf's end).
            string o = CadHost.Script.Run(Panels + "add box 620 100 0 20 50 18\nadd box 600 100 0 20 50 18\nadd box 600 300 0 20 50 18\n" +
                "tool Furniture.bFurAlign\npoint 1009 200\npoint 300 200\npoint 630 125\npoint 610 125\npoint 610 325\nkey enter\n" +
                "point 500 -50\npoint 700 450\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.bFurAlign");
            // Every part moves by the 400 the end moved (600 to 1000). A, at x 620, lands at 1020
            // although it touches only B.
            Assert.Contains("box=(1020 100 0)-(1040 150 18)", after);
            Assert.Contains("box=(1000 100 0)-(1020 150 18)", after);
            Assert.Contains("box=(1000 300 0)-(1020 350 18)", after);
        }

        [Fact]
        public void OneAlign_StretchesTheShelfsStartToASideOnTheLeft_MovingItsOrigin()
        {
            // Side at x -500 to -482; the shelf is also the panel giving the offset.
            string o = CadHost.Script.Run(Panels.Replace("1018 0 -100", "-482 0 -100") +
                "tool Furniture.bFurAlignOne\npoint -491 200\npoint 300 200\npoint 300 200\nkey enter\n" +
                "point -100 -50\npoint 100 450\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.bFurAlignOne");
            Assert.Contains("drawing: 14 objects", after);
            // The start moves from x 0 to -482, the side's inner face, while the end stays at 600.
            // The shelf thus grows to 1082 long.
            Assert.Contains(Stretched.Replace("(0 0 0)-(1000 400 18)", "(-482 0 0)-(600 400 18)"), after);
            Assert.Contains("box=(-500 0 -100)-(-482 400 500)", after);
        }

        [Fact]
        public void FullAlign_AZoneHoldingNoPart_LeavesThePanels()
        {
            // The zone (2000,2000)-(2100,2100) touches neither panel, so the shelf keeps its id #7
            // and its members #1 to #6.
            string o = CadHost.Script.Run(Panels + "tool Furniture.bFurAlign\npoint 1009 200\npoint 300 200\nkey enter\n" +
                "point 2000 2000\npoint 2100 2100\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.bFurAlign");
            Assert.Contains("#7 group name=\"Shelf\" kind=\"Shelf\" layer=0 color=0 members=[#1 #2 #3 #4 #5 #6] box=(0 0 0)-(600 400 18)", after);
            Assert.Contains(Side, after);
        }

        [Fact]
        public void LineAlign_StretchesTheShelfToTheLine_AndRemovesItsPreviewLine()
        {
            // The side lies flat away from the zone (y 1000 to 1400) and stays.
            string o = CadHost.Script.Run(
                "tool Test.Panels\ntool Test.Place\npick 14\npoint 0 0 0\npoint 0 1000 0\n" +
                "tool Furniture.bFurAlignLine\npoint 1000 -100\npoint 1000 500\n" +
                "point 300 200\nkey enter\npoint 500 -50\npoint 700 450\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.bFurAlignLine");
            // 14 objects, the same count as before the tool, so the line drawn as a preview is no
            // longer in the drawing.
            Assert.Contains("drawing: 14 objects", after);
            Assert.Contains("name=\"Shelf\" kind=\"Shelf\" layer=0 color=0 members=[#16 #17 #18 #19 #20 #21] box=(0 0 0)-(1000 400 18)", after);
            Assert.Contains("#14 group name=\"Side\" kind=\"Side\" layer=0 color=0 members=[#8 #9 #10 #11 #12 #13] box=(0 1000 0)-(600 1400 18)", after);
        }

        [Fact]
        public void LineAlign_MovesASideParallelToTheLineWhole_LeavingTheShelfOutsideTheZone()
        {
            // The side stands upright at x 700 to 718, wholly in the zone; the shelf is picked first but lies outside it.
            string o = CadHost.Script.Run(Panels.Replace("1018 0 -100", "718 0 -100") +
                "tool Furniture.bFurAlignLine\npoint 1000 -100\npoint 1000 500\n" +
                "point 300 200\npoint 709 200\nkey enter\npoint 650 -50\npoint 800 450\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.bFurAlignLine");
            // The side keeps its 18 thickness and now ends on the line: x 982 to 1000.
            Assert.Contains("box=(982 0 -100)-(1000 400 500)", after);
            Assert.Contains("#7 group name=\"Shelf\" kind=\"Shelf\" layer=0 color=0 members=[#1 #2 #3 #4 #5 #6] box=(0 0 0)-(600 400 18)", after);
        }

        [Fact]
        public void LineAlign_EscAtObjects_GoesBackToTheLine_ThenEscEnds()
        {
            // After the line's two points, the first Esc goes back from the object pick to the
            // line prompt, and the second Esc ends the tool.
            string o = CadHost.Script.Run(
                "add rect 0 0 600 400\ntool Furniture.bFurAlignLine\npoint -100 500\npoint 2000 500\nesc\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // objects is where the object-pick prompt first shows. The line-start prompt must
            // appear again after it.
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
            // The click at (0,200) lies on the rectangle's edge. Nothing may be reported as
            // marked, and the rectangle must remain exactly as Rect1.
            Assert.DoesNotContain("! ", o);
            string after = After(o, tool);
            Assert.Contains(Rect1, after);
            Assert.DoesNotContain("marked", after);
        }
    }
}
