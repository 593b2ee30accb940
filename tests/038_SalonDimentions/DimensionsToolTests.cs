/*
 * Drives the SalonDimentions tool through scripts and reads its printed drawing. Setup turns on
 * every view checkbox of every axis, since the dialog remembers them. Texts collects the quoted
 * text values in output order, and Dimensions counts the groups named "Dimension". Each test picks
 * objects or uses selected ones, then checks which dimension values, positions, arrow style and
 * text height come out.
 */
using System.Linq;
using System.Text.RegularExpressions;
using CadHost;
using Xunit;

namespace SalonDimentions.Tests
{
    public class DimensionsToolTests
    {
        // The dialog keeps its choices between runs, so each script sets the ones it relies on.
        const string Setup = "tool SalonDimentions\nset chkXdimTop true\nset chkXdimFront true\nset chkXdimXY true\n" +
                             "set chkYdimLeft true\nset chkYdimFront true\nset chkYdimXY true\nset chkZdimTop true\nset chkZdimLeft true\nset chkZdimXY true\n";

        static string[] Texts(string output)
        {
            return Regex.Matches(output, "text=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        static int Dimensions(string output)
        {
            return Regex.Matches(output, "group name=\"Dimension\"").Count;
        }

        [Fact]
        public void PickedObjects_GetOneOverallDimensionPerCheckedAxis_AtTheGivenDistance()
        {
            // Picks at (300 200) and (800 300) fall on the first and second box; the right click
            // ends picking.
            string output = Script.Run("add box 0 0 0 600 400 18\nadd box 700 0 0 300 720 560\n" + Setup +
                "set chkX true\nset chkY true\nset chkZ false\nset edtX_Dist 40\nset edtY_Dist 50\nok\n" +
                "point 300 200\npoint 800 300\nmouse rdown 0 0\ncancel\nend\n");

            Assert.DoesNotContain("! ", output);
            Assert.Equal(2, Dimensions(output));
            // The X value spans both boxes from 0 to 1000; the Y value is the taller box's 720.
            Assert.Equal(new[] { "1000", "720" }, Texts(output));
            // The width is measured over both boxes, its line 40 above the top edge (720).
            Assert.Contains("box=(0 760 560)-(494.547 760 560)", output);
        }

        [Fact]
        public void SelectedObjects_GetADimensionEach_WhenSeparate_ElseOneForTheirCommonBox()
        {
            // The tool runs twice on the same marks; the second run does not reset chkX, chkY or
            // chkZ, so it keeps only X from the first.
            string output = Script.Run("add box 0 0 0 600 400 18\nadd box 700 0 0 300 720 560\nmark 1 2\n" + Setup +
                "set chkSelected true\nset chkSeparate true\nset chkX true\nset chkY false\nset chkZ false\nok\ncancel\nend\n" +
                "mark 1 2\n" + Setup + "set chkSelected true\nset chkSeparate false\nok\ncancel\nend\n");

            // Separate gives 600 and 300, one per box; the common box gives 1000. Distinct removes
            // texts the output lists more than once.
            Assert.Equal(new[] { "600", "300", "1000" }, Texts(output).Distinct());
        }

        [Fact]
        public void AWrongDistance_KeepsTheLastGoodOne()
        {
            string output = Script.Run("add box 0 0 0 600 400 18\n" + Setup +
                "set chkX false\nset chkY false\nset chkZ true\nset edtZ_Dist 30\nset edtZ_Dist abc\nok\n" +
                "point 300 200\nmouse rdown 0 0\ncancel\nend\n");

            // With only Z checked, the 18 deep box gets a single "18".
            Assert.Equal(new[] { "18" }, Texts(output));
            // The depth line stands 30 left of the box: "abc" was refused and 30 kept.
            Assert.Contains("box=(-30 400 0)-(-30 400 6.047)", output);
        }

        [Fact]
        public void NoAxisChecked_RefusesOk_AndAnEmptyPickEndsTheTool_BothDrawingNothing()
        {
            // The second run's OK is followed by a right click with nothing picked, which ends the
            // tool.
            string output = Script.Run("add box 0 0 0 600 400 18\n" + Setup +
                "set chkX false\nset chkY false\nset chkZ false\nok\ncancel\nend\n" +
                Setup + "set chkX true\nok\nmouse rdown 0 0\nend\n");

            // OK with no axis checked leaves the setup dialog open, so the following cancel is
            // what closes it.
            Assert.Contains("(DimensionSetupForm) <- cancel", output);
            Assert.DoesNotContain("! ", output);
            Assert.Equal(0, Dimensions(output));
        }

        [Fact]
        public void StyleDialog_DotArrowsAndTextHeight_ReachTheDrawing()
        {
            string output = Script.Run("add box 0 0 0 600 400 18\n" + Setup +
                "set chkX true\nset chkY false\nset chkZ false\nset edtX_Dist 25\npress btnSetup\n" +
                "set rbtDimDot true\nset edtTextH 7\nok\nok\npoint 300 200\nmouse rdown 0 0\ncancel\nend\n");

            // The dot arrow style shows up as two hatches, one at each end of the single
            // dimension.
            Assert.Equal(2, Regex.Matches(output, " hatch ").Count);
            // A text height of 7 gives a text box from 421.5 to 428.5, centred on 425, which is
            // the top edge at 400 plus the distance of 25.
            Assert.Contains("text=\"600\" box=(295.344 421.5 18)-(302.844 428.5 18)", output);
        }
    }
}
