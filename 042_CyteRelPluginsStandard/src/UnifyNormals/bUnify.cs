/*
 * Plugin command that unifies mesh normals. GetUIInfo registers the menu entry in the requested
 * language. bcadmain collects parameters and two options from a dialog, has the user pick a mesh,
 * sets the shared geometry tolerance from that mesh's size, and runs the work through a progress
 * dialog.
 */
using System;
using System.Collections.Generic;
using CyteRel.UILibrary;
using CyteRel.bCAD4;
using drarebex.ui;
using Geometry = bCADLib.Geometry.Geometry;
using System.Threading;
using System.Globalization;
using CyteRel.Plugins.Standard.Properties;

namespace CyteRel.Plugins.Standard.UnifyNormals {
	[Plugin("Standard.bUnify")]
	public class bUnify : bCAD {
		private const int err_duplicate      = 13;
        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            LanguageID = langID;
            // The UI culture is set before the first yield so that the Strings lookups in the
            // entry resolve in that language. Because this is an iterator, it runs only when
            // enumerated.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);
            yield return new ToolUIEnrty(bcadVers.Standard, Strings.HDR_Modelling,
                Strings.HDR_Surfaces, Strings.UnifyNormals,
                Strings.UnifyNormalsToolTip, Resources.ModelView_ShowNormals);
        }

		/// <summary>
		/// Only the first picked mesh is processed, and written back only when the progress window
		/// ends with OK. Errors from bCADApply are only traced.
		/// </summary>
		public override void bcadmain() {
			double[] buffer = new UnifyParams().ToArray();
			bool[] bOptions = new bool[2];
			// The dialog receives the arrays themselves, so any values it writes into buffer and
			// bOptions are what UnifyParams and the progress dialog read afterwards.
			UnifySetDlg dlg = new UnifySetDlg(buffer, bOptions);
			System.Windows.Forms.DialogResult res = ShowModalForm(dlg);
			if (res == System.Windows.Forms.DialogResult.Cancel)
				return;

			UnifyParams param = new UnifyParams(buffer);

			int[] meshids = pickObject(UnifyRes.IDS_SELECT_MESH, true, pickMesh, new double[3]);

			if (meshids == null || meshids.Length == 0)
				return;

			int meshid = meshids[0];
			SetEpsilon(param.EpsilonCoef, meshid);

			MESH3 m3 = MESH3.attach(this, meshid, MESH3.attach_verts | MESH3.attach_faces | MESH3.attach_edges);
			Mesh mesh = new Mesh(m3, this);
			UnifyProgressDlg dlgProg = new UnifyProgressDlg(mesh, bOptions[0], bOptions[1]);
			try
			{
				if (ShowModalForm(dlgProg) == System.Windows.Forms.DialogResult.OK)
					mesh.bCADApply();
			}
			catch (Exception exc)
			{
				drarebex.sys.baseDir.traceErrorMessage("FurReport_MainForm::", exc);
			}
			finally
			{
				dlgProg.Close();
			}
		}

		/// <summary>
		/// Sets the static tolerance used by the geometry code, including Vector2D.IsNearlyEqual,
		/// to the coefficient times the bounding-box diagonal. For example, min (0,0,0) and max
		/// (3,4,12) give a diagonal of 13, and a coefficient of 0.001 gives 0.013. The diagonal
		/// length is the same whichever array holds the minimum.
		/// </summary>
		private void SetEpsilon(double epsilonCoef, int objId)
		{
            double[] min = new double[3], max = new double[3];
            getObjectBound(objId, max, min);
		
			double[] center1 = new double[3];
			center1[0] = (min[0] + max[0])/2;
			center1[1] = (min[1] + max[1])/2;
            center1[2] = (min[2] + max[2]) / 2; 
			double distance = Math.Sqrt((min[0] - max[0]) * (min[0] - max[0]) + 
                (min[1] - max[1]) * (min[1] - max[1]) +
                (min[2] - max[2]) * (min[2] - max[2]));
			bCADLib.Geometry.Geometry._epsilon = epsilonCoef * distance;
		}
	}
}
