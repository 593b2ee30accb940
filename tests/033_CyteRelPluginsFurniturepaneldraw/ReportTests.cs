/*
 * These tests drive the furniture report tool through a scripted CAD host and check the text
 * transcript the host returns. RunOnBank points the data path at a temporary copy of the sample
 * bank and saves six dialog settings. It also records whether the drawing registry key exists,
 * runs the script, and puts everything back in its finally block. Report adds the shared script
 * prefix and the "! " check that most report tests use. The edge-sample and parameter-file tests
 * skip the host and call the drawing classes directly.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Runs the script with the data bank pointed at a fresh copy of 023's sample bank; restores what the dialogs
        /// store: the drawing settings key, the panel source dialog's choice and the drawing dialog's size and name.
        /// </summary>
        static string RunOnBank(string script)
        {
            // The GUID gives every run its own folder, and the trailing separator lets the copy
            // loop build target paths by plain concatenation.
            string bank = Path.Combine(Path.GetTempPath(), "bank033-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Dropping from.Length + 1 characters removes the source folder and its separator,
                // leaving the relative path: from ".../bank" and ".../bank/a/b.dat" gives
                // "a/b.dat".
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // Read before writeDataPath overwrites it, so the finally block can restore the host's
            // own data path.
            string old = drarebex.sys.reg.readDataPath();
            var src = ChangeCodeNameSettings.Default;
            // The drawing settings class is found by name in the assembly of PanelDrawingForm; its
            // Default property is static, so GetValue takes null.
            var drw = (ApplicationSettingsBase)typeof(paneldrawing.PanelDrawingForm).Assembly
                .GetType("PanelDrawing.PanelDrawingSettings").GetProperty("Default").GetValue(null);
            string[] keys = { "AppObjectType", "Disassemble", "UseProcessing", "DrawingFormWidth", "DrawingFormHeight", "paramName" };
            object[] saved = new object[keys.Length];
            for (int i = 0; i < keys.Length; i++) saved[i] = (i < 3 ? src : drw)[keys[i]];
            // Recorded before the run so that only a key the run itself created is deleted
            // afterwards.
            bool hadKey = Registry.CurrentUser.OpenSubKey(drarebex.sys.reg.MEB_SUB_KEY + "\\DraftGen2") != null;
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally
            {
                // A null old path is written back as an empty string.
                drarebex.sys.reg.writeDataPath(old ?? "");
                for (int i = 0; i < keys.Length; i++) (i < 3 ? src : drw)[keys[i]] = saved[i];
                // Without Save the restored values would stay in memory only, and the next run
                // would open the dialogs with this test's choices.
                src.Save();
                drw.Save();
                if (!hadKey)
                    Registry.CurrentUser.DeleteSubKeyTree(drarebex.sys.reg.MEB_SUB_KEY + "\\DraftGen2", false);
            }
        }

        /// <summary>Test.Panels' two panels, then the tool: all panels, no processing, the drawing dialog's lines given.</summary>
        static string Report(string before, string dialog)
        {
            // The Test.Panels tool builds the panels. The report tool's first dialog then takes
            // all panels with drilling off, and the caller's lines drive the drawing dialog;
            // removing "\r" lets the asserts match on "\n" alone.
            string o = RunOnBank("tool Test.Panels\nend\n" + before + "tool Furniture.bReport\nset rButAll true\nset chkDrilling false\nok\n" +
                dialog + "end").Replace("\r", "");
            // Every caller gets a transcript already checked to hold no "! ".
            Assert.DoesNotContain("! ", o);
            return o;
        }

        [Fact]
        public void Report_DrawsEachPanelOnItsOwnLayer_HalfSizeInAnA2Frame()
        {
            // The 420 x 594 boxes asserted below are the ISO A2 sheet in portrait, matching the
            // vertical format chosen here.
            string o = Report("", "set chBoxDrawFormat true\nset cboFormatSize 3\nset rButVertFormat true\nok\nok\n");
            Assert.Contains("(MessageBoxForm) \"Generation panel complete\"", o);
            // Only the transcript from the tool's closing marker on is searched, so earlier lines
            // cannot satisfy the asserts.
            string drawing = o.Substring(o.IndexOf("< Furniture.bReport"));
            foreach (string layer in new[] { "Shelf", "Side" })
            {
                // The 600 x 400 outline at 1:2, its two sizes, the code in the title block.
                Assert.Equal(2, Count(drawing, "layer=" + layer + " color=0 in=#", " length=300\n"));
                Assert.Equal(2, Count(drawing, "layer=" + layer + " color=0 in=#", " length=200\n"));
                Assert.Contains("layer=" + layer + " color=0 in=#", drawing.Substring(drawing.IndexOf("text=\"600\"") - 40));
            }
            // The frame's length is its perimeter, 2 x (420 + 594) = 2028. The Side frame starts
            // at y = 594, stacked directly above the Shelf frame.
            Assert.Contains("layer=Shelf color=0 in=#123 box=(0 0 0)-(420 594 0) length=2028", drawing);
            Assert.Contains("layer=Side color=0 in=#233 box=(0 594 0)-(420 1188 0) length=2028", drawing);
            Assert.Contains("text=\"S1\"", drawing);
            Assert.Contains("text=\"S2\"", drawing);
            Assert.Contains("text=\"1:2\"", drawing);
        }

        /// <summary>Lines of the drawing holding both parts.</summary>
        static int Count(string drawing, string a, string b)
        {
            // Split removes the newlines, so appending "\n" makes a part ending in "\n" match only
            // at a line's end: " length=300\n" matches "length=300" but not "length=3000".
            int n = 0;
            foreach (string line in drawing.Split('\n'))
                if (line.Contains(a) && (line + "\n").Contains(b)) n++;
            return n;
        }

        [Fact]
        public void Report_WithoutFrame_OnlyTheSelectedPanel_AtFullSize()
        {
            // One object is marked before the tool opens so that rButSel has a selection.
            string o = RunOnBank("tool Test.Panels\nend\nmark 14\ntool Furniture.bReport\nset rButSel true\nset chkDrilling false\nok\n" +
                "set chBoxDrawFormat false\nok\nok\nend").Replace("\r", "");
            Assert.DoesNotContain("! ", o);
            string drawing = o.Substring(o.IndexOf("< Furniture.bReport"));
            Assert.DoesNotContain("layer=Shelf", drawing);
            // No step or grid note is written, so no room is kept for one under the outline.
            Assert.Contains("layer=Side color=0 width=0.5 box=(0 3.5 0)-(600 3.5 0) length=600", drawing);
            Assert.Contains("layer=Side color=0 width=0.5 box=(0 3.5 0)-(0 403.5 0) length=400", drawing);
            // Without a frame, no 2028 frame perimeter appears.
            Assert.DoesNotContain("length=2028", drawing);
        }

        [Fact]
        public void Report_TableButton_ListsThePanelsInTheOutput_DrawsNothing()
        {
            // The table output is on while the text and CSV outputs are off, and butCreateTbl is
            // pressed instead of drawing.
            string o = RunOnBank("tool Test.Panels\nend\ntool Furniture.bReport\nset rButAll true\nset chkDrilling true\nok\n" +
                "set chBoxTableOutput true\nset chBoxTableTxt false\nset chBoxTableCSV false\npress butCreateTbl\nok\nend").Replace("\r", "");
            Assert.DoesNotContain("! ", o);
            // Each panel is written as a run of tab-separated trace lines: its name, code, size
            // and core material.
            Assert.Contains("trace: Panel list\tShelf\n  trace: Code\tS1\n  trace: Dimension\t600x400x18\n  trace: Core material\tChipboard 16", o);
            Assert.Contains("trace: Panel list\tSide\n  trace: Code\tS2", o);
            Assert.Contains("\"Generation panel tables complete\" <- ok\n< Furniture.bReport\ndrawing: 14 objects", o);
        }

        [Fact]
        public void Report_NothingToDraw_Warns_DrawsNothing()
        {
            // No panel in the drawing: the tool stops at its message.
            string o = RunOnBank("add rect 0 0 600 400\ntool Furniture.bReport\nset rButAll true\nok\nok\nend").Replace("\r", "");
            Assert.DoesNotContain("! ", o);
            // The one object is the rectangle itself.
            Assert.Contains("(MessageBoxForm) \"No panels\" <- ok\n< Furniture.bReport\ndrawing: 1 objects", o);

            // Simple panels filtered out of the list: nothing is left to draw.
            o = Report("", "set chkSimpleBoard false\nok\nok\n");
            Assert.Contains("(MessageBoxForm) \"Select panels for building drawings\" <- ok\n< Furniture.bReport\ndrawing: 14 objects", o);
        }

        [Fact]
        public void EdgeSamples_AShapedEdgeIsDrawnThoughAPlainEdgeOfTheSameOutlineComesFirst()
        {
            // The cast to bCADEditor picks the constructor overload that takes an editor.
            var board = new fo.SmpBoard((CyteRel.bCAD4.bCADEditor)null);
            fo.Edges.IEdge plain = new fo.Edges.EdgeSimple();
            plain.setBoardThickness(18);
            // All four edges come from the same plain edge with a thickness of 18.
            fo.Edge[] edges = { plain.getEdge(), plain.getEdge(), plain.getEdge(), plain.getEdge() };
            foreach (fo.Edge e in edges)
                e._material = new fo.Material("Band");
            // Only the second edge is given the round edge type; the other three stay plain.
            edges[1].EdgeTypeID = fo.Edges.EdgeRound.EdgeRoundGuid;
            board.setEdges(edges);
            // The plain first edge and the round second edge of the same outline give exactly one
            // entry.
            Assert.Single(new paneldrawing.DrawingEdgeCreator(1, 0).getDifferentEdgeDraw(board));
        }

        [Fact]
        public void Report_ParametersDialog_WritesItsSetsIntoTheBank_TheNextOpeningReadsThem()
        {
            // butParam opens the parameters dialog and ok closes it, writing its sets; cancel then
            // closes the drawing dialog. The tool is then opened a second time and cancelled.
            string o = Report("", "press butParam\nok\ncancel\ntool Furniture.bReport\nset rButAll true\nok\ncancel\n");
            // The transcript is split at the second opening of the tool.
            int second = o.LastIndexOf("> tool Furniture.bReport");
            // The first opening finds no parameter file in the fresh bank; the second reads what OK wrote.
            Assert.Contains("DraftOpt.drp", o.Substring(0, second));
            Assert.Contains("(DrawingParametersForm) <- ok", o);
            Assert.DoesNotContain("DraftOpt", o.Substring(second));
        }

        /// <summary>A set written by a newer version: a block holding a tag this one does not know.</summary>
        class NewerParam : paneldrawing.DrawingParam
        {
            /// <summary>
            /// Writes four fixed ints and none of the base fields; the reader must get past this
            /// block to reach the next set.
            /// </summary>
            public override bool writeParam(SupportClass.DataStream ms)
            {
                ms.WriteInt(1000);
                ms.WriteInt(16);
                ms.WriteInt(1999);
                ms.WriteInt(-1000);
                return true;
            }
        }

        [Fact]
        public void ParameterFile_KeepsEverySettingOfASet_AndSkipsABlockItCannotRead()
        {
            // Five flags are set false and two true, so both values have to survive the round
            // trip.
            var set = new paneldrawing.DrawingParam();
            set.name = "A";
            set.addTextureDirection = set.addKeySign = set.addSawcutSize = set.draw_edgeContour = set.draw_base_dot = false;
            set.inNewModel = set.inNewView = true;
            // GetTempFileName creates the file empty; the finally block deletes it.
            string file = Path.GetTempFileName();
            try
            {
                // As the drawing dialog writes and reads DraftOpt.drp.
                var sets = new List<paneldrawing.DrawingParam> { new NewerParam(), set };
                Assert.True(paneldrawing.DrawingParam.writeParamsToFile(new SupportClass.File(file, 2, 2, 0), sets));
                var read = new List<paneldrawing.DrawingParam>();
                Assert.True(paneldrawing.DrawingParam.readParamsFromFile(new SupportClass.File(file, 3, 1, 1), read));
                // The read set is looked up by its name.
                paneldrawing.DrawingParam back = paneldrawing.DrawingParam.GetFromList(read, "A");
                Assert.False(back.addTextureDirection || back.addKeySign || back.addSawcutSize || back.draw_edgeContour || back.draw_base_dot);
                Assert.True(back.inNewModel && back.inNewView);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
