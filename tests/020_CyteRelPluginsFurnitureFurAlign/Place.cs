using System.Collections.Generic;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Tests
{
    /// <summary>
    /// Test helper tool: turns the objects picked about the origin by the angles of the first point given
    /// (about X, Y, Z) and moves them by the second, to stand the panels of Test.Panels where a test needs them.
    /// </summary>
    [PluginAttribute("Test.Place")]
    public class Place : bCADEditor
    {
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            yield return new ToolUIEnrty(bcadVers.Furniture, "Test", "Test", "Place", null);
        }

        protected override void OnEditorStarted()
        {
            int[] ids = bCAD.pickObject("objects", false, bCAD.pickAll);
            double[] angles = new double[3], shift = new double[3];
            if (ids != null && bCAD.getCoord("angles", angles, 0) == 0 && bCAD.getCoord("shift", shift, 0) == 0)
            {
                bCAD.rotate(ids, false, new double[3], angles[0], angles[1], angles[2]);
                bCAD.translate(ids, false, new double[3], shift);
            }
            StopTool();
        }
    }
}
