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
            Directory.CreateDirectory(bank + "material");
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank", "material")))
                File.Copy(file, bank + "material" + Path.DirectorySeparatorChar + Path.GetFileName(file));
            // The bank's favourites, which a fresh user profile starts from.
            Directory.CreateDirectory(bank + "bank");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank", "bank", "favourite.dat"), bank + "bank" + Path.DirectorySeparatorChar + "favourite.dat");
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        const string Simple = "53095D11-C1C7-11D3-87A8-0020A9005259";

        /// <summary>Two 600 x 400 x 18 boxes marked as simple panels, the second moved by (dx, dy).</summary>
        static string TwoPanels(double dx, double dy)
        {
            return "add box 0 0 0 600 400 18\nadd box " + dx + " " + dy + " 0 600 400 18\ndata 1 " + Simple + "\ndata 2 " + Simple + "\n";
        }

        [Fact]
        public void IntersectionCheck_DrawsTheCrossingsOnItsLayer()
        {
            string o = RunOnBank(TwoPanels(300, 200) + "tool Furniture.TestIntersectBoards\nok\nok\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("\"Intersections found: 2\"", o);
            Assert.Contains("point layer=TestBoardIntersection", o);
        }

        [Fact]
        public void IntersectionCheck_PanelsTouchingFaceToFaceDoNotIntersect()
        {
            string o = RunOnBank(TwoPanels(600, 0) + "tool Furniture.TestIntersectBoards\nok\nok\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("\"No intersections found.\"", o);
            Assert.DoesNotContain("TestBoardIntersection color", o);
        }

        [Fact]
        public void IntersectionCheck_OnePanelIsReported()
        {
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
            string after = o.Substring(o.LastIndexOf("< Furniture.CutBoards"));
            Assert.Contains("#16 pline layer=0 color=0 box=(-100 200 0)-(900 200 0) length=1000", after);
        }

        [Fact]
        public void CutPanels_EscAtTheLineEndsTheToolWithNothingAdded()
        {
            string o = RunOnBank("tool Test.Panels\ntool Furniture.CutBoards\nok\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("#15", o.Substring(o.LastIndexOf("< Furniture.CutBoards")));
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
        public void FiguredPanel_OpenContourOpensNoDialog()
        {
            string o = RunOnBank("add line 0 0 0 600 0 0\ntool Furniture.bFigBoard\npoint 300 0\nesc\nesc\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("FigBoardForm", o);
        }

        [Fact]
        public void BentPanel_DialogOpensWithTheSavedEdgeType()
        {
            string o = RunOnBank("tool Furniture.bRoundBoard\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("Unknown edge type", o);
            Assert.Contains("(RoundBoardForm) <- cancel", o);
        }
    }
}
