/*
 * Runs the FurCallout tool through host scripts and checks the drawing printed once the tool ends:
 * label texts, leader polylines and their group, edge marks, and how the tool ends. After cuts the
 * output from the last line naming the tool, so each check sees only the final drawing. Start adds
 * two panels, accepts the dialog and clicks on a panel. Each test then adds its own points and
 * right-clicks. The edge-mark test changes saved FurCallout settings and puts them back in
 * finally.
 */
using Xunit;

namespace CyteRel.Plugins.Furniture.FurCallout.Tests
{
    public class FurCalloutTests
    {
        /// <summary>The drawing printed when the tool ended.</summary>
        static string After(string output, string tool)
        {
            // LastIndexOf skips earlier mentions of the tool in the log. If the tool name is
            // missing, -1 makes Substring throw.
            return output.Substring(output.LastIndexOf("< " + tool));
        }

        /// <summary>Panels of Test.Panels ("Shelf" S1 and "Side" S2 at one place), the dialog's Insert, a click on a panel.</summary>
        const string Start = "tool Test.Panels\ntool Furniture.FurCallout\nok\npoint 300 200\n";

        [Fact]
        public void Callout_LabelsThePickedPanel_LeaderToTheTextPoint_ShelfToTheRight()
        {
            string o = CadHost.Script.Run(Start + "point 300 200\npoint 800 600\nmouse rdown 0 0\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.FurCallout");
            Assert.Contains("drawing: 23 objects", after);   // the preview text is gone
            // The text point is 800 600, and the text starts 2.5 to its right at 802.5.
            Assert.Contains("text layer=Размеры color=0 in=#24 text=\"Side\" box=(802.5 600 0)", after);
            Assert.Contains("text=\"S2\"", after);
            Assert.Contains("text=\"600x400x18\"", after);
            Assert.Contains("text=\"Chipboard 16\"", after);
            // The leader runs from 300 200 to 800 600, so its length is sqrt(500² + 400²) =
            // 640.312.
            Assert.Contains("pline layer=Размеры color=0 in=#28 box=(300 200 0)-(800 600 0) length=640.312", after);
            // The shelf runs 35 to the right of the text point, from 800 to 835, so text and shelf
            // sit right of the base.
            Assert.Contains("pline layer=Размеры color=0 in=#28 box=(800 600 0)-(835 600 0) length=35", after);
            // #24 to #27 are grouped as #28, which both polylines report as their container.
            Assert.Contains("#28 group layer=Размеры color=0 members=[#24 #25 #26 #27]", after);
        }

        [Fact]
        public void RightClickAtTheTextPoint_DropsThePreview_ATextPointLeftOfTheBase_PutsTextAndShelfLeft()
        {
            // The first right-click at the text point drops that preview. Placement is then
            // repeated with a text point left of and above the base.
            string o = CadHost.Script.Run(Start + "point 100 100\nmouse rdown 0 0\npoint 100 100\npoint -200 300\n" +
                "mouse rdown 0 0\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.FurCallout");
            Assert.Contains("drawing: 23 objects", after);   // both previews gone
            // To the left, the shelf runs from -200 back to -235, and the text starts 2.5 past the
            // shelf's end, at -232.5.
            Assert.Contains("text=\"Side\" box=(-232.5 300 0)-(-222.5 303.5 0)", after);
            // From 100 100 to -200 300 the leader's length is sqrt(300² + 200²) = 360.555.
            Assert.Contains("box=(-200 100 0)-(100 300 0) length=360.555", after);
            Assert.Contains("box=(-235 300 0)-(-200 300 0) length=35", after);
        }

