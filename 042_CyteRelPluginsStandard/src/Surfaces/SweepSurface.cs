/*
 * Builds a surface net by sweeping lines from each contour point to the end of a generator curve.
 * PrepareNet picks the nearest pair of contour and generator ends and resamples the contour, the
 * generator and the generator's straight chord. CreateSurface then makes each net line run from a
 * contour point to the generator's end and pushes it outward by the generator's offset from its
 * chord, so PrepareNet must run first.
 */
using System;
using CyteRel.Plugins.Standard.Surfaces.Geometry;
using CyteRel.Plugins.Standard.Geometry.Spatial;

using CyteRel.Plugins.Standard.Geometry.Spatial.Surfaces;
using CVector = Geometry.CVector;
using drarebex.geom.g3D;


namespace CyteRel.Plugins.Standard.Surfaces
{
	public class SweepSurface: KinematicSurface
	{
		PolyLine _contour;
		PolyLine _axis;
		CVector _axisNormal;

		#region SweepSurface
		public SweepSurface(IGenerationInfo info, int[] cntr, int[] arc): base(info)
		{
			CreateFromObjects(arc, cntr, 0, 0);
			_contour = new PolyLine();
			_axis = new PolyLine();
			// sld_dim net lines of obj_dim points each; CreateSurface fills one line per contour
			// point.
			net = new PolyLine[sld_dim];
			for (int cur = 0; cur < sld_dim; cur++) net[cur] = new PolyLine(obj_dim);
		}
		#endregion

		#region PrepareNet
		public override void PrepareNet()
		{
			base.PrepareNet();
			// The four end pairings: index k sets contour end i_ends[k] against generator end
			// j_ends[k].
			int[] i_ends = new int[] { 0, 0, s_lines[0]._last, s_lines[0]._last };
			int[] j_ends = new int[] { 0, o_lines[0]._last, 0, o_lines[0]._last };
			double[] size = new double[4];
			size[0] = CVector.VSubtract(s_lines[0].GetValue(0), o_lines[0].GetValue(0)).Mod();
			size[1] = CVector.VSubtract(s_lines[0].GetValue(0), o_lines[0].GetValue(o_lines[0]._last)).Mod();
			size[2] = CVector.VSubtract(s_lines[0].GetValue(s_lines[0]._last), o_lines[0].GetValue(0)).Mod();
			size[3] = CVector.VSubtract(s_lines[0].GetValue(s_lines[0]._last), o_lines[0].GetValue(o_lines[0]._last)).Mod();
			double rmax = size[0];
			int imin = 0;
			// The strict > keeps the earlier pairing on ties. For example, if the contour's last
			// point is nearest the generator's first, imin = 2, so the contour is taken from its
			// last point and the generator from its first.
			for (int icur = 1; icur < 4; icur++)
				if (rmax > size[icur])
				{
					rmax = size[icur];
					imin = icur;
				}
			// The contour in sld_dim points, one a net line, and the generator in obj_dim points,
			// one for each point of the axis, which runs along it from its start.
			_contour.Create(SplineMath.MakeSpline(s_lines[0].GetVertices(), sld_dim, false), s_lines[0].GetValue(i_ends[imin]));
			o_lines[0].Create(SplineMath.MakeSpline(o_lines[0].GetVertices(), obj_dim, false), o_lines[0].GetValue(j_ends[imin]));
			// The axis is the straight chord between the generator's ends, resampled to obj_dim
			// points so it lines up index by index with the generator.
			_axis.Create(o_lines[0].GetCoord(0));
			_axis.AddPointsToEnd(o_lines[0].GetCoord(o_lines[0]._last));
			_axis.Create(SplineMath.MakeSpline(_axis.GetVertices(), obj_dim, false), o_lines[0].GetCoord(0));
			_axisNormal = CVector.VSubtract(_axis.GetValue(0), _axis.GetValue(_axis._last));
			_axisNormal.Normalize();
		}
		#endregion

		#region CreateSurface
		public override void CreateSurface()
		{
			base.CreateSurface();
			PolyLine cntr = new PolyLine();
			// The contour centre is its vertex average, as a Shape takes it.
			CVector ccntr = new Shape(_contour.GetVertices()).Center();
			double[] dlen = new double[obj_dim];
			// dlen[i] is how far generator point i lies off the chord point with the same index;
			// it sets the bulge of every net line at that index.
			for (int i = 0; i < obj_dim; i++) dlen[i] = CVector.VSubtract(o_lines[0].GetValue(i), _axis.GetValue(i)).Mod();
			for (int icur = 0; icur < sld_dim; icur++)
			{
				// _axisNormal is set afresh for each slice: the direction from its contour point to the
				// generator's end.
				_axisNormal.SetZero();
				_axisNormal.Add(o_lines[0].GetValue(o_lines[0]._last));
				_axisNormal.Subtract(_contour.CopyValue(icur));
				_axisNormal.Normalize();
				cntr.Create(_contour.GetCoord(icur));
				cntr.AddPointsToEnd(o_lines[0].GetCoord(o_lines[0]._last));
				net[icur].Create(SplineMath.MakeSpline(cntr.GetVertices(), obj_dim, false));
				CVector tdr = new CVector();
				tdr.SetZero();
				tdr.Add(_contour.GetValue(icur));
				tdr.Subtract(ccntr);
				tdr.Normalize();
				// dn is tdr minus its component along _axisNormal, scaled by dlen without
				// renormalizing. Its length is therefore dlen times the sine of the angle between
				// them, so with tdr perpendicular to _axisNormal, point figcur moves by exactly
				// dlen[figcur].
				for (int figcur = 0; figcur < obj_dim; figcur++)
				{
					CVector tdz = new CVector();
					tdz.SetZero();
					tdz.Add(_axisNormal);
					tdz.Mult(_axisNormal.MultScalar(tdr));
					CVector dn = new CVector();
					dn.SetZero();
					dn.Add(tdr);
					dn.Subtract(tdz);
					dn.Mult(dlen[figcur]);
					net[icur].GetPoints()[figcur].Add(dn);
				}
			}
		}
		#endregion
	}
}
