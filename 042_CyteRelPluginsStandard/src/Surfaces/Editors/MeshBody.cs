/*
 * Closes the gap between a mesh and its offset copy with a side surface. After the same dialog as
 * the offset tool, MakeBox builds the offset mesh. It then finds the open border edges of the
 * original mesh. For each border edge it adds a quad, split into two triangles, that joins the
 * edge to the matching edge on the copy.
 */
using System.Collections.Generic;
using CyteRel.bCAD4;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using CyteRel.Plugins.Standard.Surfaces.Editors.UI;

namespace CyteRel.Plugins.Standard.Surfaces.Editors
{
    [Plugin("Standard.Body")]
    public class MeshBody : MeshEditor
    {
        protected override void ExecuteTool(int id, double[] coord)
        {
            IrregularMesh m = new IrregularMesh(this, id);

            int triangle = -1;
            if (coord != null)
                triangle = m.FindPickedTriangle(coord);

            triangle = triangle == -1 ? 0 : triangle;
            using (AdjustDirectionForm adjust = new EquidistantForm(m.triangles[triangle].GetNorm().Source, m.triangles[triangle].v1.Source, EquidistantSettings.Default.Offset))
            {
                if (ShowModalForm(adjust) != DialogResult.OK)
                    return;
                MakeBox(id, EquidistantSettings.Default.Offset,adjust.Direction);
            }
        }
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Messages.Surfaces, Messages.Surfaces, Messages.MeshBody, Images.ShapeSurface);
        }

        /// <summary>
        /// Returns the id of the new side surface. The offset mesh from Equidistant stays a
        /// separate object.
        /// </summary>
        public int MakeBox(int object_, double dist, double direction)
        {
            int ns = -1;
            int i, j, k, n, m, l;
            double[] coord, coord2, tmpCoord;
            int[] ib, ia, sidelines, lS, lE, linetype;

            IrregularMesh model = new IrregularMesh(this, object_);

            m = model.Equidistant(dist, direction);
            coord = getVertices(object_);
            coord2 = getVertices(m);
            ia = getEdges(object_);
            ib = getFaces(object_, true);

            // ib holds edge indices, one per face-edge reference. An edge counted exactly once
            // belongs to a single face, so it lies on the open border.
            sidelines = new int[ia.Length / 2];
            for (i = 0; i < ib.Length; i++)
            {
                sidelines[ib[i]] += 1;
            }
            i = 0;
            k = 0;
            for (j = 0; j < sidelines.Length; j++)
            {
                if (sidelines[j] == 1)
                {
                    k = k + 1;
                }
            }
            // Each border edge gives two vertices of three coordinates. For k=2, n=12 values per
            // layer, and tmpCoord holds the original layer followed by the offset layer.
            n = k * 2 * 3;
            lS = new int[k * 2];
            lE = new int[k * 6];
            linetype = new int[k * 6];
            tmpCoord = new double[n * 2];
            j = 0;
            k = 0;
            for (i = 0; i < sidelines.Length; i++)
            {
                if (sidelines[i] == 1)
                {
                    // lS lists the two end vertex indices of each border edge in order. Edge e
                    // therefore owns entries 2e and 2e+1.
                    lS[k++] = ia[i * 2];
                    lS[k++] = ia[i * 2 + 1];
                }
            }

            // Six flags per quad, one per triangle edge. The zeros fall on the two edges that run
            // along the shared diagonal from i to l+i+1.
            for (i = 0; i < linetype.Length; )
            {
                linetype[i++] = 1;
                linetype[i++] = 1;
                linetype[i++] = 0;
                linetype[i++] = 0;
                linetype[i++] = 1;
                linetype[i++] = 1;
            }


            i = 0;
            k = 0;
            while (i < n)
            {
                // Each offset vertex is read at the same index as its original. This relies on the
                // offset mesh keeping the source vertex order.
                j = lS[k] * 3;
                tmpCoord[i] = coord[j];
                tmpCoord[i + 1] = coord[j + 1];
                tmpCoord[i + 2] = coord[j + 2];
                tmpCoord[n + i] = coord2[j];
                tmpCoord[n + i + 1] = coord2[j + 1];
                tmpCoord[n + i + 2] = coord2[j + 2];
                i = i + 3;
                k = k + 1;
            }

            l = lS.Length;
            i = 0;
            j = 0;
            // Here i is an original vertex and l+i is its copy. With l=4, the first quad becomes
            // the triangles (0,4,5) and (0,5,1).
            while (i < lS.Length)
            {
                lE[j] = i;
                lE[j + 1] = l + i;
                lE[j + 2] = l + i + 1;
                lE[j + 3] = i;
                lE[j + 4] = l + i + 1;
                lE[j + 5] = i + 1;
                i += 2;
                j += 6;
            }
            ns = createSurface(tmpCoord, lE, linetype);
            return ns;
        }
    }
}
