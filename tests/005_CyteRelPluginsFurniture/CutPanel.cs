using System.Collections.Generic;
using CyteRel.bCAD4;
using fo;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Test helper tool: a 600 x 400 x 18 panel "Cut" whose straight saw cut on the face runs at y 500, so it
    /// misses the panel (as after the panel was made smaller).
    /// </summary>
    [PluginAttribute("Test.CutPanel")]
    public class CutPanel : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "CutPanel", null);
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
            board.materialCore = new Material("Chipboard 16");
            board.materialCore.m_thickness = 16;
            board.setName("Cut");
            StraightSawcut ss = new StraightSawcut();
            ss.BoardSide = BoardSideEnum.FACE;
            ss.setPlaceParam(new double[] { 0, 500, 0 }, new double[] { 1, 0, 0 });
            board.straightSawcut = ss;
            board.createBoard();
            StopTool();
        }
    }
}
