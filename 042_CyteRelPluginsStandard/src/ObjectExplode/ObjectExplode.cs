/*
 * Pushes a set of drawing objects apart from their common centre, like an exploded view. The
 * dialog in getSets picks the set (all, visible or selected), the spread factor tnt and whether to
 * keep the originals. OnEditorStarted then takes the centre of the set's bounds and moves or
 * copies each object by the vector that getOffset returns. Objects carrying axis data move only
 * along the third axis of their coordinate system; the others move along the line from the common
 * centre to their own centre. Every path ends in StopTool, which also clears the temporary buffer.
 */
using System;
using System.ComponentModel.Composition;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

using bCADLib.Geometry;

using CyteRel.bCAD4;
using CyteRel.Plugins.Standard.Properties;

using drarebex.sys;
using System.Windows.Forms;
using drarebex;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;

namespace CyteRel.Plugins.Standard.ObjectExplode
{
    [Plugin("Standard.ObjectExplode")]
    public class ObjectExplode : bCADEditor
    {
		public static readonly Guid __board_AxisDataGUID = StdGuids.BoardBasepointsGuid;
        public static readonly Guid __bind_AxisDataGUID = StdGuids.ScrewBasepointsGuid;
		public static readonly Guid __angle_AxisDataGUID = StdGuids.FasteningAngleAxisGuid;

		public double tnt = 1.0;
		public int type;
		public bool saveOriginal = true;
		public string layerName = Strings.ParsedLayerName;

        public override IEnumerable<ToolUIEnrty> GetUIInfo(int langID, int usedTools)
        {
            bCAD.LanguageID = langID;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(langID);

            yield return new ToolUIEnrty(bcadVers.Standard, Strings.StudioString,
                Strings.ToolsString, Strings.IDS_CAP_EXPLODE, Strings.IDS_EXPLODE_tooltip, Resources.ObjectExplodex16);
        }
        
        protected override void OnEditorStarted()
        {
            if (!getSets())
            {
                (this as bCAD).StopTool();
                return;
            }

            int[] sel = null;

            // A type other than 0, 1 or 2 leaves sel null, and the tool stops below.
            switch (type)
            {
                case 0:
                    sel = bCAD.getAllObjects();
                    break;
                case 1:
                    sel = bCAD.getVisibleObjects();
                    break;
                case 2:
                    sel = bCAD.getSelectedObjects();
                    break;
            }

            if (sel == null)
            {
                (this as bCAD).StopTool();
                return;
            }

            // One centre serves the whole set, so every object moves relative to the same point.
            CVector center = getCenter(sel);
            int[] tres = new int[1];
            List<int> sres = new List<int>();
            // This one-element array is reused for every object, so getOffset and translate see
            // one id at a time.
            int[] tobj = new int[1]{ -1 };
            double[][] offset;

            for (int i = 0; i < sel.Length; ++i)
            {
                tobj[0] = sel[i];
                offset = getOffset(tobj, center);
                if (saveOriginal)
                {
                    // Copies whose translate call returns 0 are collected in sres; a failed copy
                    // is skipped.
                    if (bCAD.translate(tobj, tres, saveOriginal, offset[0], offset[1]) == 0)
                    {
                        sres.Add( tres[0] );
                    }
                }
                else
                {
                    bCAD.translate(tobj, saveOriginal, offset[0], offset[1]);
                }
            }

            if (saveOriginal)
            {
                // The context saved here is restored by revert after grouping, so the layer made
                // current below only lasts through makeGroup and splitGroup.
                ContextSaver saver = new ContextSaver();

                bCAD.createLayer(layerName);
                bCAD.setLayer(layerName, true, true);
                            
                int gid = bCAD.makeGroup( sres );

                // makeGroup's id is used only when it is positive; otherwise no split is
                // attempted.
                if (gid > 0)
                {
                    bCAD.splitGroup(gid);
                }

                saver.revert();
            }

            bCAD.fixState(0);

            (this as bCAD).StopTool();
        }
    
        public virtual bool getSets()
        {
            ObjectExplodeDialog dlg = new ObjectExplodeDialog();
            
            ShowModalForm(dlg);
            
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                return false;
            }

            // The dialog gives a percentage and tnt holds a factor, so 50 becomes 0.5.
            tnt = dlg.TNT/100.0;
            type = dlg.getUseType();
            saveOriginal = dlg.SaveOriginal;

            return true;
        }

    	/// <summary>
    	/// Returns the midpoint of the two bound corners from getObjectsBound: corners (0,0,0) and
    	/// (10,4,2) give (5,2,1).
    	/// </summary>
    	public virtual CVector getCenter(int[] so)
		{
			CVector[] bnds = { new CVector(), new CVector() };

			bCAD.getObjectsBound(so, bnds[0]._vect, bnds[1]._vect, false);

			CVector center = new CVector(bnds[0]);
			center.Add(bnds[1]);
			center.Mult(0.5);

			return center;
		}
		
    	/// <summary>
    	/// Probes the object's vertex data in a fixed order. Board basepoints and the angle axis
    	/// give a CS_3d, and bind basepoints give a CS_1d. The first match wins, and null means
    	/// none was found.
    	/// </summary>
    	public virtual CoordSystem getCS(int obj)
		{
			double[] cs_vert;
	
			if ((cs_vert = bCAD.getObjectVertices(obj, __board_AxisDataGUID)) != null)
			{
                return new CS_3d(cs_vert);
			}

			if ((cs_vert = bCAD.getObjectVertices(obj, __angle_AxisDataGUID)) != null)
			{
                return new CS_3d(cs_vert);
			}
			
			if ((cs_vert = bCAD.getObjectVertices(obj, __bind_AxisDataGUID)) != null)
			{
                return new CS_1d(cs_vert);	
			}

			return null;
		}

		/// <summary>
		/// res[0] stays zero and res[1] holds the shift; OnEditorStarted passes the pair to
		/// translate. Without a coordinate system the shift is (own centre − common centre)·tnt:
		/// centre (10,0,0), common centre (0,0,0) and tnt 0.5 give (5,0,0).
		/// </summary>
		public virtual double[][] getOffset(int[] obj, CVector center)
		{
            CoordSystem cs = null;
            CVector vect;
            CVector res_vect;
			double[][] res =
			{
				new double[3],
				new double[3]
			};

            if ((cs = getCS(obj[0])) == null)
			{
				res_vect = getCenter(obj);
				res_vect.Subtract(center);
				res_vect.Mult(tnt);

				res[1] = res_vect._vect;

				return res;
			}

            // With a coordinate system, the shift runs along its third axis, scaled by the dot
            // product of that axis with (base − centre) and by tnt. Axis (0,0,1), base (3,4,10),
            // centre at the origin and tnt 0.5 give (0,0,5).
            vect = new CVector(cs.getOrt(2));
			res_vect = CVector.Subtract(cs.getBase(), center);

			vect.Mult(res_vect.MultScalar(vect) * tnt);

			res[1] = vect._vect;
			
			return res;
		}
		
        public override void StopTool()
        {
            bCAD.clearTempBuf();

            base.StopTool();
            
            GC.Collect();
        }
    }
}
