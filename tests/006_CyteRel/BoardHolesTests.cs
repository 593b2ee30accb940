/*
 * Exercises the board hole tool and its groove, saw-cut and free-form-hole editors.
 * MakeSimpleBoard is a tool that builds one 600 x 400 x 18 board with four plain edges. It serves
 * both as a script tool and as the owner passed to editor forms. Script tests run the host with
 * tool, point, set and press lines and inspect the drawing listed after the hole tool ends, which
 * After cuts out. RunOnBank swaps in a copy of the Plugins bank and restores the data path. The
 * remaining tests drive the forms and data objects directly and check the values they store.
 */
using System;
using System.Collections.Generic;
using CyteRel.bCAD4;
using fo;
using Xunit;

namespace CyteRel.Plugins.Furniture.BoardHoles.Tests
{
    /// <summary>
    /// Puts a 600 x 400 x 18 simple board into the drawing with 023's own board code, as a board
    /// tool would (no such tool is in the build yet).
    /// </summary>
    [Plugin("Test.SimpleBoard")]
    public class MakeSimpleBoard : bCADEditor
    {
        /// <summary>
        /// The board data is set before the edges and createBoard; each of the four edges is a
        /// plain edge given the 18 mm thickness.
        /// </summary>
        protected override void OnEditorStarted()
        {
            SmpBoardData data = new SmpBoardData();
            data.aSize = 600;
            data.bSize = 400;
            data.thickness = 18;
            SmpBoard board = new SmpBoard(this);
            board.setSmpBoardData(data);
            Edge[] edges = new Edge[4];
            for (int i = 0; i < 4; i++)
            {
                fo.Edges.IEdge plain = new fo.Edges.EdgeSimple();
                plain.setBoardThickness(18);
                edges[i] = plain.getEdge();
            }
            board.setEdges(edges);
            board.createBoard();
        }

