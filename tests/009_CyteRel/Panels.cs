/*
 * When started, this test tool draws two panels and then stops itself, so a script needs no extra
 * step to leave it. Make builds each panel from board data of 600 x 400 x 18, four plain edges set
 * to the 18 board thickness, and a "Chipboard 16" core 16 thick. It then sets the name and code
 * and has createBoard add the finished panel to the drawing. The tests also use a bare instance as
 * the editor context when reading panels back.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using fo;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Test helper tool: puts two 600 x 400 x 18 panels of "Chipboard 16" into the drawing ("Shelf" S1, "Side"
    /// S2), as no tool in the build makes panels yet.
    /// </summary>
    [PluginAttribute("Test.Panels")]
    public class Panels : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "Panels", null);
        }

        protected override void OnEditorStarted()
        {
            Make("Shelf", "S1");
            Make("Side", "S2");
            StopTool();
        }

        void Make(string name, string code)
        {
            SmpBoardData data = new SmpBoardData();
            data.aSize = 600;
            data.bSize = 400;
            data.thickness = 18;
            SmpBoard board = new SmpBoard(this);
            board.setSmpBoardData(data);
            // Every edge gets the same 18 board thickness as the panel data.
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
            board.Code = code;
            // createBoard comes after every property, so the drawn panel carries all of them.
            board.createBoard();
        }
    }
}
