using System.Collections.Generic;
using CyteRel.bCAD4;
using SimpleBnd;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Test helper tool: a dowel 8 thick (as 008's Test.Dowels draws them, with 023's binding writer) at (300 200 0),
    /// reaching from z -15 to 5, so 5 into the bottom face of Test.Panels' panels.
    /// </summary>
    [PluginAttribute("Test.Dowel")]
    public class Dowel : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "Dowel", null);
        }

        protected override void OnEditorStarted()
        {
            SimpleBnd.Dowel d = new SimpleBnd.Dowel();
            d.Name = "Dowel 8x30";
            d.type = fo.BindingType.DOWEL;
            d.d = 8;
            d.bL = 20;
            d.l = 15;
            d.l1 = 1;
            new DrawBinding(this).createDowel(new double[] { 300, 200, 0 }, d, 16, false);
            StopTool();
        }
    }
}