        [Fact]
        public void EdgeMarks_StandOverTheSizeTheyBand_AndTurnWithSwappedSizes()
        {
            // Test.EdgedPanel: bottom edge 2 mm, left edge 0.4 mm. The marks row lies under "600x400x18" (y 593);
            // a bottom edge's mark is 3/4 of a text height above that row, a left edge's mark a full one.
            const string Script = "tool Test.EdgedPanel\ntool Furniture.FurCallout\nok\npoint 300 200\npoint 300 200\n" +
                "point 800 600\nmouse rdown 0 0\ncancel\nend";
            // ShowUnderline and SizePos are saved settings, so finally clears ShowUnderline, sets
            // SizePos back to 1 and saves.
            FurCalloutSettings.Default.ShowUnderline = true;
            try
            {
                string after = After(CadHost.Script.Run(Script), "Furniture.FurCallout");
                Assert.Contains("text=\"600x400x18\" box=(802.5 593 0)", after);
                // The left mark spans 812.5 to 820, the second number of the size text; the bottom
                // mark below spans 802.5 to 810, the first number, and sits 0.875 lower.
                Assert.Contains("in=#19 box=(812.5 593 0)-(820 593 0) length=7.5", after);           // left: over "400"
                Assert.Contains("in=#19 box=(802.5 592.125 0)-(810 592.125 0) length=7.5", after);   // bottom: "600"
                // Only two marks are drawn, because only the first two edges have banding.
                Assert.Contains("drawing: 18 objects", after);                                      // no top, no right

                // SizePos 2 swaps the sizes in the text to 400x600x18, and the marks swap places
                // with them, so nothing stays at 592.125.
                FurCalloutSettings.Default.SizePos = 2;
                after = After(CadHost.Script.Run(Script), "Furniture.FurCallout");
                Assert.Contains("text=\"400x600x18\"", after);
                Assert.Contains("in=#19 box=(802.5 593 0)-(810 593 0) length=7.5", after);   // left edge is now the top
                Assert.Contains("in=#19 box=(812.5 593 0)-(820 593 0) length=7.5", after);   // bottom edge now the left
                Assert.DoesNotContain("592.125", after);
            }
            finally
            {
                FurCalloutSettings.Default.ShowUnderline = false;
                FurCalloutSettings.Default.SizePos = 1;
                FurCalloutSettings.Default.Save();
            }
        }

        [Fact]
        public void AFastener_IsLabelledWithItsNameAndSize()
        {
            // Test.Dowels: dowel #1 (8 x 8 x 20) at the origin.
            string o = CadHost.Script.Run("tool Test.Dowels\ntool Furniture.FurCallout\nok\npoint 0 0\npoint 0 0\n" +
                "point 100 100\nmouse rdown 0 0\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.FurCallout");
            Assert.Contains("text=\"Dowel 8x30\" box=(102.5 100 0)", after);
            // The name line comes first, and the size line sits 3.5 below it.
            Assert.Contains("text=\"8x8x20\" box=(102.5 96.5 0)", after);
        }

        [Fact]
        public void AnObjectNoFurniture_IsLabelledWithItsSize()
        {
            // A plain 300-long line along X has no furniture data, so its extents are used, giving
            // 300x0x0.
            string o = CadHost.Script.Run("add line 1000 0 0 1300 0 0\ntool Furniture.FurCallout\nok\npoint 1150 0\n" +
                "point 1150 0\npoint 1300 200\nmouse rdown 0 0\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("text=\"300x0x0\"", After(o, "Furniture.FurCallout"));
        }

        [Fact]
        public void AClickOnNothing_ThenARightClick_GoesBackToTheDialog_CancelEndsWithNoCallout()
        {
            // The click at 2000 2000 hits nothing, and the right-click returns to the dialog. The
            // drawing then holds only Test.Panels' 14 objects.
            string o = CadHost.Script.Run(
                "tool Test.Panels\ntool Furniture.FurCallout\nok\npoint 2000 2000\nmouse rdown 0 0\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("dialog \"Аннотация\" (FurCallout_Form) <- cancel", o);
            Assert.DoesNotContain("CalloutSetEditorEx", o);
            Assert.Contains("drawing: 14 objects", After(o, "Furniture.FurCallout"));
        }

        [Fact]
        public void PickingInsideGroups_TakesFurnitureOnly_APlainLineIsNotTaken()
        {
            // The pick then waits for the second corner of a box; the dialog's check is cleared again before Exit.
            string o = CadHost.Script.Run("add line 1000 0 0 1300 0 0\ntool Furniture.FurCallout\nset chkIgnoreGroups true\n" +
                "ok\npoint 1150 0\nmouse rdown 0 0\nset chkIgnoreGroups false\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("CalloutSetEditorEx", o);
            // Only the added line is in the drawing, so 1 object means no callout was made.
            Assert.Contains("drawing: 1 objects", After(o, "Furniture.FurCallout"));
        }
    }
}