        /// <summary>
        /// The tool offers no UI entry; scripts reach it by its plugin name.
        /// </summary>
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int lang, int used) { return null; }
    }

    public class BoardHolesTests
    {
        /// <summary>The drawing printed when the tool ended.</summary>
        static string After(string output, string tool)
        {
            // LastIndexOf takes the last "< tool" line, so the text is the listing after the
            // tool's final run; if the tool never ended, the index is -1 and Substring throws.
            return output.Substring(output.LastIndexOf("< " + tool));
        }

        /// <summary>Runs the script with the data bank pointed at a fresh copy of the shipped bank.</summary>
        static string RunOnBank(string script)
        {
            // The bank path has no trailing separator, so the relative part kept by
            // Substring(from.Length) still starts with its separator and concatenation joins the
            // two; the separator is added only when the data path is written.
            string from = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins", "bank");
            string bank = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bank006-" + Guid.NewGuid());
            foreach (string file in System.IO.Directory.GetFiles(from, "*", System.IO.SearchOption.AllDirectories))
            {
                string to = bank + file.Substring(from.Length);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(to));
                System.IO.File.Copy(file, to);
            }
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank + System.IO.Path.DirectorySeparatorChar);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        [Fact]
        public void AHoleSetInTheDialogIsCutIntoThePickedBoard()
        {
            // The script picks the board, names the hole H1, sets it and inserts it; esc then
            // leaves the tool so the drawing gets listed.
            string o = CadHost.Script.Run("tool Test.SimpleBoard\ntool BoardHoles.bBoardHole\npoint 0 200\n" +
                "set edtName H1\npress butSet\npress butInsert\nok\nesc\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "BoardHoles.bBoardHole");
            // The board is built again in place of the old one, now with the four walls of the
            // default 50 x 50 hole at (20, 20) through its 18 mm.
            Assert.Contains("drawing: 11 objects", after);
            // After the rebuild, object #7 of the old board no longer exists, and the hole walls
            // sit in #18, which is listed as a group.
            Assert.DoesNotContain("#7 ", after);
            // The wall along y 20 runs from x 20 to 70 through the full 18 thickness; the next
            // assertion checks the wall along x 70.
            Assert.Contains("kind=\"HOLE_NAME\" layer=0 color=0 in=#18 box=(20 20 0)-(70 20 18)", after);
            Assert.Contains("kind=\"HOLE_NAME\" layer=0 color=0 in=#18 box=(70 20 0)-(70 70 18)", after);
            Assert.Contains("#18 group", after);
        }

        [Fact]
        public void AClickOnAnObjectThatIsNoBoardOpensNoDialog()
        {
            // A plain rectangle under the pick point is not a board, so the form never opens and
            // the drawing keeps its single object.
            string o = CadHost.Script.Run("add rect 0 0 600 400\ntool BoardHoles.bBoardHole\npoint 0 200\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("BoardHolesForm", o);
            Assert.Contains("drawing: 1 objects", After(o, "BoardHoles.bBoardHole"));
        }

        [Fact]
        public void SettingAFreeFormHoleWithoutAContourWarnsAndLeavesTheBoard()
        {
            string o = CadHost.Script.Run("tool Test.SimpleBoard\ntool BoardHoles.bBoardHole\npoint 0 200\n" +
                "set tVItems Free hole\npress butSet\nok\npress butInsert\nok\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(MessageBoxForm) \"" + foStrings.IDS_CONT_FM, o);
            // Nothing was set, so the board is built again without a hole.
            string after = After(o, "BoardHoles.bBoardHole");
            Assert.DoesNotContain("HOLE_NAME", after);
            // Seven objects is the board with no hole, against 11 with one hole's four walls.
            Assert.Contains("drawing: 7 objects", after);
        }

        [Fact]
        public void TheGrooveFormTakesAnOpenPathAsANewFreeEdgeAndRefusesAClosedOne()
        {
            // A free-board edge group makes the form report FreeBoardEdge; closed is a triangle
            // whose last point repeats the first, and open is the same path without that last
            // point.
            fo.Edges.EdgeFreeBoard group = new fo.Edges.EdgeFreeBoard();
            fo.Edges.EditGrooveForm form = new fo.Edges.EditGrooveForm(new MakeSimpleBoard());
            form.setEdges(group);
            Assert.True(form.FreeBoardEdge);
            int closed = bCAD.createPLine(new double[] { 0, 0, 0, -5, 9, 0, 0, 18, 0, 0, 0, 0 }, 0, -1);
            Assert.False(form.OnNewEdge(new[] { closed }));
            // The refused closed path leaves the group without edges.
            Assert.Empty(group.AllEdges);
            int open = bCAD.createPLine(new double[] { 0, 0, 0, -5, 9, 0, 0, 18, 0 }, 0, -1);
            Assert.True(form.OnNewEdge(new[] { open }));
            Assert.Single(group.AllEdges);
            // The accepted edge becomes the selected item, which RemoveFromSelected then takes out
            // of the group again.
            Assert.Same(group.AllEdges[0], form.SelectedItem);
            form.RemoveFromSelected();
            Assert.Empty(group.AllEdges);
        }

        [Fact]
        public void TheBasePointOfANewSlotBecomesTheOriginOfItsContour()
        {
            fo.Edges.EdgeSlot group = new fo.Edges.EdgeSlot();
            fo.Edges.EditGrooveForm form = new fo.Edges.EditGrooveForm(new MakeSimpleBoard());
            form.setEdges(group);
            Assert.False(form.FreeBoardEdge);
            // The path runs from (100 100) down to (110 90) and up to (120 100); the base point
            // (100 100) shifts it by (-100 -100), so it starts at (0 0 0) and ends at (20 0 0).
            int path = bCAD.createPLine(new double[] { 100, 100, 0, 110, 90, 0, 120, 100, 0 }, 0, -1);
            Assert.True(form.OnNewEdge(new[] { path }));
            form.SetBasePoint(new double[] { 100, 100, 0 });
            ContBase.ContPath p = ((fo.Edges.EdgeSlot)group.AllEdges[0]).getContour().MainContour;
            Assert.Equal(new double[] { 0, 0, 0 }, p.BeginPoint);
            Assert.Equal(new double[] { 20, 0, 0 }, p.EndPoint);
        }

        [Fact]
        public void RenamingASlotOfTheBankWhileANewSawCutHasNoneYetKeepsTheDialog()
        {
            // The first edit adds slot "ID_SLOT 1" from the drawn path; the second renames it.
            string o = RunOnBank("add line 102 100 0 102 95 0 98 95 0 98 100 0\ntool Test.SimpleBoard\n" +
                "tool BoardHoles.bBoardHole\npoint 0 200\nset tVItems ID_SLOT_1_NAME\nset tSMode 1\n" +
                "press EdgeStraightSawcutCtrl.butEdit\npress butAdd\npoint 102 97\nok\npoint 100 100\nok\n" +
                "press EdgeStraightSawcutCtrl.butEdit\nset tVItems ID_SLOT 1\nset edtName Narrow\nok\n" +
                "cancel\nend");
            // The dialog survives the rename, as the final cancel is answered by BoardHolesForm.
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(BoardHolesForm) <- cancel", o);
        }

        [Fact]
        public void ASawCutKeepsTheMarginsItsPageShows_AndANegativeMarginIsRefused()
        {
            // The stored default margins are zeroed first, so a 10 and 20 read back can only come
            // from the saw cut shown on the page.
            BoardHolesSettings.Default.SawCut1DeltaLeft = 0;
            BoardHolesSettings.Default.SawCut1DeltaRight = 0;
            StraightSawcut ss = new StraightSawcut();
            ss.BoardSide = BoardSideEnum.FACE;
            ss.SnapPoint = 3;
            ss.setPlaceParam(new double[] { 0, 100, 0 }, new double[] { 1, 0, 0 });
            ss.DeltaL = 10;
            ss.DeltaR = 20;
            GeomStraightSawcutCtrl_1 page = new GeomStraightSawcutCtrl_1();
            page.setBoardParam(600, 400);
            page.setStraightSawcut(ss);
            // Reading the page back into ss must keep the margins it was shown with.
            page.getStraightSawcut();
            Assert.Equal(10, ss.DeltaL);
            Assert.Equal(20, ss.DeltaR);

            // Find searches child controls recursively; the field must be the active control for
            // leave to check it, and the -1 there makes leave return false.
            System.Windows.Forms.Control box = page.Controls.Find("edtDeltaLeft", true)[0];
            box.Text = "-1";
            page.ActiveControl = box;
            Assert.False(page.leave());
        }

        [Fact]
        public void AFreeFormHoleKeptAtAGapFromTheRightEdgeIsPlacedFromTheBoardWidth()
        {
            BoardHole hole = new BoardHole();
            // The editor is given the board's width 600 and height 400.
            bm.BmFreeFormHole edit = new bm.BmFreeFormHole(hole, 600, 400);
            edit.HorzSnapType = SnapHorzEnum.Right;
            edit.VertSnapType = SnapVertEnum.Center;
            edit.setPosition(30, 0);
            edit.setAllDataToObject(600, 400);
            // 520 = 600 - 30 - 50 and 175 = (400 - 50) / 2, which fits a hole 50 wide and 50 high
            // placed 30 from the right edge and centred vertically.
            Assert.Equal(520, hole.m_xPos);
            Assert.Equal(175, hole.m_yPos);
            Assert.Equal(BoardHole.SNAP_RIGHT | BoardHole.SNAP_C_VERT, hole.m_snapType);
            // Read back, the hole gives the same snaps and gap.
            bm.BmFreeFormHole again = new bm.BmFreeFormHole(hole, 600, 400);
            Assert.Equal(SnapHorzEnum.Right, again.HorzSnapType);
            Assert.Equal(30, again.PositionHorz);
        }
    }
}
