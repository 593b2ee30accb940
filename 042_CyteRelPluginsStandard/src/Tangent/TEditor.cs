/*
 * Base editor for the tangent tools: holds candidate and chosen object ids, a saved drawing style
 * and a marker style, and the arc frame transform. onInit captures both styles; subclasses build
 * _tf with initTform and test points with isPointOnArc. onExit deletes unchosen candidates and
 * restores the saved style, and a right click finishes or cancels depending on whether anything
 * was chosen.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CyteRel.bCAD4;

using drarebex.geom.g2D;
using drarebex.util.editor;
using bCADLib.Geometry;using System;

namespace CyteRel.Plugins.Standard.Tangent
{
	
	//-------------------------------------------
	public class TEditor : EditorGetPoint
	{
		/// <summary>
		/// Returned by createLine on failure and checked before a new id is tracked.
		/// </summary>
		internal const int ObjectNotDefined = -1;
		internal const int ObjectStored = -2;

		public WIRE storeObj;
		public WIRE markerObj;
		public Tform _tf;
		public bool canWork;

		// all calculated objs
		internal List<int> tangobj;
		internal List<int> resObjs;


		public TEditor(bCADEditor api) : base(api)
		{
			_tf = new Tform();
			tangobj = new List<int>();
			resObjs = new List<int>();
		}

		public override void onInit()
		{
			base.onInit();
			initStoreObj();
		}

		internal protected virtual void initStoreObj()
		{
			// Each style is read from a throwaway zero-length line, created then deleted, that
			// carries the current drawing settings.
			double[] p1, p = { 0, 0, 0, 0 };
			p1 = p;
			int dummy;
			dummy = bCAD.createLine(p1, p1);
			storeObj = WIRE.attach(ctxt, dummy, WIRE.attach_info);
			bCAD.deleteObject(dummy);
			dummy = bCAD.createLine(p1, p1);
			markerObj = WIRE.attach(ctxt, dummy, WIRE.attach_info);
			bCAD.deleteObject(dummy);
			markerObj.color = 13;
			markerObj.lpatt_scale = 2;
			markerObj.linepatt = "Dashed";
			// setLineWidth returns the previous width, which is capped at 0.5 for the marker;
			// storeObj was captured earlier, so onExit restores the original width.
			double lw = bCAD.setLineWidth(0.5);
			lw = lw > 0.5 ? 0.5 : lw;
			markerObj.line_width = lw;
		}

		internal protected virtual Tform getArcTform(ELARC arc, bool withAngRotate)
		{
			double[] center = new double[3], X_axis = new double[3];
			double[] Y_axis = new double[3], norm = new double[3];
			Tform m_arc = new Tform();
			// Each step is appended to dir and its reverse prepended to inv, so the two stay
			// inverse: shift the center to the origin, align the plane normal, then optionally
			// rotate.
			m_arc.shift(-arc.center[0], -arc.center[1], -arc.center[2]);
			m_arc.tformVector(center, arc.center);
			m_arc.tformVector(X_axis, arc.X_axis);
			m_arc.tformVector(Y_axis, arc.Y_axis);
			Tform.calcNormal(norm, center, X_axis, Y_axis);
			double[] temp = new double[16];
			Tform.matrNmatr(temp, center, norm[0], norm[1], norm[2], true);
			Tform.matrMatrix(m_arc.dir, m_arc.dir, temp);

			Tform.matrNmatr(temp, center, norm[0], norm[1], norm[2], false);
			Tform.matrMatrix(m_arc.inv, temp, m_arc.inv);

			m_arc.tformVector(center, arc.center);
			m_arc.tformVector(X_axis, arc.X_axis);
			if (!withAngRotate)
				return m_arc;
			
			// Rotating by -ang puts the X-axis point on the positive x axis.
			double ang = Util.getAbsoluteAngle(X_axis[0], X_axis[1], 0, 0);
			Tform.matrRotate(temp, center, 0.0, 0.0, 1.0, -ang);
			Tform.matrMatrix(m_arc.dir, m_arc.dir, temp);

			Tform.matrRotate(temp, center, 0.0, 0.0, 1.0, ang);
			Tform.matrMatrix(m_arc.inv, temp, m_arc.inv);
			return m_arc;
		}

		internal protected virtual void initTform(ELARC arc)
		{
			_tf = getArcTform(arc, true);
		}

		internal protected virtual void getPointOnArc(ELARC editobj, double[] val)
		{
			// Scales y by a/b, normalizes, then rescales, putting the point on the ellipse. For
			// a=2, b=1, (1,1) becomes (1,2), then about (0.894, 0.894), which satisfies (x/2)^2 +
			// y^2 = 1.
			val[1] *= editobj.X_axis[0] / editobj.Y_axis[1];
			double dist = Math.Sqrt(val[0] * val[0] + val[1] * val[1]);
			val[0] = val[0] / dist * editobj.X_axis[0];
			val[1] = val[1] / dist * editobj.Y_axis[1];
		}

		internal protected virtual bool isPointOnArc(ELARC editobj, double[] arcPoint)
		{
			// true if on arc
			if ((editobj.ela_type & ELARC.ela_complete) > 0)
				return true;

			//Get angles
			double fistAng = editobj.b_angle;
			double secAng = editobj.e_angle;

			PVector res = new PVector();
			// Chord between the arc's begin and end points, and a segment from the center to the
			// tested point.
			PLine tl = new PLine(editobj.X_axis[0] * Math.Cos(fistAng),
				editobj.Y_axis[1] * Math.Sin(fistAng), editobj.X_axis[0] *
				Math.Cos(secAng), editobj.Y_axis[1] * Math.Sin(secAng));
			PLine tf = new PLine(0, 0, arcPoint[0], arcPoint[1]);
			// to make full round
			while (secAng > Math.PI * 2)
				secAng -= Math.PI * 2;
			// Makes secAng >= fistAng; begin 5.5 and end 0.5 give 6.78, a span of 1.28.
			while (secAng < fistAng)
				secAng += Math.PI * 2;
			// For a span under pi the arc lies beyond the chord, so a hit means on the arc; for a
			// longer span a hit means outside it.
			if (secAng - fistAng < Math.PI)
				return PGeoSnap.Intersection(tl, tf, res);
			return !(PGeoSnap.Intersection(tl, tf, res));
		}

		public override void onExit(EditorResult res)
		{
			// Candidates never chosen are deleted; chosen ones stay.
			foreach (int t in tangobj)
				bCAD.deleteObject(t);
			if (resObjs.Count > 0)
				bCAD.objectUnMarkAll();
			setStatusString(string.Empty);
			if (storeObj != null)
			{
				bCAD.setColor(storeObj.color);
				bCAD.setLineScale(storeObj.lpatt_scale);
				bCAD.setLineWidth(storeObj.line_width);
				bCAD.setLinePattern(storeObj.linepatt);
			}
			bCAD.fixState(0);
			base.onExit(res);
		}

		public override void onRButtonDw(int nFlags, double[] world)
		{
			// Finishes if anything was chosen, otherwise cancels.
			if (resObjs.Count > 0)
				onOk();
			else
				onCancel();
		}
	}
}
