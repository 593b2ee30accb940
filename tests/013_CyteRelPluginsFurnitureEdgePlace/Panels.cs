using System;
using System.Collections.Generic;
using System.IO;
using CyteRel.bCAD4;
using fo;

namespace CyteRel.Plugins.Furniture.EdgePlacer.Tests
{
    /// <summary>
    /// Test helper tool: puts a 600 x 400 x 18 panel ("Shelf", code S1) with four plain unbanded edges into the
    /// drawing (no tool in the build makes panels yet); "Test.CoveredPanel" gives it a face covering "Laminate".
    /// </summary>
    [PluginAttribute("Test.EdgePanel")]
    public class EdgePanel : bCADEditor
    {
        protected virtual Material Covering { get { return null; } }

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "EdgePanel", null);
        }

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
            board.FaceMaterial = Covering;
            board.setName("Shelf");
            board.Code = "S1";
            board.createBoard();
            StopTool();
        }

        [PluginAttribute("Test.CoveredPanel")]
        public class Covered : EdgePanel
        {
            protected override Material Covering { get { return new Material("Laminate"); } }
        }

        /// <summary>The panel as read back from the drawing (object 1's group).</summary>
        public static SmpBoard Read(int id)
        {
            SmpBoard b = new SmpBoard(new EdgePanel());
            return b.fromBCAD(id) ? b : null;
        }

        /// <summary>Runs the script with the data bank pointed at a fresh copy of the test's bank (or of the folder from).</summary>
        public static string RunOnBank(string script, string from = null)
        {
            string bank = Path.Combine(Path.GetTempPath(), "bank013-" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
            from = from ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bank");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string to = bank + file.Substring(from.Length + 1);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to);
            }
            string old = drarebex.sys.reg.readDataPath();
            drarebex.sys.reg.writeDataPath(bank);
            try { return CadHost.Script.Run(script); }
            finally { drarebex.sys.reg.writeDataPath(old ?? ""); }
        }
    }
}

namespace CyteRel.Plugins.Furniture.EdgePlacer.Tests
{
    /// <summary>Test helper tool: a 20 x 10 profile ("Strip") covered with "Laminate", along a 500 long line (no tool in the build makes profiles).</summary>
    [PluginAttribute("Test.Profile")]
    public class TestProfile : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "Profile", null);
        }

        protected override void OnEditorStarted()
        {
            Profile p = new Profile(this);
            p.setSection(null, ContBase.Contour.MakeBy(new double[] { 0, 0, 0, 20, 0, 0, 20, 10, 0, 0, 10, 0, 0, 0, 0 }));
            p.setPath(null, ContBase.Contour.MakeBy(new double[] { 0, 0, 0, 500, 0, 0 }));
            p.Mode = PathMode.OBJECT_MODE;
            p.setName("Strip");
            p.CoverMaterial = new Material("Laminate");
            p.createProfile(null);
            StopTool();
        }
    }
}
