/*
 * Drives the furniture board tools through scripted CAD sessions and checks the text each session
 * prints. Each test builds a command script and hands it to RunOnBank. RunOnBank runs it against a
 * fresh copy of the shipped data bank, then restores the data path and the user's ini folder.
 * Assertions check that the output has no "! ", and look for dialog names, message texts, and
 * object boxes with their data GUIDs. Some tests read a panel's stored data back through
 * getObjectData and FigBoard.readData to check single fields.
 */
using System;
using System.IO;
using Xunit;

namespace CyteRel.Plugins.Furniture.Boards.Tests
{
    public class BoardToolsTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of the shipped bank.</summary>
        internal static string RunOnBank(string script)
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(shipped, "*", SearchOption.AllDirectories))
            {
                // Length + 1 strips the shipped folder and its separator, so ".../bank/sub/a.txt"
                // becomes "sub/a.txt" under the new bank. The parent folder is created first
                // because File.Copy does not create subfolders.
                string to = bank + file.Substring(shipped.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // The current data path is read before it is overwritten so the finally block can put
            // it back. A null value is written back as an empty string.
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            // The panel dialogs keep their last panel in the user's ini folder: put back as it was.
            string ini = drarebex.sys.baseDir.getINITdir();
            // This snapshot holds the bytes of each file directly in the ini folder. Subfolders
            // are not included, because GetFiles is called without AllDirectories.
            var kept = new System.Collections.Generic.Dictionary<string, byte[]>();
            foreach (string file in Directory.GetFiles(ini))
                kept[file] = File.ReadAllBytes(file);
            // The finally block runs whether Run returns or throws, so one failing script cannot
            // leave the data path or ini files changed for the next test.
            try { return CadHost.Script.Run(script); }
            finally
            {
                drarebex.sys.reg.writeDataPath(old ?? "");
                // Files that the run created are deleted first. Then every saved file is written
                // back, which undoes any edits the dialogs made to existing files.
                foreach (string file in Directory.GetFiles(ini))
                    if (!kept.ContainsKey(file)) File.Delete(file);
                foreach (var file in kept)
                    File.WriteAllBytes(file.Key, file.Value);
            }
        }

        /// <summary>
        /// This is the data GUID that marks an object as a simple panel. Output prints it in lower
        /// case, so the assertions call ToLower on it.
        /// </summary>
        const string Simple = "53095D11-C1C7-11D3-87A8-0020A9005259";

        /// <summary>Two 600 x 400 x 18 boxes marked as simple panels, the second moved by (dx, dy).</summary>
        static string TwoPanels(double dx, double dy)
        {
            // The script adds boxes #1 and #2 and tags both with the simple-panel data. dx and dy
            // are joined with the current culture's number format; the tests pass only whole
            // numbers.
            return "add box 0 0 0 600 400 18\nadd box " + dx + " " + dy + " 0 600 400 18\ndata 1 " + Simple + "\ndata 2 " + Simple + "\n";
        }

        [Fact]
        public void IntersectionCheck_DrawsTheCrossingsOnItsLayer()
        {
            // An offset of (300, 200) makes the second box span x 300-900 and y 200-600, so the
            // boxes overlap over 300 x 200. The tool is expected to report two crossings. The two
            // "ok" lines answer its prompts.
            string o = RunOnBank(TwoPanels(300, 200) + "tool Furniture.TestIntersectBoards\nok\nok\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("\"Intersections found: 2\"", o);
            Assert.Contains("point layer=TestBoardIntersection", o);
        }

        [Fact]
        public void IntersectionCheck_PanelsTouchingFaceToFaceDoNotIntersect()
        {
            // With dx 600 the second box starts at x 600, exactly where the first ends. The boxes
            // share only a face, and that must not count as a crossing.
            string o = RunOnBank(TwoPanels(600, 0) + "tool Furniture.TestIntersectBoards\nok\nok\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("\"No intersections found.\"", o);
            Assert.DoesNotContain("TestBoardIntersection color", o);
        }

        [Fact]
        public void IntersectionCheck_OnePanelIsReported()
        {
            // Only box #1 carries the panel data, so the tool finds one panel.
            string o = RunOnBank("add box 0 0 0 600 400 18\ndata 1 " + Simple + "\ntool Furniture.TestIntersectBoards\nok\nok\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("\"Only one panel found.\"", o);
        }

        [Fact]
        public void CutPanels_CopiesTheCuttingLineIntoThePickedPanelsFrame()
        {
            // Test.Panels makes panels #7 and #14; the cutting line is #15.
            string o = RunOnBank("tool Test.Panels\nadd line -100 200 0 900 200 0\ntool Furniture.CutBoards\nok\n" +
                "point -100 200\npoint 300 0\nesc\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // Only text after the tool's last echo is searched, so earlier listings of the line do
            // not satisfy the check. The expected #16 has the same box and length as line #15,
            // which shows it is a copy.
            string after = o.Substring(o.LastIndexOf("< Furniture.CutBoards"));
            Assert.Contains("#16 pline layer=0 color=0 box=(-100 200 0)-(900 200 0) length=1000", after);
        }

        [Fact]
        public void CutPanels_EscAtTheLineEndsTheToolWithNothingAdded()
        {
            string o = RunOnBank("tool Test.Panels\ntool Furniture.CutBoards\nok\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // #15 would be the next object after Test.Panels' #7 and #14. Its absence after the
            // tool means nothing was added.
            Assert.DoesNotContain("#15", o.Substring(o.LastIndexOf("< Furniture.CutBoards")));
        }

        [Fact]
        public void SimplePanel_InsertsThePresetPanelWhereClicked()
        {
            string o = RunOnBank("tool Furniture.bSmpBoard\npress btnInsert\npoint 100 100 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // The preset panel is 600 x 400 x 18. Clicking at (100 100 0) gives a box of (100 100
            // 0)-(700 500 18).
            Assert.Contains("(100 100 0)-(700 500 18) data{" + Simple.ToLower() + "}", o);
        }

        [Fact]
        public void SimplePanel_SizedByARectangleDrawn()
        {
            string o = RunOnBank("tool Furniture.bSmpBoard\npress butSetGabarit\npoint 0 0 0\npoint 300 200 0\n" +
                "press btnInsert\npoint 1000 0 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // The rectangle from (0 0) to (300 200) sets the size to 300 x 200. Insertion at (1000
            // 0 0) then gives a box of (1000 0 0)-(1300 200 18).
            Assert.Contains("box=(1000 0 0)-(1300 200 18) data{" + Simple.ToLower() + "}", o);
        }

        [Fact]
        public void SimplePanel_BetweenTwoPickedSidesFillsTheGap()
        {
            // Test.Panels' #7 and #14 stood up as sides at x 0-18 and 582-600, 600 deep.
            string o = RunOnBank("tool Test.Panels\ntool Test.Place\npick 7\npoint 0 -1.5707963268 0\npoint 18 0 0\n" +
                "tool Test.Place\npick 14\npoint 0 -1.5707963268 0\npoint 600 0 0\n" +
                "tool Furniture.bSmpBoard\nset btnHorizontal true\nset btnBorderLeft true\nset btnBorderRight true\npress btnInsert\n" +
                "point 9 200\npoint 591 200\npoint 300 300\nesc\nend");
            Assert.DoesNotContain("! ", o);
            string after = o.Substring(o.LastIndexOf("< Furniture.bSmpBoard"));
            // The new panel must fill x 18 to 582, the inner faces of the two sides, which is a
            // width of 564.
            Assert.Contains("box=(18 282 100)-(582 300 500) data{" + Simple.ToLower() + "}", after);
        }

        [Fact]
        public void SimplePanel_EditOfAnEdgeGroupGoesToTheGrooveEditorAndBack()
        {
            string o = RunOnBank("tool Furniture.bSmpBoard\nset tabControl 1\nset selectEdgeSection.tVEdgeType Baseboard\n" +
                "press selectEdgeSection.butEdit\ncancel\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            // This checks the order: the groove editor's cancel comes first, and then control
            // returns to the panel dialog for its own cancel.
            Assert.Contains("(EditGrooveForm) <- cancel\n  dialog \"Simple panel\" (SimpleBoardForm) <- cancel", o);
        }

        [Fact]
        public void SimplePanel_SizeThatIsNoNumberKeepsTheDialogOpen()
        {
            // The dialog is still open after btnInsert, so a second cancel is needed. The drawing
            // must stay empty.
            string o = RunOnBank("tool Furniture.bSmpBoard\nset sizeA abc\npress btnInsert\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(SimpleBoardForm) <- cancel", o);
            Assert.Contains("drawing: 0 objects", o);
        }

        [Fact]
        public void EditPanel_RebuildsThePickedPanelWithTheNewSize()
        {
            // The pick at (100 300) falls inside the panel at x 100-700. Width 800 moves its far
            // corner from 700 to 900.
            string o = RunOnBank("tool Furniture.bSmpBoard\npress btnInsert\npoint 100 100 0\nesc\n" +
                "tool Furniture.bEditBoard\npoint 100 300\nset sizeA 800\npress btnInsert\nesc\nend");
            Assert.DoesNotContain("! ", o);
            string after = o.Substring(o.LastIndexOf("< Furniture.bEditBoard"));
            Assert.Contains("(100 100 0)-(900 500 18) data{" + Simple.ToLower() + "}", after);
        }

        [Fact]
        public void EditPanel_RectangleBeyondTheCoreSheetAsksFirst_AndNoKeepsThePanel()
        {
            string o = RunOnBank("tool Furniture.bSmpBoard\npress btnInsert\npoint 100 100 0\nesc\n" +
                "tool Furniture.bEditBoard\npoint 300 300\npress butSetGabarit\npoint 0 0 0\npoint 5000 5000 0\npress No\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(100 100 0)-(700 500 18) data{", o.Substring(o.LastIndexOf("< Furniture.bEditBoard")));
        }

        [Fact]
        public void EditPanel_TemplatePanelPickedThenSizedByARectangle()
        {
            string o = RunOnBank("tool Furniture.bSmpBoard\npress btnInsert\npoint 0 0 0\nesc\n" +
                "tool Furniture.bSmpBoard\nset sizeA 300\npress btnInsert\npoint 1000 0 0\nesc\n" +
                "tool Furniture.bEditBoard\npoint 300 200\npress btnFromBoard\npoint 1100 200\npress butSetGabarit\n" +
                "point 0 0 0\npoint 500 300 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            // The expected box starts at x 1000 and takes its 500 x 300 size from the rectangle
            // drawn.
            Assert.Contains("(1000 0 0)-(1500 300 18) data{", o.Substring(o.LastIndexOf("< Furniture.bEditBoard")));
        }

        [Fact]
        public void SimplePanel_SaveIntoAFolderThatIsNotThereShowsTheError()
        {
            // The Guid-named folder is never created, so saving fails with the message of a
            // missing directory.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "panel.sbr");
            string o = RunOnBank("tool Furniture.bSmpBoard\npress butSave\nfile " + file + "\nok\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(MessageBoxForm) \"Could not find a part of the path", o);
        }

        [Fact]
        public void EditPanel_PickOfALineOpensNoDialog()
        {
            string o = RunOnBank("add line 0 0 0 600 0 0\ntool Furniture.bEditBoard\npoint 300 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("SimpleBoardForm", o);
        }

        [Fact]
        public void FiguredPanel_ClosedContourOpensTheDialogAndItsMaterialChoice()
        {
            string o = RunOnBank("add rect 0 0 600 400\ntool Furniture.bFigBoard\npoint 0 200\npress butMat\ncancel\ncancel\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(FigBoardForm) <- press butMat", o);
            Assert.Contains("(SelectMatForm) <- cancel", o);
        }

        [Fact]
        public void FiguredPanel_InsertsTheChosenCoreOnTheContour()
        {
            string o = RunOnBank("add rect 0 0 600 400\ntool Furniture.bFigBoard\npoint 0 200\n" +
                "press selCoreMat.butMat\nset tVMat Chipboard 18\nok\npress butInsert\nend");
            Assert.DoesNotContain("! ", o);
            // The 600 x 400 rectangle with the 18 core gives a box that is 18 thick.
            Assert.Contains("box=(0 0 0)-(600 400 18) data{264b0cf2-046d-11d4-81ab-00c0dff194d3}", o);
        }

        [Fact]
        public void FiguredPanel_TextureAngleThatIsNoNumberInsertsNothing()
        {
            string o = RunOnBank("add rect 0 0 600 400\ntool Furniture.bFigBoard\npoint 0 200\n" +
                "press selCoreMat.butMat\nset tVMat Chipboard 18\nok\nset chBoxTextureEnable true\nset butSetTA true\n" +
                "set editTA abc\npress butInsert\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("data{264b0cf2", o);
        }

        [Fact]
        public void FiguredPanel_BackMaterialChosenAfterAnEdgeBand_KeepsTheEdgeBand()
        {
            RunOnBank("add rect 0 0 600 400\ntool Furniture.bFigBoard\npoint 0 200\npress selCoreMat.butMat\nset tVMat Chipboard 18\nok\n" +
                "press selEdgeMat.butMat\nset tVMat Edge PVC 2\nok\npress selBackMat.butMat\nset tVMat Laminate white\nok\npress butInsert\nend");
            // A FigBoard with no editor is used only to decode the stored data of object #5. The
            // check is that choosing the back material did not replace the edge band's material.
            fo.FigBoard board = new fo.FigBoard((CyteRel.bCAD4.bCADEditor)null);
            board.readData(CyteRel.bCAD4.CadModuleBase.getObjectData(5, new Guid("264b0cf2-046d-11d4-81ab-00c0dff194d3")), false);
            Assert.Equal("Edge PVC 2", board.BoardEdges[0]._material.m_name);
        }

        [Fact]
        public void FiguredPanel_FaceMaterialEdgesChosenAfterANewContour_FollowTheFace()
        {
            RunOnBank("add rect 0 0 600 400\nadd rect 1000 0 600 400\ntool Furniture.bFigBoard\npoint 0 200\npress selCoreMat.butMat\n" +
                "set tVMat Chipboard 18\nok\npress butInsert\ntool Furniture.bEditBoard\npoint 0 200\npress butNewCon\npoint 1000 200\n" +
                "press selFaceMat.butMat\nset tVMat Laminate white\nok\npress selEdgeMat.butMat\nset tVMat Материал пласти\nok\npress butInsert\nesc\nend");
            fo.FigBoard board = new fo.FigBoard((CyteRel.bCAD4.bCADEditor)null);
            // This reads the stored data of object #11 and checks the material type of the first
            // edge.
            board.readData(CyteRel.bCAD4.CadModuleBase.getObjectData(11, new Guid("264b0cf2-046d-11d4-81ab-00c0dff194d3")), false);
            Assert.Equal(1, board.BoardEdges[0].material_type);
        }

        [Fact]
        public void FiguredPanel_OpenContourOpensNoDialog()
        {
            string o = RunOnBank("add line 0 0 0 600 0 0\ntool Furniture.bFigBoard\npoint 300 0\nesc\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("FigBoardForm", o);
        }

        [Fact]
        public void BentPanel_InsertsTheChosenCoreWhereClicked()
        {
            string o = RunOnBank("tool Furniture.bRoundBoard\npress selCoreMat.butMat\nset tVMat Chipboard 18\nok\n" +
                "press btnInsert\npoint 1000 0 0\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("box=(988 0 0)-(1388 400 89.809) data{a91e3d00-37c0-11d5-9d0b-0000e8dc4855}", o);
        }

        [Fact]
        public void BentPanel_DialogOpensWithTheSavedEdgeType()
        {
            string o = RunOnBank("tool Furniture.bRoundBoard\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("Unknown edge type", o);
            Assert.Contains("(RoundBoardForm) <- cancel", o);
        }

        [Fact]
        public void MarkCenter_OffersOneRibbonEntry()
        {
            // Assert.Single requires exactly one ribbon entry from GetUIInfo for the current
            // language.
            Assert.Single(new bMarkCenter().GetUIInfo(CyteRel.bCAD4.CadModuleBase.LanguageID, 0));
        }
    }
}
