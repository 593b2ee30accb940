/*
 * Runs the RoomCreator tool through the host's script runner and checks the objects it prints. Run
 * always selects millimetres first and appends the dialog lines. Group takes the first printed
 * line holding " group ", or null if there is none. Together they check the boxes of the floor,
 * walls and lines, the conversion of sizes from metres, a refused negative size, and the result of
 * cancelling.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace RoomCreator.Tests
{
    public class RoomCreatorTests
    {
        /// <summary>Runs the tool on its dialog lines (units first: the dialog starts in the units saved last).</summary>
        static string Run(string dialog)
        {
            return CadHost.Script.Run("tool RoomCreator\nset rbtMM true\n" + dialog + "\nend");
        }

        static string Group(string output)
        {
            return output.Split('\n').FirstOrDefault(l => l.Contains(" group "));
        }

        [Fact]
        public void RoomCreator_BuildsFloorWallsLevelLinesAndGrid()
        {
            string o = Run("set rbtTwoWalls true\nset edtL 4000\nset chkTop true\nset edtTop 2400\nset chkDown false\n" +
                "set chkFloor true\nset edtFloor 1000\npress btnOK");
            Assert.DoesNotContain("! ", o);
            // A length of 4000 with two walls gives a group box reaching from -1 to 4001 along X.
            Assert.Contains("box=(-1 -1 -1)-(4001 2700 3000)", Group(o));
            // Four meshes are expected for this choice of walls and floor.
            Assert.Equal(4, o.Split('\n').Count(l => l.Contains(" mesh ")));
            // Y is the height: level lines at Y 2400, floor grid lines at Y 0.
            Assert.Equal(3, o.Split('\n').Count(l => l.Contains(" pline ") && Regex.IsMatch(l, @"box=\(\S+ 2400 \S+\)-\(\S+ 2400 ")));
            // Five grid lines lie at Y 0 for this floor setting.
            Assert.Equal(5, o.Split('\n').Count(l => l.Contains(" pline ") && Regex.IsMatch(l, @"box=\(\S+ 0 \S+\)-\(\S+ 0 ")));
        }

        [Fact]
        public void Sizes_AreTakenInTheChosenUnits_AndANegativeSizeIsRefused()
        {
            string common = "set chkTop false\nset chkDown false\nset chkFloor false\nset rbtLeftWall true\n";
            string metres = Run(common + "set rbtM true\nset edtL 3.5\npress btnOK");
            // 3.5 in metres becomes 3500 in the group box.
            Assert.Contains("box=(-1 -1 -1)-(3500 2700 3000)", Group(metres));
            string refused = Run(common + "set edtL -100\npress btnOK");
            // The -100 length is refused, so the room keeps a length of 5000 instead.
            Assert.Contains("box=(-1 -1 -1)-(5000 2700 3000)", Group(refused));
        }

        [Fact]
        public void Cancel_BuildsNothing()
        {
            string o = Run("press btnExit");
            // Exit closes the dialog without adding anything to the drawing.
            Assert.Contains("drawing: 0 objects", o);
        }
    }
}
