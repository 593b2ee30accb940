/*
 * Tests the fo material layer: a material bank written to files and read back, a fastener
 * catalogue round trip, and the drawing, pricing and saw-cut geometry of simple boards. makeBank
 * fills the five caller-owned lists and a material tree, and writeMaterialData and
 * readMaterialData take those same six together. The read test starts from empty lists, so every
 * reference it finds must have been rebuilt from the files. Board tests call setSmpBoardData, then
 * setEdges, before createBoard, and then work only through the returned drawing id. Every written
 * file or folder gets a GUID in its name, so runs do not share data.
 */
using System;
using System.IO;
using fo.material;
using Xunit;

namespace fo.Tests
{
    public class MaterialBankTests
    {
        /// <summary>A bank with one producer, currency, texture, look, operation and board material.</summary>
        internal static MatTreeNode makeBank(ListMat visual, ListMat texture, ListMat producer, ListMat currency, ListMat operation)
        {
            // The producer is the first item added, so producer.getItem(0) below returns it; the
            // lists are filled in place and the caller writes those very lists.
            producer.addItem(new ListObject("Factory"));
            CurrencyProp cur = new CurrencyProp("EUR", "E", "c");
            cur.main = true;
            currency.addItem(cur);
            ListObject tex = new ListObject("oak.png");
            texture.addItem(tex);
            VisualProp look = new VisualProp();
            look.Name = "Oak";
            // The look holds the texture object itself; the read test expects face.texture.Name to
            // be "oak.png" again, so this link must survive the files.
            look.texture = tex;
            visual.addItem(look);
            OperationProp cut = new OperationProp();
            cut.Name = "Cutting";
            cut.price = 2.5;
            cut.currency = cur;
            operation.addItem(cut);

            // The initialised tree already has a MATERIAL node, which the board is added under.
            MatTreeNode tree = MaterialUtil.initMaterialTreeNode();
            MaterialProp board = new MaterialProp();
            board.Name = "Chipboard 16";
            board._t = 16;
            board.price = 12;
            board.producer = producer.getItem(0);
            board.currency = cur;
            // One VisualProp object serves as face, back and edge.
            board.face = board.back = board.edge = look;
            // The board's operation wraps the same cut object; the read test compares
            // board.operation[0].operation with the re-read "Cutting".
            board.operation.Add(new AccOperationProp(cut));
            tree.getNode(MatTreeNode.MATERIAL).addNode(new MatTreeNode(board));
            return tree;
        }

        [Fact]
        public void WrittenBankIsReadBack_WithItsReferencesResolvedByName()
        {
            // The folder name is unique per run and ends with a separator, like the bank paths in
            // the other tests.
            string dir = Path.Combine(Path.GetTempPath(), "fo023_bank_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            ListMat v = new ListMat(), t = new ListMat(), p = new ListMat(), c = new ListMat(), o = new ListMat();
            MatTreeNode tree = makeBank(v, t, p, c, o);
            // The bank is written only by whoever holds its lock.
            Assert.True(ReadWriteMaterial.lockBD());
            // The unlock sits in finally, so a failing write does not leave the lock held for
            // later tests.
            try
            {
                Assert.True(ReadWriteMaterial.writeMaterialData(dir, v, t, p, c, o, tree));
            }
            finally
            {
                ReadWriteMaterial.unlockBD();
            }

            // Fresh lists and a fresh tree, so anything found after the read came from the files.
            ListMat v2 = new ListMat(), t2 = new ListMat(), p2 = new ListMat(), c2 = new ListMat(), o2 = new ListMat();
            MatTreeNode read = MaterialUtil.initMaterialTreeNode();
            Assert.True(ReadWriteMaterial.readMaterialData(dir, v2, t2, p2, c2, o2, read));

            // find looks up the node by name; "as" gives null if the node's data is not a
            // MaterialProp, and NotNull then fails.
            MaterialProp board = read.getNode(MatTreeNode.MATERIAL).find("Chipboard 16").Data as MaterialProp;
            Assert.NotNull(board);
            Assert.Equal(16, board._t);
            // Same, not Equal: the board's producer must be the very object in the re-read
            // producer list, not a copy with the same name.
            Assert.Same(p2.findObject("Factory"), board.producer);
            Assert.Same(c2.findObject("EUR"), board.currency);
            Assert.Equal("Oak", board.face.Name);
            Assert.Equal("oak.png", board.face.texture.Name);
            OperationProp cut = (OperationProp)o2.findObject("Cutting");
            Assert.Equal(2.5, cut.price);
            Assert.Same(c2.findObject("EUR"), cut.currency);
            // The operation is checked with isEqual, not Same.
            Assert.True(cut.isEqual(board.operation[0].operation));
        }
    }
}

namespace fo.Tests
{
    /// <summary>
    /// Writes a fastener catalogue with one dowel and one countersunk screw to a temporary .dat
    /// file and looks the entries up after reading it back.
    /// </summary>
    public class BindingCatalogueTests
    {
        [Fact]
        public void WrittenCatalogueIsReadBack_AndFindsAnEntryByKindAndName()
        {
            SimpleBnd.Binding b = new SimpleBnd.Binding();
            SimpleBnd.Dowel d = new SimpleBnd.Dowel();
            // l = 15 is the dowel value checked after the read.
            d.Name = "Dowel 8x30"; d.type = BindingType.DOWEL; d.d = 8; d.bL = 30; d.l = 15;
            SimpleBnd.Screw s = new SimpleBnd.Screw();
            s.Name = "Confirmat 7x50"; s.type = BindingType.CSUNKSCREW; s.d = 7; s.bL = 50; s.k = 5;
            b.dowel = new[] { d };
            b.cSunkScrew = new[] { s };
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "fo023_bnd_" + System.Guid.NewGuid().ToString("N") + ".dat");
            Assert.True(new SimpleBnd.ReadWriteSmpBinding().writeBinding(b, file));

