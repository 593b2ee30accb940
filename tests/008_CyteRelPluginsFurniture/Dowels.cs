using System.Collections.Generic;
using CyteRel.bCAD4;
using SimpleBnd;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Test helper tool: puts two dowels "Dowel 8x30" of the sample bank (8 x 30) into the drawing, at (0 0 0)
    /// and (100 0 0), drawn by 023's binding writer, as no tool in the build places fasteners yet.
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
            d.bL = 30;
            d.l = 15;
            d.l1 = 1;
            DrawBinding draw = new DrawBinding(this);
            draw.createDowel(new double[] { 0, 0, 0 }, d, 16, false);
            draw.createDowel(new double[] { 100, 0, 0 }, d, 16, false);
            StopTool();
        }
    }
}
