/*
 * Defines coordinate systems read from flat arrays of 3-component points: the first point is the
 * base, and each further point becomes a unit direction from it.
 */
using System;
using drarebex.geom.g3D;
using drarebex.geom;
using CVector = Geometry.CVector;

namespace CyteRel.Plugins.Standard.ObjectExplode
{
	public abstract class CoordSystem
	{
		protected internal CVector[] axis;
		
		public abstract CVector getBase();

		public abstract CVector[] getOrts();

		public abstract CVector getOrt(int what);
				
		protected internal CoordSystem( int sz )
		{
			axis = new CVector[sz];
		}
	}
	
	class CS_3d : CoordSystem
	{
		public const int __x = 0;
		public const int __y = 1;
		public const int __z = 2;
		
		CVector[] orts = new CVector[3];
		
		/// <summary>
		/// data needs 12 values (four points). axis[1..3] are turned into unit directions in place,
		/// and orts shares those same vectors.
		/// </summary>
		public CS_3d(double[] data): base(4)
		{
			for(int i = 0; i < 4; ++i) {
				axis[i] = new CVector(data, i * 3);
				if (i != 0) {
					axis[i].Subtract(axis[0]);
					axis[i].Normalize();
					orts[i - 1] = axis[i];
				}
			}
		}
		
		public override CVector getBase()
		{
			return axis[0];
		}

		public override CVector[] getOrts()
		{
			return orts;
		}

		public override CVector getOrt(int what)
		{
			// Any index outside 0..2 returns null instead of throwing.
			if (what < 0 || what > 2) return null;
			return orts[what];
		}
	}

	class CS_1d : CoordSystem
	{
		CVector[] orts = new CVector[1];
		
		/// <summary>
		/// data needs 6 values (two points); the single ort is the normalized difference of the
		/// second and first point.
		/// </summary>
		public CS_1d(double[] data): base(2)
		{
			for(int i = 0; i < 2; ++i) {
				axis[i] = new CVector(data, i * 3);
			}
			orts[0] = CVector.Subtract(axis[1], axis[0]);
			orts[0].Normalize();
		}

		public override CVector getBase()
		{
			return axis[0];
		}

		public override CVector[] getOrts()
		{
			return orts;
		}

		public override CVector getOrt(int what)
		{
			// what is ignored; the only ort is always returned.
			return orts[0];
		}
	}
}
