/*
 * Stores a segment index, a parameter t and a point; a negative segment marks the record as empty,
 * and IsValid reports exactly that.
 */
using System;
using CyteRel.bCAD4;
using drarebex.geom;
using drarebex.geom.g3D;
using System.Windows.Forms;

using CyteRel.Works.Core;
using drarebex.util.editor;
using Char = System.Char;
using Console = System.Console;
using Exception = System.Exception;
using Math = System.Math;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.Surfaces
{
	public class Xpoint
	{
		public int seg;
		public double t;
		public CVector point;

		public Xpoint()
		{
			seg = -1;
		}
		/// <summary>
		/// A null point gives an invalid record with t and point left unset, so callers only need
		/// to check IsValid.
		/// </summary>
		public Xpoint(int l, CVector f, double par)
		{
			if (f == null)
			{
				seg = -1;
				return;
			}
			t = par;
			seg = l;
			point = new CVector(f);
		}
		public Xpoint(Xpoint cp)
		{
			seg = cp.seg;
			t = cp.t;
			if (cp.point != null)
				point = new CVector(cp.point);
		}
		public virtual bool IsValid()
		{
			return seg >= 0;
		}
	}
}