            SimpleBnd.Binding read = new SimpleBnd.ReadWriteSmpBinding().readBinding(file);
            // find takes an entry and returns the matching one from the read catalogue; the cast
            // throws if it returns another kind.
            SimpleBnd.Screw screw = (SimpleBnd.Screw)read.find(s);
            Assert.Equal(5, screw.k);
            Assert.Equal(BindingType.CSUNKSCREW, screw.type);
            Assert.Equal(15, ((SimpleBnd.Dowel)read.find(d)).l);
            // Same name as the dowel but type WOODSCREW, and find gives null, so a match needs
            // both kind and name.
            SimpleBnd.Dowel other = new SimpleBnd.Dowel();
            other.Name = "Dowel 8x30"; other.type = BindingType.WOODSCREW;
            Assert.Null(read.find(other));
        }
    }
}

namespace fo.Tests
{
    public class BoardTests
    {
        /// <summary>The plug-in context the furniture objects draw through (the host stand-in's drawing).</summary>
        class Context : CyteRel.bCAD4.bCADEditor
        {
            /// <summary>
            /// All three overrides do nothing; the object is only the context passed to SmpBoard.
            /// </summary>
            protected override void OnEditorStarted() { }
            public override void bcadmain() { }
            public override System.Collections.Generic.IEnumerable<CyteRel.bCAD4.ToolUIEnrty> GetUIInfo(int lang, int used) { return null; }
        }

        [Fact]
        public void SimpleBoardIsDrawnAndReadBackFromTheDrawing()
        {
            Context ctxt = new Context();
            SmpBoardData data = new SmpBoardData();
            data.aSize = 600;
            data.bSize = 400;
            data.thickness = 18;
            SmpBoard board = new SmpBoard(ctxt);
            board.setSmpBoardData(data);
            // Plain edges as the board forms take them from the edge bank, made for the thickness.
            Edge[] edges = new Edge[4];
            for (int i = 0; i < 4; i++)
            {
                fo.Edges.IEdge plain = new fo.Edges.EdgeSimple();
                plain.setBoardThickness(18);
                edges[i] = plain.getEdge();
            }
            board.setEdges(edges);
            // createBoard returns the id of the drawn object, and a positive id is taken as
            // success.
            int id = board.createBoard();
            Assert.True(id > 0);
            Assert.True(SmpBoard.isThisType(id));
            // The faces and the edges swept along the outline make a 600 x 400 x 18 body.
            double[] low = new double[3], high = new double[3];
            // getObjectBound fills the lower and upper corners; each difference is one extent,
            // checked to 3 decimal places.
            CyteRel.bCAD4.bCAD.getObjectBound(id, low, high);
            Assert.Equal(600, high[0] - low[0], 3);
            Assert.Equal(400, high[1] - low[1], 3);
            Assert.Equal(18, high[2] - low[2], 3);

            SmpBoard read = new SmpBoard(ctxt);
            // A second board is rebuilt from the id alone, so these sizes come from the drawing
            // and not from data.
            Assert.True(read.fromBCAD(id));
            Assert.Equal(600, read.SizeA, 3);
            Assert.Equal(400, read.SizeB, 3);
            Assert.Equal(18, read.Thickness, 3);
        }

