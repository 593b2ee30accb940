/*
 * Stairs tool: a dialog collects parameters and the created stairs follow the cursor as a phantom.
 * The first point moves the stairs, later points are placed relative to that point, and the dialog
 * reopens until a coordinate prompt returns -1.
 */
using CyteRel.bCAD4;
using drarebex.geom;
using System.Collections.Generic;
using System.Resources;
using System.Globalization;

namespace CyteRel.Plugins.Standard {
	[CyteRel.bCAD4.Plugin("Standard.Stairs")]
	public class bStairs : CyteRel.bCAD4.bCAD {
		public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools) {
			// Language and UI culture are set first so the resource strings used below come out in
			// that language.
			CyteRel.bCAD4.bCAD.LanguageID = langID;
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(langID);
			yield return new ToolUIEnrty(bcadVers.Standard, CyteRel.Plugins.Standard.Properties.Strings.DesignCategoty, CyteRel.Plugins.Standard.Properties.Strings.HDR_Surfaces, CyteRel.Plugins.Standard.Properties.Strings.Stairs, CyteRel.Plugins.Standard.Properties.Strings.StairsToolTip, CyteRel.Plugins.Standard.Properties.Resources.Standard_Stairs_x16);
		}
	
		void deleteOldStairs()
		{
			if (_stairsID == -1)
				return;
			deleteObject(_stairsID);
		}

		int _stairsID=-1;

		public override void bcadmain()
		{
			StairsForm sform = new StairsForm();
			int res;
			do
			{
				_stairsID = -1;
				// Reset so the reused form starts without the previous result.
				sform.DialogResult = System.Windows.Forms.DialogResult.None;
				if (ShowModalForm(sform) != System.Windows.Forms.DialogResult.OK)
					return;
				int[] obj = new int[1] { _stairsID = sform._stairParameters.create() };
				double[] start_p = new double[3];
				setFantom(start_p, obj);
				double[] cur_p = new double[3];
				res = getCoord(CyteRel.Plugins.Standard.Stairs.Strings.INSPOINT, cur_p, 0);
				if (res == 0) {
					translate(obj, false, start_p, cur_p);
					Vectmatr.Vcopy(start_p, cur_p);
					fixState(0);
					setFantom(start_p, obj);
					int[] add = new int[1];
					do {
						res = getCoord(CyteRel.Plugins.Standard.Stairs.Strings.INSPOINT, cur_p, 0);
						if (res == 0) {
							// start_p is not advanced here, so each offset is measured from the
							// first insertion point.
							translate(obj, add, true, start_p, cur_p);
							fixState(0);
							setFantom(start_p, obj);
						}
					}
					while (res == 0);
				}
				else {
					clearFantom();
					// No first point was given, so the newly created stairs are removed.
					deleteOldStairs();
				}
				clearFantom();
			}
			while (res != -1);
		}
	}
}
