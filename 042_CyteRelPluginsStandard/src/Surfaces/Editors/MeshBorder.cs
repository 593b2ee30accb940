/*
 * Draws the open border of each selected mesh as polylines. The drawing transform is first reset
 * to identity. Each line returned by the mesh border query then becomes its own polyline.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using System.Globalization;
using System.Threading;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    [Plugin("Standard.MeshBorder")]
    public class MeshBorder : MeshEditor
    {
        protected override void ExecuteTool(int id, double[] coord)
        {
            setTformIdentity();

            IrregularMesh m = new IrregularMesh(this, id);

            foreach(double[] d in m.GetBorderLine())
                createPLine(d);
        }
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Messages.Surfaces, Messages.Surfaces, Messages.MeshBorder, Images.ShapeSurface);
        }
    }
}
