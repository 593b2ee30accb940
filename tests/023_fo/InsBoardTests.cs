/*
 * Covers panel placement and the panel model. InsertByBoards drives InsBoard.Board from script
 * input: it reads the picked panels, the insert type, the border bits and the deltas, then asks
 * canInsertBoard. On success it builds an 18 mm plain-edged panel and creates it under the Board's
 * insert transform. InsBoardTests place two 600 x 400 x 18 panels by script and run that tool,
 * then check the box of the group it draws, its traced move length or the error it traces.
 * BoardModelTests call edge, hole, line, groove and fastener-catalogue code directly.
 */
using System.Collections.Generic;
using System.IO;
using CyteRel.bCAD4;
using InsBoard;
using fo.Edges;
using Xunit;

namespace fo.Tests
{
    /// <summary>
    /// Test helper tool: puts an 18 mm panel between or beside the two panels picked, as the simple panel
    /// dialog's insert by boards does (InsBoard.Board). Asks the panels, the insert type (1, 2) and the border bits
    /// (left 1, right 2, back 4, front 8) and the left, back and front deltas (as a point); the panel's own sizes
    /// default to 500 x 300.
    /// </summary>
    [CyteRel.bCAD4.PluginAttribute("Test.InsBoard")]
    public class InsertByBoards : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) { return null; }

        protected override void OnEditorStarted()
        {
            // An escaped pick gives null, which becomes an empty array so the Length checks below
            // need no null test; the refusal test sees the no-selection message traced in that
            // case.
            int[] sel = bCAD.pickObject("boards", false, bCAD.pickAll) ?? new int[0];
            double[] type = new double[1], borders = new double[1], deltas = new double[3];
            bCAD.getLength("type", type, 0);
            bCAD.getLength("borders", borders, 0);
            bCAD.getCoord("deltas", deltas, 0);
            // The borders arrive as a length and are truncated to an int bit set, e.g. 15 sets all
            // four borders and 3 only left and right.
            int b = (int)borders[0];
            Board board = new Board(this);
            board.bCAD_Tform = new Tform();
            if (sel.Length > 0) board.FirstBoard = sel[0];
            // Only the first two picks are used; a single pick leaves SecondBoard unset, so the
            // panel is placed beside that one board.
            if (sel.Length > 1) board.SecondBoard = sel[1];
            // back goes to the top border and front to the bottom one, as the dialog hands them on
            board.setLeftBorder((b & 1) > 0, deltas[0]);
            board.setRightBorder((b & 2) > 0, 0);
            board.setTopBorder((b & 4) > 0, deltas[1]);
            board.setBottomBorder((b & 8) > 0, deltas[2]);
            board.setInsertType((int)type[0]);
            // Any nonzero result refuses the insert: the message held in
            // InsBoardMsg.CURRENT_ERROR_MSG is traced and nothing is drawn, which the refusal test
            // sees as an unchanged object count.
            if (board.canInsertBoard() != 0)
            {
                bCAD.traceMessage(InsBoardMsg.CURRENT_ERROR_MSG);
                StopTool();
                return;
            }
            // Unless both back and front are bounded the depth is fixed at 300; with both bits set
            // the Board's own size A stands, e.g. 570 for a 600 deep side less insets of 10 and
            // 20.
            if (((b & 4) == 0) || ((b & 8) == 0)) board.setSizeA(300);
            // A NaN maximum width means nothing bounds the panel across, as when only one panel is
            // picked, so it takes 500.
            if (double.IsNaN(board.getMaxSizeB())) board.setSizeB(500);
            SmpBoardData data = new SmpBoardData();
            data.aSize = board.getSizeA();
            data.bSize = board.getSizeB();
            data.thickness = 18;
            SmpBoard panel = new SmpBoard(this);
            panel.setSmpBoardData(data);
            Edge[] edges = new Edge[4];
            for (int i = 0; i < 4; i++)
            {
                fo.Edges.IEdge plain = new fo.Edges.EdgeSimple();
                plain.setBoardThickness(18);
                edges[i] = plain.getEdge();
            }
            panel.setEdges(edges);
            panel.setName("Inserted");
            // The panel is drawn under the Board's insert transform, and the identity transform is
            // restored afterwards so whatever is drawn next is not placed by it.
            bCAD.setTform(board.getInsertTform());
            panel.createBoard(board.getInsertPoint());
            bCAD.setTform(new Tform());
            // The traced move length is what the first test reads, e.g. 400 for a shelf between
            // 400 high sides.
            bCAD.traceMessage("move " + board.getMoveLen());
            StopTool();
        }
    }

    public class InsBoardTests
    {
        /// <summary>Two 600 x 400 x 18 panels of Test.Panels stood upright as sides 600 deep: #7 at x 0 to 18, #14 at x 582 to 600.</summary>
        const string Sides = "tool Test.Panels\ntool Test.Place\npick 7\npoint 0 -1.5707963268 0\npoint 18 0 0\n" +
            "tool Test.Place\npick 14\npoint 0 -1.5707963268 0\npoint 600 0 0\n";
        /// <summary>The same panels laid flat, 400 deep: #7 at y 0 to 18, #14 at y 500 to 518.</summary>
        const string Floors = "tool Test.Panels\ntool Test.Place\npick 7\npoint -1.5707963268 0 0\npoint 0 0 0\n" +
            "tool Test.Place\npick 14\npoint -1.5707963268 0 0\npoint 0 500 0\n";

        /// <summary>
        /// Runs the panels script, then this tool with the given answers. It fails on any line
        /// containing "! " and returns only the output from the last start of Test.InsBoard on.
        /// </summary>
        static string Insert(string panels, string script)
        {
            string o = CadHost.Script.Run(panels + "tool Test.InsBoard\n" + script + "\nend");
            Assert.DoesNotContain("! ", o);
            return o.Substring(o.LastIndexOf("> tool Test.InsBoard"));
        }

        [Fact]
        public void AShelfBetweenTwoSides_FillsTheGap_AtTheTopWithTheirHeightToMoveIn()
        {
            // Borders 3 bound left and right only, so the depth falls back to 300 and the width is
            // the 582 - 18 = 564 gap.
            string o = CadHost.Script.Run(Sides + "tool Test.InsBoard\npick 7 14\nvalue 1\nvalue 3\npoint 0 0 0\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("trace: move 400", o);
            // 564 between the sides' inner faces, its own 300 deep in the middle of their 600
            Assert.Contains("#21 group name=\"Inserted\" kind=\"Inserted\" layer=0 color=0 members=[#15 #16 #17 #18 #19 #20] box=(18 382 150)-(582 400 450)", o);
        }

        /// <summary>
        /// Borders 15 bound all four sides: the depth is 600 - 10 - 20 = 570, from z 10 to 580, and
        /// the width is 582 - 13 = 569.
        /// </summary>
        [Fact]
        public void AShelfBoundedAtTheBackAndFront_TakesTheSidesDepthLessItsInsets()
        {
            // 10 in from the back, 20 from the front; the left delta lets it 5 into the left side
            Assert.Contains("box=(13 382 10)-(582 400 580)", Insert(Sides, "pick 7 14\nvalue 1\nvalue 15\npoint 5 -10 -20"));
        }

        /// <summary>
        /// With type 2 between the sides the panel fills the 564 gap in x and is 300 high, centred
        /// in their 400 (y 50 to 350). Between the floors it is 300 wide, centred in their 600 (x
        /// 150 to 450), and fills the 482 gap from y 18 to 500.
        /// </summary>
        [Fact]
        public void AFrontalBoard_SpansTheSidesHeight_ButTheFloorsWidth()
        {
            // between sides (a vertical typed board) the insert types change places
            Assert.Contains("box=(18 50 0)-(582 350 18)", Insert(Sides, "pick 7 14\nvalue 2\nvalue 3\npoint 0 0 0"));
            Assert.Contains("box=(150 18 -400)-(450 500 -382)", Insert(Floors, "pick 7 14\nvalue 2\nvalue 3\npoint 0 0 0"));
        }

        [Fact]
        public void BesideOnePanel_TheBoardTakesItsOwnWidth_OnTheSideOfTheBorderLeftOpen()
        {
            // With only the left border set beside #7, the 500 wide panel starts at its inner face
            // x 18 and ends at 518.
            Assert.Contains("box=(18 382 150)-(518 400 450)", Insert(Sides, "pick 7\nvalue 1\nvalue 1\npoint 0 0 0"));
            // With only the right border set beside #14, the panel ends at that panel's inner face
            // x 582 and starts 500 before it, at 82.
            Assert.Contains("box=(82 382 150)-(582 400 450)", Insert(Sides, "pick 14\nvalue 1\nvalue 2\npoint 0 0 0"));
        }

        [Fact]
        public void PanelsNotParallel_NotFacingEachOther_OrNotPicked_AreRefused()
        {
            // Here only #7 is stood upright while #14 stays as Test.Panels made it, so the two are
            // not parallel.
            string notParallel = Insert("tool Test.Panels\ntool Test.Place\npick 7\npoint 0 -1.5707963268 0\npoint 18 0 0\n", "pick 7 14\nvalue 1\nvalue 3\npoint 0 0 0");
            Assert.Contains("trace: BOARD_NOT_PARALLEL", notParallel);
            // Moving #14 by 1000 along z keeps the two parallel but leaves no overlap between them
            // to span.
            string apart = Insert(Sides.Replace("600 0 0", "600 0 1000"), "pick 7 14\nvalue 1\nvalue 3\npoint 0 0 0");
            Assert.Contains("trace: BOARD_NOT_CROSS", apart);
            // esc at the pick leaves the selection empty.
            string none = Insert(Sides, "esc\nvalue 1\nvalue 3\npoint 0 0 0");
            Assert.Contains("trace: " + CyteRel.Plugins.Furniture.foStrings.NO_SEL_BOARD, none);
            // 14 objects is the count the panels script leaves, so none of the refusals added
            // anything.
            foreach (string o in new[] { notParallel, apart, none })
                Assert.Contains("drawing: 14 objects", o);
        }
    }
    public class BoardModelTests
    {
        /// <summary>
        /// Four edges from one simple edge set to the given board thickness.
        /// </summary>
        static Edge[] Banding(double t)
        {
            IEdge plain = new EdgeSimple();
            plain.setBoardThickness(t);
            return new[] { plain.getEdge(), plain.getEdge(), plain.getEdge(), plain.getEdge() };
        }

        [Fact]
        public void RenewingHoleBanding_KeepsTheHolesWithoutBanding()
        {
            // Built without an editor; the test works only on its hole list.
            SmpBoard board = new SmpBoard((CyteRel.bCAD4.bCADEditor)null);
            BoardHole banded = new BoardHole();
            banded._edge = Banding(16);
            board._holes = new[] { banded, new BoardHole() };
            // Renewing against a fresh edge bank must leave both the banded hole and the plain one
            // in the list.
            board.updateHolesEdge(new RootEdge());
            Assert.Equal(2, board._holes.Length);

            // A list holding only an unbanded hole also keeps that one hole.
            board._holes = new[] { new BoardHole() };
            board.updateHolesEdge(new RootEdge());
            Assert.Single(board._holes);
        }

        [Fact]
        public void BentBoardEdgeVertices_LeaveItsSizesAsTheyAre()
        {
            BentBoard board = new BentBoard((CyteRel.bCAD4.bCADEditor)null);
            board.DeltaB = 10;
            Edge[] edges = Banding(16);
            edges[1]._material = new Material("Band");
            // DeltaB and a material on the second edge give banded geometry; getEdgeVertices is
            // called twice so that a change to a or b on each call would show.
            board.setEdge(edges);
            double a = board.getData().a, b = board.getData().b;
            board.getEdgeVertices();
            board.getEdgeVertices();
            Assert.Equal(a, board.getData().a);
            Assert.Equal(b, board.getData().b);
        }

        [Fact]
        public void EdgeBank_FindsAProfileByName_AndStoredEdgesComeBackAsTheirOwnType()
        {
            RootEdge root = new RootEdge();
            root.init();
            // The first group with children and its last profile are taken from the initialised
            // bank; find by that name and those parameters must return the same instance.
            IEdge group = root.AllEdges.Find(g => g.AllEdges.Count > 0);
            IEdge profile = group.AllEdges[group.AllEdges.Count - 1];
            Assert.Same(profile, root.find(profile.Name, profile.getParameters()));

            // An Edge holding only a type id must be recreated by CreateByEdge as the class that
            // owns that id.
            foreach (EdgeBase e in new EdgeBase[] { new EdgeSlot(), new EdgeFormMilling(), new EdgeGrooveFacet() })
            {
                Edge stored = new Edge();
                stored.EdgeTypeID = e.EdgeID;
                Assert.IsType(e.GetType(), EdgeBase.CreateByEdge(stored));
            }
        }

        [Fact]
        public void ALinePointAtTheTopOrBottom_IsTheEndThatHoldsThatHeight()
        {
            // A line from (5, 10) to (0, 0): the point asked for at height 10 is the first end,
            // and at 0 the second.
            Line down = new Line(5, 10, 0, 0);
            Assert.Equal(5, down.getPoint(0, 10).x);
            Assert.Equal(10, down.getPoint(0, 10).y);
            Assert.Equal(0, down.getPoint(0, 0).x);
            Assert.Equal(0, down.getPoint(0, 0).y);
        }

        [Fact]
        public void AGrooveTooNarrowForAThickerBoard_IsNotSuitable()
        {
            // Parameters 13 and 6 on an 8 mm board; the groove must accept 8 and refuse 40.
            IEdge groove = new EdgeCompleteGroove().getEdgeForParameters();
            groove.setParameters(new[] { 13.0, 6.0 });
            groove.setBoardThickness(8);
            Assert.True(groove.isSuitableForThickness(8));
            // a chord of sqrt(6 * 6 + 40 * 40) does not fit a radius of 13
            Assert.False(groove.isSuitableForThickness(40));
        }

        [Fact]
        public void AFailedFastenerCatalogueWrite_LeavesTheCatalogueAsItWas()
        {
            // A fresh file name per run keeps runs from sharing a catalogue.
            string file = Path.Combine(Path.GetTempPath(), "fo023_bnd_" + System.Guid.NewGuid().ToString("N") + ".dat");
            SimpleBnd.ReadWriteSmpBinding rw = new SimpleBnd.ReadWriteSmpBinding(file);
            // CreateBakFile is static, so it is reset in finally to keep it from reaching other
            // tests.
            SimpleBnd.ReadWriteSmpBinding.CreateBakFile = true;
            try
            {
                SimpleBnd.Binding good = new SimpleBnd.Binding();
                good.cork = new[] { new SimpleBnd.CorkA() };
                Assert.True(rw.writeBinding(good));
                byte[] before = File.ReadAllBytes(file);
                SimpleBnd.Binding broken = new SimpleBnd.Binding();
                // A null cork entry makes the write fail; the bytes on disk must then match those
                // of the good write.
                broken.cork = new SimpleBnd.CorkA[] { null };
                Assert.False(rw.writeBinding(broken));
                Assert.Equal(before, File.ReadAllBytes(file));
            }
            finally
            {
                SimpleBnd.ReadWriteSmpBinding.CreateBakFile = false;
            }
        }
    }
}
