/*
 * Defines four outcomes; Cancel is -1, so OK, AUTO and SKIP take 0, 1 and 2.
 */
using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer;
using fo.material;


namespace CyteRel.Plugins.Furniture.FurBnd {
	public enum SameElementResult { Cancel=-1,OK, AUTO, SKIP};
}
