using System.Collections.Generic;
using CyteRel.bCAD4;
using SimpleBnd;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Test helper tool: puts two dowels "Dowel 8x30" (8 x 30, 20 long here) into the drawing, drawn by 023's
    /// binding writer, as no tool in the build places fasteners yet: #1 at (0 0 0), #2 at (100 0 0) in group #4
    /// with a line #3.
    /// </summary>
    [PluginAttribute("Test.Dowels")]
    public class Dowels : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "Dowels", null);
        }

        protected override void OnEditorStarted()
        {
            Dowel d = new Dowel();
            d.Name = "Dowel 8x30";
            d.type = fo.BindingType.DOWEL;
            d.d = 8;
            d.bL = 20;
            d.l = 15;
            d.l1 = 1;
            DrawBinding draw = new DrawBinding(this);
            draw.createDowel(new double[] { 0, 0, 0 }, d, 16, false);
            int second = draw.createDowel(new double[] { 100, 0, 0 }, d, 16, false);
            int line = bCAD.createLine(new double[] { 100, 0, 0 }, new double[] { 200, 0, 0 });
            bCAD.makeGroup(-1, new[] { line, second });
            StopTool();
        }
    }
}