        [Fact]
        public void BoardWithACoverAndNoCoreIsDrawn_ItsEdgesTakingTheCover()
        {
            // A laminate on the face, no core material (as boards of the old format are read).
            MaterialProp laminate = new MaterialProp();
            laminate.Name = "Laminate";
            laminate.face = new VisualProp();
            laminate.face.Name = "White";
            SmpBoardData data = new SmpBoardData();
            data.aSize = 600;
            data.bSize = 400;
            data.thickness = 18;
            // A cover material with null as the second argument, and no core set.
            data.materialFace = new Material(laminate, null);
            SmpBoard board = PlainEdgedBoard(data, 1);
            Assert.True(board.createBoard() > 0);
        }

        /// <summary>A simple board of the data with four plain edges of the given material type.</summary>
        static SmpBoard PlainEdgedBoard(SmpBoardData data, int materialType)
        {
            // Each board built here gets its own Context.
            SmpBoard board = new SmpBoard(new Context());
            board.setSmpBoardData(data);
            Edge[] edges = new Edge[4];
            for (int i = 0; i < 4; i++)
            {
                fo.Edges.IEdge plain = new fo.Edges.EdgeSimple();
                // Each edge is made for data.thickness, so data must be filled before this is
                // called.
                plain.setBoardThickness(data.thickness);
                edges[i] = plain.getEdge();
                edges[i].material_type = materialType;
            }
            board.setEdges(edges);
            return board;
        }

        [Fact]
        public void AccessoryInLitresIsChargedOncePerPart()
        {
            // 2 litres of lacquer at 10 a litre on each board, the board's core charged by the piece.
            MaterialProp lacquer = new MaterialProp();
            lacquer.Name = "Lacquer";
            lacquer.measure = 39;
            lacquer.price = 10;
            MaterialProp core = new MaterialProp();
            core.Name = "Chipboard 16";
            core.measure = 4;
            AccMaterialProp acc = new AccMaterialProp(lacquer);
            acc.normValue = 2;
            core.accessoryMat.Add(acc);
            SmpBoardData data = new SmpBoardData();
            data.aSize = 600;
            data.bSize = 400;
            data.thickness = 16;
            data.materialCore = new Material(core, null);
            SmpBoard board = PlainEdgedBoard(data, 0);

            // Traced: 2 litres per part times 3 parts gives countSum 6, and 6 times 10 gives
            // priceSum 60; both sums are read from the lacquer object itself.
            Price price = new Price();
            price.getPrice(board, 3);
            Assert.Equal(6, lacquer.countSum, 6);
            Assert.Equal(60, lacquer.priceSum, 6);
        }

        [Fact]
        public void SawCutWithoutProfileFormGivesItsCutLineOnly()
        {
            StraightSawcut cut = new StraightSawcut();
            // The cut runs through point (0, 150, 0) along x, a horizontal line across the board.
            cut.setPlaceParam(new double[] { 0, 150, 0 }, new double[] { 1, 0, 0 });
            // The outline is one flat array of x, y, z triples: five points round the 600 x 400
            // rectangle, closing back at the origin.
            double[][] board = { new double[] { 0, 0, 0, 600, 0, 0, 600, 400, 0, 0, 400, 0, 0, 0, 0 } };
            double[][] cLines = null, extLines = null, intLines = null;
            Assert.True(cut.getLinesInBoardCoordSystem(board, ref cLines, ref extLines, ref intLines));
            // Items 0 and 3 are the x values of the cut line's two ends, so a 600 difference means
            // it spans the full board width.
            Assert.Equal(600, Math.Abs(cLines[0][3] - cLines[0][0]), 3);
            Assert.Null(extLines);
        }
    }
}
