using System.Windows.Forms;
using CyteRel.Plugins.Furniture.FurBnd.BndPlacer;
using ugs = UguLib.Settings;
using ugc = UguLib.Collections;
using UguLib;
using fur;
using fo.material;
using fo.place;
using bCAD.NET.Containers;
using bCAD.NET.GraphicObjects;
using bCAD.Placers;
using ugu.GraphicObjects;
using ugu.GraphicObjects.Pins;


namespace CyteRel.Plugins.Furniture.FurBnd {
	/// <summary>
	/// Cancel is fixed at -1, so OK, AUTO and SKIP take 0, 1 and 2 by position; inserting a member
	/// before SKIP shifts stored values.
	/// </summary>
	public enum SameElementResult { Cancel=-1,OK, AUTO, SKIP};
}
