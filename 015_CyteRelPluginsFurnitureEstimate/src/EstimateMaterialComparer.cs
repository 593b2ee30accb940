/*
 * Sorts EstMatPart items by a key made of their path segments and name joined with backslashes,
 * compared ordinally. Items with equal keys are ordered by code, and nulls sort first.
 */
using System.Collections.Generic;

using Microsoft.Office.Interop.Word;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.Furniture.Estimate
{
    public class EstimateMaterialComparer: IComparer<EstMatPart>
    {
        public EstimateMaterialComparer() { }

        private string fullName(EstMatPart mat)
        {
            string path = string.Empty;
            if(mat.path != null)
            {
                for(int j = 0; j < mat.path.Length; j++)
                {
                    // Each segment gets a trailing backslash, so path {"A","B"} with name "X"
                    // gives "A\B\X". A null path leaves just the name.
                    path += mat.path[j] + "\\";
                }
            }
            path += mat._name;
            return path;
        }

        public virtual int Compare(EstMatPart sp1, EstMatPart sp2)
        {
            if(sp1 == null && sp2 == null)
                return 0;
            if(sp1 == null && sp2 != null)
                return -1;
            if(sp1 != null && sp2 == null)
                return 1;
            string x = fullName(sp1);
            string y = fullName(sp2);
            int comp = string.CompareOrdinal(x, y);
            if(comp == 0) comp = string.CompareOrdinal(sp1.code, sp2.code);
            return comp;
        }
    }
}
