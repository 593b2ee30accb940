/*
 * Preview transform that shifts points by the offset from a base point to the latest update point.
 * When update was given a cosine and sine, it first rotates the points about the base in the XY
 * plane.
 */
using drarebex.geom;
using CyteRel.bCAD4;

namespace CyteRel.Plugins.ESKD
{
	/// <summary>
	/// Transform that moves and optionally rotates a preview.
	/// </summary>
	public class FantomMove:Tform
	{
		double[] _bp=new double[3];
		double _dx, _dy, _dz;
		double _sa, _ca=1;
		bool _rot;

		//*******
		public FantomMove(double[] bp)
		{
			Vectmatr.Vcopy(_bp, bp);
		}
		//*******
		public virtual void update(double[] point)
		{
			_dx=point[0]-_bp[0];
			_dy=point[1]-_bp[1];
			_dz=point[2]-_bp[2];
			_rot=false;
		}
		//*******
		public virtual void update(double[] point, double ca, double sa)
		{
			update(point);
			_ca=ca;
			_sa=sa;
			_rot=true;
		}
		//*******
		public override void tformVector(double[] res, double[] V)
		{
			double[] v=new double[3];

			Vectmatr.vectCopy(v, V);
			if(_rot){
				double x=v[0]-_bp[0];
				double y=v[1]-_bp[1];

				// Rotation about the base: with ca=0 and sa=1, the point (bp.x+1, bp.y) goes to
				// (bp.x, bp.y+1).
				v[0]=_bp[0]+_ca*x-_sa*y;
				v[1]=_bp[1]+_sa*x+_ca*y;
			}
			v[0]+=_dx;
			v[1]+=_dy;
			v[2]+=_dz;
			Vectmatr.vectCopy(res, v);
		}
	}
}
