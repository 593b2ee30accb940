/*
 * Shifts the points of one bCAD object by fixed amounts along each axis, but only points inside
 * chosen bands of the object's bounding box: a band at one end, plus an optional band around the
 * middle. Callers first set the box with setObject and the per-axis shifts with moveX, moveY and
 * moveZ. They then must call prepareForTransform, because tformVector reads the zone arrays it
 * builds. clear resets all shifts and discards those arrays, so prepareForTransform is needed
 * again afterwards.
 */
using CyteRel.bCAD4;
using drarebex.sydevia.nonfood;


namespace drarebex.sydevia.cashdesk
{
	public class Transformer : Tform
	{


		internal double[] m_low = new double[3];
		internal double[] m_high = new double[3];


		private int m_typeX;
		private int m_typeY;
		private int m_typeZ;

		private double m_moveValX;
		private double m_moveValY;
		private double m_moveValZ;

		private double m_cZoneX;
		private double m_cZoneY;
		private double m_cZoneZ;

		private double m_mZoneX;
		private double m_mZoneY;
		private double m_mZoneZ;

		private TransformZone[][] m_zones;


		public Transformer() 
		{
			clear();
		}

		public virtual void clear()
		{
			m_typeX = EnumMoveZone.BY_SIGN;
			m_typeY = EnumMoveZone.BY_SIGN;
			m_typeZ = EnumMoveZone.BY_SIGN;
			m_moveValX	= double.NaN;
			m_moveValY	= double.NaN;
			m_moveValZ	= double.NaN;

			m_cZoneX = double.NaN;
			m_cZoneY = double.NaN;
			m_cZoneZ = double.NaN;

			m_mZoneX = double.NaN;
			m_mZoneY = double.NaN;
			m_mZoneZ = double.NaN;

			m_zones = new TransformZone[3][];
		}

		public virtual void setObject(int id)
		{
            // The bounds are widened by 0.1 on each side so that points lying exactly on the box
            // faces still fall strictly inside the end bands, whose tests use strict comparisons.
            bCAD.getObjectBound(id, m_low, m_high, false);
            for (int c = 0; c < m_low.Length; c++)
            {
                m_low[c] -= 0.1;
                m_high[c] += 0.1;
            }
		}

		public virtual void moveX(double val, double moveZone, double centerZone, int type)
		{
			m_moveValX = val;
			m_cZoneX = centerZone;
			m_mZoneX = moveZone;
			m_typeX = type;
		}

		public virtual void moveX(double val, double moveZone, double centerZone)
		{
			moveX(val, moveZone, centerZone, EnumMoveZone.BY_SIGN);
		}

		public virtual void moveY(double val, double moveZone, double centerZone, int type)
		{
			m_moveValY = val;
			m_cZoneY = centerZone;
			m_mZoneY = moveZone;
			m_typeY = type;
		}

		public virtual void moveY(double val, double moveZone, double centerZone)
		{
			moveY(val, moveZone, centerZone, EnumMoveZone.BY_SIGN);
		}

		public virtual void moveZ(double val, double moveZone, double centerZone, int type)
		{
			m_moveValZ = val;
			m_cZoneZ = centerZone;
			m_mZoneZ = moveZone;
			m_typeZ = type;
		}

		public virtual void moveZ(double val, double moveZone, double centerZone)
		{
			moveZ(val, moveZone, centerZone, EnumMoveZone.BY_SIGN);
		}

		public virtual void moveZ(double val, double moveZone)
		{
			moveZ(val, moveZone, double.NaN);
		}

		/// <summary>
		/// Builds the bands for one axis, and a NaN shift yields none. Example: l = -0.1 and h =
		/// 1000.1 (a 0..1000 box after widening), val = 50, mZone = 100, type BY_SIGN. The band is
		/// 899.9..1000.1, so x = 950 moves to 1000 and x = 500 is unchanged. A negative val picks
		/// -0.1..100.1 instead.
		/// </summary>
		private TransformZone[] getZones(double l, double h, double val, double mZone, double cZone, int type)
		{
			TransformZone[] arrRes = new TransformZone[0];

			if (double.IsNaN(val))
				return arrRes;

			arrRes = new TransformZone[(double.IsNaN(cZone) ? 1 : 2)];
			switch (type)
			{
				case EnumMoveZone.BY_SIGN:
					arrRes[0] = new TransformZone(val > 0 ? h-mZone-0.2 : l, val > 0 ? h : l+mZone+0.2, val);
					break;
				case EnumMoveZone.HIGH_SIDE:
					arrRes[0] = new TransformZone(h-mZone-0.2, h, val);
					break;
				case EnumMoveZone.LOW_SIDE:
					arrRes[0] = new TransformZone(l, l+mZone+0.2, val);
					break;
				default:
					throw new System.ComponentModel.InvalidEnumArgumentException("type", type, typeof(EnumMoveZone));
			}
            // A middle band is added only when cZone is not NaN. With the box above and cZone =
            // 200 it spans 399.9..600.1 around 500 and shifts by half of val.
            if (arrRes.Length > 1)
            {
                double v = (l + h) / 2, d = cZone / 2;
                arrRes[1] = new TransformZone(v-d-0.1, v+d+0.1, val/2);
            }
			return arrRes;
		}

		public virtual void prepareForTransform()
		{
			m_zones[0] = getZones(m_low[0], m_high[0], m_moveValX, m_mZoneX, m_cZoneX, m_typeX);
			m_zones[1] = getZones(m_low[1], m_high[1], m_moveValY, m_mZoneY, m_cZoneY, m_typeY);
			m_zones[2] = getZones(m_low[2], m_high[2], m_moveValZ, m_mZoneZ, m_cZoneZ, m_typeZ);
		}

		private void move(double[] res, double[] V, int cIdx)
		{
			res[cIdx] = V[cIdx];
			// Bands are tried in order and only the first match applies, so a point in both bands
			// gets only the end-band shift.
			for (int i = 0; i < m_zones[cIdx].Length; i++)
			{
				if (V[cIdx] > m_zones[cIdx][i].beg && V[cIdx] < m_zones[cIdx][i].end)
				{
					res[cIdx] += m_zones[cIdx][i].val;
					return;
				}
			}
		}

		/// <summary>
		/// Each coordinate is read before it is written, and only that coordinate is touched, so
		/// res and V may be the same array.
		/// </summary>
		public override void tformVector(double[] res, double[] V)
		{
			move(res, V, 0);
			move(res, V, 1);
			move(res, V, 2);
		}


		private class TransformZone
		{
			internal double beg;
			internal double end;
			internal double val;

			public TransformZone(double b, double e, double v)
			{
				beg = b;
				end = e;
				val = v;
			}
		}
	}
}
