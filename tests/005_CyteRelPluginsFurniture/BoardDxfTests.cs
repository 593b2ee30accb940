/*
 * Drives the furniture DXF export through the scripting host and checks the file it writes. Each
 * test builds a script of tool, set and press lines. RunOnBank runs that script against a
 * throwaway copy of the bank folder and puts the previous data path back afterwards, and Export
 * adds the dialog's file name and export button. Polylines and Items then parse the written file
 * into short strings of layer, elevation, colour and rounded coordinates, so assertions can
 * compare whole entities. The last two tests drive the lathe exporter's settings control directly
 * and through the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace CyteRel.Plugins.Furniture.Tests
{
    public class BoardDxfTests
    {
        /// <summary>Runs the script with the data bank pointed at a fresh copy of 023's sample bank.</summary>
        static string RunOnBank(string script)
        {
            // The random folder name keeps runs from sharing a bank; the trailing separator
            // matters because each copied file's relative path is appended to it by plain
            // concatenation.
            string bank = Path.Combine(Path.GetTempPath(), "bank005-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // from.Length + 1 also skips the separator after the source folder, so a source
                // file bank\a\b.xml becomes a\b.xml under the new bank.
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            // The old path is read before anything changes so the finally block restores it even
            // when the script throws; a null old path is written back as an empty string.
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }

        /// <summary>Runs the DXF export on Test.Panels' two panels with the dialog lines given; the written file's name.</summary>
        static string Export(string dialog, out string output)
        {
            string dxf = Path.Combine(Path.GetTempPath(), "export005-" + Guid.NewGuid() + ".dxf");
            // Test.Panels draws the two panels and the export tool opens its dialog; the caller's
            // dialog lines are pasted in before the file name line, so each must end in a newline.
            output = RunOnBank("tool Test.Panels\ntool Furniture.bBoardDXF\n" + dialog + "set edtFileName " + dxf + "\npress butExport\nend");
            // Any "! " in the transcript fails the test here, before the file is parsed.
            Assert.DoesNotContain("! ", output);
            return dxf;
        }

        /// <summary>The polylines of the file's ENTITIES section: "layer elevation [colour]: x,y x,y ..." (vertices rounded).</summary>
        static List<string> Polylines(string dxf)
        {
            // Group codes and values sit on alternate lines, and trimming removes the padding
            // around the codes.
            string[] l = File.ReadAllLines(dxf).Select(s => s.Trim()).ToArray();
            var res = new List<string>();
            // head stays null outside a polyline and becomes "" at POLYLINE, then "layer
            // elevation" at the header's code 30; verts stays null until the first VERTEX, so
            // codes 8, 62 and 30 are only read from the polyline header.
            string head = null, verts = null, layer = null, color = "";
            // The loop steps two lines at a time from the pair after ENTITIES and stops when the
            // next value is ENDSEC, so it relies on the section existing and its pairs being
            // aligned.
            for (int i = Array.IndexOf(l, "ENTITIES") + 1; l[i + 1] != "ENDSEC"; i += 2)
            {
                string code = l[i], v = l[i + 1];
                // Any record start other than VERTEX, SEQEND included, closes the current
                // polyline; for example, layer 001-SHELF, elevation 18.0, no colour and verts "
                // 600,0 0,0 ..." give "001-SHELF 18.0: 600,0 0,0 ...".
                if (code == "0" && v != "VERTEX" && head != null) { res.Add(head + color + ":" + verts); head = null; }
                if (code == "0" && v == "POLYLINE") { head = ""; verts = null; color = ""; }
                if (head == null) continue;
                // X adds a leading space and Y a comma, so a vertex at (600.0, 0.0) reads "
                // 600,0"; rounding to three places removes float noise, and whole numbers print
                // without ".0".
                if (code == "0" && v == "VERTEX") verts = verts ?? "";
                else if (verts != null && (code == "10" || code == "20"))
                    verts += (code == "10" ? " " : ",") + Math.Round(double.Parse(v, System.Globalization.CultureInfo.InvariantCulture), 3);
                else if (verts == null && code == "8") layer = v;
                else if (verts == null && code == "62") color = " " + v;
                else if (verts == null && code == "30") head = layer + " " + v;
            }
            return res;
        }

        /// <summary>The entities of one kind (CIRCLE, LINE): "layer" then their coordinates and radius.</summary>
        static List<string> Items(string dxf, string kind)
        {
            string[] l = File.ReadAllLines(dxf).Select(s => s.Trim()).ToArray();
            var res = new List<string>();
            string cur = null;
            for (int i = Array.IndexOf(l, "ENTITIES") + 1; l[i + 1] != "ENDSEC"; i += 2)
            {
                // Each "0" pair ends the previous record and starts collecting only if it is of
                // the wanted kind; the listed codes are appended in file order, so a CIRCLE reads
                // "layer x y z r" and a LINE reads "layer x1 y1 z1 x2 y2 z2".
                if (l[i] == "0") { if (cur != null) res.Add(cur); cur = l[i + 1] == kind ? "" : null; }
                else if (cur != null && new[] { "8", "10", "20", "30", "11", "21", "31", "40" }.Contains(l[i]))
                    cur += (cur == "" ? "" : " ") + l[i + 1];
            }
            // The last record before ENDSEC is never closed inside the loop, so it is added here.
            if (cur != null) res.Add(cur);
            return res;
        }

        /// <summary>
        /// The rectangle of a 600 x 400 panel as Polylines prints it, closed back to its first
        /// vertex; the tests prefix it with layer, elevation and colour.
        /// </summary>
        const string Outline = ": 600,0 0,0 0,400 600,400 600,0";

        [Fact]
        public void BoardDxf_WritesEachPanelOntoItsOwnLayer_FacesMainContourAndEdges()
        {
            string o;
            // An empty dialog string keeps every export option at its default.
            List<string> p = Polylines(Export("", out o));
            Assert.Contains("dialog \"Export panels to DXF\" (BoardDxfForm) <- press butExport", o);
            // Per panel: top face at 18, bottom face at 0, main contour at -10 in colour 6, four edge profiles.
            foreach (string layer in new[] { "001-SHELF", "002-SIDE" })
            {
                Assert.Equal(7, p.Count(s => s.StartsWith(layer + " ")));
                Assert.Contains(layer + " 18.0" + Outline, p);
                Assert.Contains(layer + " 0.0" + Outline, p);
                Assert.Contains(layer + " -10.0 6" + Outline, p);
            }
            // A total of 14 means no polyline landed outside the two panel layers.
            Assert.Equal(14, p.Count);
        }

        [Fact]
        public void BoardDxf_Options_WithoutThe3DPartsOnlyTheMainContourAtZero_OnlyTheSelectedPanel()
        {
            string o;
            // With chk3D off, each panel gives only one polyline: the main contour at elevation 0
            // in colour 6.
            List<string> p = Polylines(Export("set chk3D false\n", out o));
            Assert.Equal(new[] { "001-SHELF 0.0 6" + Outline, "002-SIDE 0.0 6" + Outline }, p);

            string dxf = Path.Combine(Path.GetTempPath(), "export005-" + Guid.NewGuid() + ".dxf");
            // The second export runs on a fresh bank; rButSel limits the export to the selection,
            // so only the SIDE panel is written and the layer numbering starts again at 001.
            o = RunOnBank("tool Test.Panels\nend\nmark 14\ntool Furniture.bBoardDXF\nset rButSel true\nset chk3D false\n" +
                "set edtFileName " + dxf + "\npress butExport\nend");
            Assert.Equal(new[] { "001-SIDE 0.0 6" + Outline }, Polylines(dxf));
        }

        [Fact]
        public void BoardDxf_AFastenerInThePanels_GivesAHoleCircleAndItsDepthIntoThePanel_UnlessHolesAreOff()
        {
            string dxf = Path.Combine(Path.GetTempPath(), "export005-" + Guid.NewGuid() + ".dxf");
            // The dowel is added after the panels, so both panels receive it.
            string o = RunOnBank("tool Test.Panels\nend\ntool Test.Dowel\nend\ntool Furniture.bBoardDXF\nset edtFileName " + dxf +
                "\npress butExport\nend");
            Assert.DoesNotContain("! ", o);
            // The dowel enters the bottom face (z 0) at (300 200) and reaches 5 into the 18 thick panels.
            Assert.Equal(new[] { "001-SHELF 300.0 200.0 0.0 4.0", "002-SIDE 300.0 200.0 0.0 4.0" }, Items(dxf, "CIRCLE"));
            Assert.Equal(new[] { "001-SHELF 300.0 200.0 0.0 300.0 200.0 5.0", "002-SIDE 300.0 200.0 0.0 300.0 200.0 5.0" },
                Items(dxf, "LINE"));

            // The same file path is reused, so this run overwrites the first export.
            o = RunOnBank("tool Test.Panels\nend\ntool Test.Dowel\nend\ntool Furniture.bBoardDXF\nset chkHoles false\n" +
                "set edtFileName " + dxf + "\npress butExport\nend");
            Assert.Empty(Items(dxf, "CIRCLE"));
            // With holes off, the panels still give their usual 14 polylines.
            Assert.Equal(14, Polylines(dxf).Count);
        }

        [Fact]
        public void BoardDxf_SawCutsThatMissThePanel_AreLeftOutAndTheRestIsWritten()
        {
            string dxf = Path.Combine(Path.GetTempPath(), "export005-" + Guid.NewGuid() + ".dxf");
            // Test.CutPanel builds both panels with a cut at y 500, which lies past their 400
            // width.
            string o = RunOnBank("tool Test.CutPanel\nend\ntool Furniture.bBoardDXF\nset edtFileName " + dxf +
                "\npress butExport\nend");
            Assert.DoesNotContain("! ", o);
            List<string> p = Polylines(dxf);
            // Each panel's seven polylines; "Cut" has its cut at y 100 once: its line, its two sides and its profile.
            Assert.Equal(7, p.Count(s => s.StartsWith("001-MISS ")));
            Assert.Contains("001-MISS 18.0" + Outline, p);
            // Eleven is the usual seven plus the four for the cut at y 100; the cut at y 500 adds
            // none, as Miss staying at seven also shows.
            Assert.Equal(11, p.Count(s => s.StartsWith("002-CUT ")));
            // The cut line sits at the main contour's elevation and colour and spans the panel's
            // whole 600 length.
            Assert.Single(p, s => s == "002-CUT -10.0 6: 0,100 600,100");
        }

        [Fact]
        public void BoardDxf_NoPanelInTheDrawing_WarnsAndWritesNoFile()
        {
            string dxf = Path.Combine(Path.GetTempPath(), "export005-" + Guid.NewGuid() + ".dxf");
            // The rectangle is a plain object, not a panel; ok dismisses the warning and cancel
            // closes the dialog without writing.
            string o = RunOnBank("add rect 0 0 600 400\ntool Furniture.bBoardDXF\nset edtFileName " + dxf +
                "\npress butExport\nok\ncancel\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("\"No panels to export.\"", o);
            Assert.False(File.Exists(dxf));
        }

        [Fact]
        public void LatheDxf_BiesseOptions_AnEmptyLayerStartOrABadCupDiameterIsReported()
        {
            // The control comes from the exporter and is filled from its parameters;
            // getGUIErrorMsg checks the control's fields and gives null only when they pass.
            DxfWoodworker.Nc1000Export exp = new DxfWoodworker.Nc1000Export();
            DxfUI.Rover1000Ctrl ctrl = (DxfUI.Rover1000Ctrl)exp.getUserControl();
            exp.setExportParamsToGUI();
            Assert.Null(exp.getGUIErrorMsg());
            // An empty layer start alone is enough to produce an error.
            ctrl.edtBlankBeg.Text = "";
            Assert.NotNull(exp.getGUIErrorMsg());
            // With the layer start filled again, the error that follows can only come from the cup
            // field once writing the back plane is checked.
            ctrl.edtBlankBeg.Text = "W0B8D";
            ctrl.chBoxWritePlaneBack.Checked = true;
            ctrl.edtCupMin.Text = "x";
            Assert.NotNull(exp.getGUIErrorMsg());
        }

        [Fact]
        public void LatheDxf_TheHostNamesNoMachine_StopsAtItsMessage()
        {
            // This test runs without a bank copy; the script's ok dismisses the message box.
            string o = CadHost.Script.Run("tool Test.Panels\ntool Furniture.bLatheDxf\nok\nend");
            Assert.DoesNotContain("! ", o);
            Assert.Contains("(MessageBoxForm) \"No CNC machine is available.\"", o);
            // Carriage returns are removed so the check works with either line ending; the tool's
            // end line is followed by the drawing listing, here of 14 objects.
            Assert.Contains("< Furniture.bLatheDxf\ndrawing: 14 objects", o.Replace("\r", ""));
        }
    }
}
