using System.Collections.Generic;
using CyteRel.bCAD4;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Puts a group of three named boxes into the drawing (Door, Shelf, Shelf 2), as a furniture
    /// tool leaves named parts; the script has no line that names objects.
    /// </summary>
    [Plugin("Test.NamedParts")]
    public class MakeNamedParts : bCADEditor
    {
        protected override void OnEditorStarted()
        {
            List<int> ids = new List<int>();
            foreach (string name in new[] { "Door", "Shelf", "Shelf 2" })
            {
                int id = bCAD.createBox(new double[] { ids.Count * 100, 0, 0 }, 50, 50, 18, 1, 1, 1);
                bCAD.setObjectKind(id, name, name);
                ids.Add(id);
            }
            bCAD.makeGroup(-1, ids.ToArray());
        }

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int lang, int used) { return null; }
    }

    public class FurnitureTests
    {
        const string Bound = "A1238CA0-4080-11D5-9D15-0000E8DC4855";
        const string TwoBoundBoxesAndALine = "add box 0 0 0 600 400 18\nadd box 700 50 0 400 400 18\nadd line 0 0 0 100 100 0\n" +
            "data 1 " + Bound + "\ndata 2 " + Bound + "\n";

        static string After(string output, string tool)
        {
            return output.Substring(output.LastIndexOf("< " + tool));
        }

        [Fact]
        public void TheCoordinateTableOfTheBoundObjectsIsPlacedAtThePickedPoint()
        {
            string o = CadHost.Script.Run(TwoBoundBoxesAndALine + "tool Furniture.CoordsTable\nok\npoint 0 1000\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.CoordsTable");
            // The three objects, and one table of a header and two rows, its upper left corner at
            // the picked point; the table drawn at the origin is gone.
            Assert.Contains("#1 mesh", after);
            Assert.Contains("#3 pline", after);
            Assert.DoesNotContain("text=\"3\"", after);
            Assert.Contains("text=\"700.000\"", after);
            Assert.Contains("text=\"50.000\"", after);
            Assert.Contains("box=(0 960 0)-(", after);
            Assert.DoesNotContain("box=(0 -", after);
        }

        [Fact]
        public void WithNoBoundObjectTheToolSaysSoAndOpensNoDialog()
        {
            string o = CadHost.Script.Run("add box 0 0 0 600 400 18\ntool Furniture.CoordsTable\nok\nend");
            Assert.Contains("(MessageBoxForm) \"" + foStrings.MSG_NO_OBJECT, o);
            Assert.DoesNotContain("XYTableDlg", o);
            Assert.Contains("drawing: 1 objects", After(o, "Furniture.CoordsTable"));
        }

        [Fact]
        public void TheCoordinateTableOffersOneRibbonEntry()
        {
            Assert.Single(new CoordsTable().GetUIInfo(CadModuleBase.LanguageID, 0));
        }

        [Fact]
        public void ACancelledPlacementReturnsToTheDialogAndItsCancelLeavesNoTable()
        {
            string o = CadHost.Script.Run(TwoBoundBoxesAndALine + "tool Furniture.CoordsTable\nok\nmouse rdown 5 5\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(XYTableDlg) <- cancel", o);
            Assert.Contains("drawing: 3 objects", After(o, "Furniture.CoordsTable"));
        }

        [Fact]
        public void AZeroTextHeightIsRefusedAndTheTableKeepsTheSavedHeight()
        {
            try
            {
                string o = CadHost.Script.Run(TwoBoundBoxesAndALine + "tool Furniture.CoordsTable\npress butTextStyle\n" +
                    "set edtFH 0\npress butOK\ncancel\nok\npoint 0 0\nend");
                // OK stays disabled while the height is in error, so nothing is saved: the texts
                // keep the default height of 10.
                Assert.Equal(10.0, SelectorSettings.Default.FontHeight);
                Assert.Contains("text=\"N\" box=(5 -15 0)-(15 -5 0)", After(o, "Furniture.CoordsTable"));
            }
            finally
            {
                SelectorSettings.Default.Reset();
            }
        }

        [Fact]
        public void TheCheckedPartIsLeftSelected()
        {
            string o = CadHost.Script.Run("tool Test.NamedParts\ntool Furniture.SelectorByName\nset tVLabels Door\nok\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.SelectorByName");
            // The tool ends with it in the host's mark buffer (its preview marks are gone).
            Assert.Matches("kind=\"Door\" .* selected", after);
            Assert.DoesNotMatch("kind=\"Shelf\" .* selected", after);
        }

        /// <summary>On an empty drawing the dialog opens with the drawing's node alone, also after the assembly
        /// option rebuilt the tree (set back to its default).</summary>
        [Fact]
        public void AnEmptyDrawingOpensTheDialogWithTheDrawingAlone()
        {
            string o = CadHost.Script.Run("tool Furniture.SelectorByName\nset chkDisassembleAssemblies true\nset chkDisassembleAssemblies false\nok\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(SelectorByNameDlg) <- ok", o);
        }

        [Fact]
        public void AMaskWithAQuestionMarkChecksOnlyTheNamesItMatchesWhole()
        {
            string o = CadHost.Script.Run("tool Test.NamedParts\ntool Furniture.SelectorByName\nset maskEdit Sh?lf\npress selectButton\nok\nend");
            Assert.DoesNotContain("! ", o);
            string after = After(o, "Furniture.SelectorByName");
            Assert.Matches("kind=\"Shelf\" .* selected", after);
            Assert.DoesNotMatch("kind=\"Shelf 2\" .* selected", after);
            Assert.DoesNotMatch("kind=\"Door\" .* selected", after);
        }
    }
}
