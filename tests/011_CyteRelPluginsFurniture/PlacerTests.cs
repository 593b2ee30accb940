/*
 * Shared runner and tests for the room tools that move, align, move or copy objects within a room
 * made by RoomCreator. Run captures both settings stores the tools save, runs the script and an
 * optional check, and always writes the stores back. It then rejects output containing error
 * lines. Obj returns an object's last printed line, from which each test reads its box. X runs
 * along the room's length, Y is the height and Z the depth.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using Xunit;
using fo.bnd;
using fo.material;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// The room tools of 011 on a room made by RoomCreator (4000 long, 3000 deep, 2700 high; the furniture code
    /// takes Y as the height) holding two boxes: #38 at the floor near the back, #39 higher and further forward.
    /// </summary>
    public class PlacerTests
    {
        /// <summary>
        /// Millimetres, two walls, length 4000; this room leaves 37 objects, so boxes added
        /// afterwards start at #38.
        /// </summary>
        internal const string Room = "tool RoomCreator\nset rbtMM true\nset rbtTwoWalls true\nset edtL 4000\npress btnOK\nend\n";
        /// <summary>
        /// "add box x y z" followed by sizes 600 800 400. This makes #38 span (1000 0 500)-(1600
        /// 900 900), so #38 is (1000 0 500)-(1600 800 900), and #39 is (2500 300 1500)-(3100 1100
        /// 1900).
        /// </summary>
        const string Boxes = "add box 1000 0 500 600 800 400\nadd box 2500 300 1500 600 800 400\n";

        /// <summary>Runs the script, then check; the user settings the tools save (the room dialog's, the placer dialog's) are put back afterwards.</summary>
        internal static string Run(string script, Action check = null)
        {
            ApplicationSettingsBase[] all = {
                (ApplicationSettingsBase)typeof(bComponentryInsert).Assembly.GetType("CyteRel.Plugins.Furniture.PlacerSettings").GetProperty("Default").GetValue(null),
                RoomCreator.RoomSettings.Default };
            // One name-to-value dictionary per store, in the same order as all.
            var saved = all.Select(s => s.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => s[p.Name])).ToList();
            string o;
            // The check runs before the restore so it can see what the tools saved; if the script
            // throws, o stays unset and the exception passes on after the restore.
            try { o = CadHost.Script.Run(script); if (check != null) check(); }
            finally
            {
                for (int i = 0; i < all.Length; i++)
                {
                    foreach (var kv in saved[i]) all[i][kv.Key] = kv.Value;
                    all[i].Save();
                }
            }
            // Asserted after the restore, so a failing output never leaves settings changed.
            Assert.DoesNotContain("! ", o);
            return o;
        }

        /// <summary>The last printed line of object #id.</summary>
        static string Obj(string o, int id)
        {
            // Object lines are indented by two spaces; Last gives the object's state in the final
            // printout.
            return o.Split('\n').Last(l => l.StartsWith("  #" + id + " "));
        }

        [Theory]
        [InlineData("MoveToLeft", "box=(0 300 1500)-(600 1100 1900)")]
        [InlineData("MoveToRight", "box=(3400 300 1500)-(4000 1100 1900)")]
        [InlineData("MoveToBack", "box=(2500 300 0)-(3100 1100 400)")]
        [InlineData("MoveToFront", "box=(2500 300 2600)-(3100 1100 3000)")]
        [InlineData("MoveToFloor", "box=(2500 0 1500)-(3100 800 1900)")]
        [InlineData("MoveToCeiling", "box=(2500 1900 1500)-(3100 2700 1900)")]
        public void Move_TakesThePickedObjectToTheRoomsSide(string tool, string box)
        {
            // The point 2800 600 lies inside #39 (x 2500 to 3100, y 300 to 1100). Its 600 x 800 x
            // 400 size is kept, so MoveToRight gives x 4000 - 600 = 3400, MoveToCeiling y 2700 -
            // 800 = 1900 and MoveToFront z 3000 - 400 = 2600.
            string o = Run(Room + Boxes + "tool Furniture.bComponentry" + tool + "\npoint 2800 600 0\nesc\nend");
            Assert.Contains(box, Obj(o, 39));
            Assert.Contains("box=(1000 0 500)-(1600 800 900)", Obj(o, 38));
        }

        [Theory]
        [InlineData("AlignToLeft", 39, "box=(1000 300 1500)-(1600 1100 1900)")]
        [InlineData("AlignToRight", 38, "box=(2500 0 500)-(3100 800 900)")]
        [InlineData("AlignToBack", 39, "box=(2500 300 500)-(3100 1100 900)")]
        [InlineData("AlignToFront", 38, "box=(1000 0 1500)-(1600 800 1900)")]
        [InlineData("AlignToFloor", 39, "box=(2500 0 1500)-(3100 800 1900)")]
        [InlineData("AlignToCeiling", 38, "box=(1000 300 500)-(1600 1100 900)")]
        public void Align_BringsThePickedObjectsToTheOneFurthestThatWay(string tool, int moved, string box)
        {
            // Picks #38 and then #39, and enter ends picking. The box lying further the aligned
            // way stays put: AlignToRight moves #38 to x 2500 to match #39, and AlignToCeiling
            // lifts #38 to y 300 so both tops reach 1100.
            string o = Run(Room + Boxes + "tool Furniture.bComponentry" + tool + "\npoint 1200 400 0\npoint 2800 600 0\nkey enter\nesc\nend");
            Assert.Contains(box, Obj(o, moved));
            // The box already furthest that way must not be marked modified.
            Assert.DoesNotContain("modified", Obj(o, moved == 38 ? 39 : 38));
        }

        [Fact]
        public void Move_StopsAtANeighbourInTheWay()
        {
            // The second box overlaps the first in height and in depth (z 500 to 900 against 700
            // to 1100), so moving it left stops at x 1600, the first box's right face.
            string o = Run(Room + "add box 1000 0 500 600 800 400\nadd box 2500 0 700 600 800 400\n" +
                "tool Furniture.bComponentryMoveToLeft\npoint 2800 600 0\nesc\nend");
            Assert.Contains("box=(1600 0 700)-(2200 800 1100)", Obj(o, 39));
        }

        [Fact]
        public void Align_ThatWouldPassThroughANeighbour_MovesNothing()
        {
            // The third box (x 1800 to 2000, z 600 to 800) lies between the other two, so aligning
            // the right box to the left one would pass through it.
            string o = Run(Room + "add box 1000 0 500 600 800 400\nadd box 2500 0 700 600 800 400\nadd box 1800 0 600 200 800 200\n" +
                "tool Furniture.bComponentryAlignToLeft\npoint 1200 400 0\npoint 2800 600 0\nkey enter\nesc\nend");
            Assert.DoesNotContain("modified", o);
        }

        [Theory]
        [InlineData("MoveInRoom", 39)]
        [InlineData("CopyInRoom", 40)]
        public void MoveAndCopyInRoom_PlaceThePickedObjectWhereClicked(string tool, int placed)
        {
            // Picks #39 and places it at 2000 1000 2000: x and y follow the point, while z comes
            // out 0. CopyInRoom leaves #39 in place and adds #40.
            string o = Run(Room + Boxes + "tool Furniture.bComponentry" + tool + "\npoint 2800 600 0\nkey enter\npoint 2000 1000 2000\nesc\nend");
            Assert.Contains("box=(2000 1000 0)-(2600 1800 400)", Obj(o, placed));
            if (placed == 40) Assert.Contains("box=(2500 300 1500)-(3100 1100 1900)", Obj(o, 39));
        }

        [Theory]
        [InlineData("MoveToLeft")]
        [InlineData("AlignToFloor")]
        [InlineData("MoveInRoom")]
        [InlineData("Insert")]
        public void WithoutARoom_TheToolSaysSoAndChangesNothing(string tool)
        {
            // Without the room script, the tool's message is dismissed with ok and only the two
            // boxes remain.
            string o = Run(Boxes + "tool Furniture.bComponentry" + tool + "\nok\nend");
            Assert.Contains("<- ok", o);
            Assert.DoesNotContain("modified", o);
            Assert.Contains("drawing: 2 objects", o);
        }

        [Fact]
        public void Move_TakesAPanelWithItsFacesAndEdges()
        {
            // 009's two panels lie on one another at the room's corner; the click picks the upper one, #51.
            string o = Run(Room + "tool Test.Panels\nend\ntool Furniture.bComponentryMoveToCeiling\npoint 300 200 0\nesc\nend");
            // The upper panel #51 rises until its top meets the 2700 ceiling (2700 - 400 = 2300),
            // and #45, a face flat at z 18, moves with it. #44 stays at the floor corner.
            Assert.Contains("box=(0 2300 0)-(600 2700 18)", Obj(o, 51));
            Assert.Contains("box=(0 2300 18)-(600 2700 18)", Obj(o, 45));
            Assert.Contains("box=(0 0 0)-(600 400 18)", Obj(o, 44));
        }

        [Fact]
        public void PickingTheRoomItself_MovesNothing()
        {
            // The point 2000 1500 hits neither box, only the room.
            string o = Run(Room + Boxes + "tool Furniture.bComponentryMoveToLeft\npoint 2000 1500 0\nesc\nend");
            Assert.DoesNotContain("modified", o);
        }
    }
}
