using System.Collections.Generic;
using CyteRel.bCAD4;
using fo;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Test helper tool: two 600 x 400 x 18 panels with straight saw cuts on the face, of a slot 4 wide and 5
    /// deep, that miss the panel at y 500 (as after the panel was made smaller): "Miss" with that cut alone,
    /// "Cut" with a cut at y 100 before it.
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
            Make("Miss", 500);
            Make("Cut", 500, 100);
            StopTool();
        }

        /// <summary>The panel with its cuts at the y given, the last one first in the chain.</summary>
        void Make(string name, params double[] cuts)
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
            board.setName(name);
            fo.Edges.EdgeSlot slot = (fo.Edges.EdgeSlot)new fo.Edges.EdgeSlot().getEdgeForParameters();
            ContBase.ContPath path = new ContBase.ContPath();
            path.Add(new ContBase.PolyLine(new double[] { 2, 0, 0, 2, -5, 0, -2, -5, 0, -2, 0, 0 }));
            ContBase.Contour cont = new ContBase.Contour();
            cont.MainContour = path;
            slot.setContour(cont);
            foreach (double y in cuts)
            {
                StraightSawcut ss = new StraightSawcut();
                ss.BoardSide = BoardSideEnum.FACE;
                ss.setPlaceParam(new double[] { 0, y, 0 }, new double[] { 1, 0, 0 });
                ss.GeomForm = slot;
                ss.Next = board.straightSawcut;
                board.straightSawcut = ss;
            }
            board.createBoard();
        }
    }
}
