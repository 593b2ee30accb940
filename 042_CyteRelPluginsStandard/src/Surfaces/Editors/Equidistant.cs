/*
 * Offsets each picked mesh by a distance the user confirms in a dialog. The dialog starts from the
 * normal and first vertex of the picked triangle. If there are no pick coordinates, or the pick
 * hits no triangle, it starts from triangle 0. Cancelling the dialog leaves the mesh unchanged.
 */
using System.Windows.Forms;

using CyteRel.bCAD4;
using System.Collections.Generic;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;
using System.Globalization;
using System.Threading;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    [Plugin("Standard.Equidistant")]
    public class Equidistant : MeshEditor
    {
        protected override void ExecuteTool(int id,double[] coord)
        {
            IrregularMesh m = new IrregularMesh(this, id);

            int triangle = -1;
            if (coord != null)
                triangle = m.FindPickedTriangle(coord);

            triangle = triangle == -1 ? 0 : triangle;

            using (AdjustDirectionForm adjust = new EquidistantForm(m.triangles[triangle].GetNorm().Source,m.triangles[triangle].v1.Source, EquidistantSettings.Default.Offset))
            {
                if (ShowModalForm(adjust) != DialogResult.OK)
                    return;
                // The offset comes from the shared settings after the dialog closes, and the
                // direction comes from the dialog.
                m.Equidistant(EquidistantSettings.Default.Offset, adjust.Direction);
            }
        }
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            // The UI culture is set before the entry is built, so culture-dependent lookups use
            // the requested language.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Messages.Surfaces, Messages.Surfaces, Messages.Equidistant, Images.ShapeSurface);
        }
    }
}
