using System.Collections.Generic;
using CyteRel.bCAD4;
using fo;

namespace CyteRel.Plugins.Furniture.FurCallout.Tests
{
    /// <summary>
    /// Test helper tool: one 600 x 400 x 18 panel "Door" D1 whose bottom edge (its first) is banded with a 2 mm
    /// material and its left edge (its second) with a 0.4 mm one; the other two have no banding.
    /// </summary>
    [PluginAttribute("Test.EdgedPanel")]
    public class EdgedPanel : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "EdgedPanel", null);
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
            double[] banding = { 2, 0.4, 0, 0 };
            for (int i = 0; i < 4; i++)
            {
                fo.Edges.IEdge plain = new fo.Edges.EdgeSimple();
                plain.setBoardThickness(18);
                edges[i] = plain.getEdge();
                if (banding[i] > 0)
                {
                    edges[i]._material = new Material("Edge " + banding[i]);
                    edges[i]._material.m_thickness = banding[i];
                }
            }
            board.setEdges(edges);
            board.materialCore = new Material("Chipboard 16");
            board.materialCore.m_thickness = 16;
            board.setName("Door");
            board.Code = "D1";
            board.createBoard();
            StopTool();
        }
    }
}
