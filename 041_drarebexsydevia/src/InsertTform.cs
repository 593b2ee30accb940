/*
 * Keeps an insertion transform built from a start point, an end point and an angle. Each update
 * rebuilds its own part, either the shift to the end point or the rotation about a line parallel
 * to Y through the start point. It then recombines both parts into tf, which tformVector and
 * _tform use.
 */
namespace drarebex.sydevia {

	using CyteRel.bCAD4;

	public class InsertTform: Tform {

		private double m_ang = 0.0;
	
		private double[] _start = new double[3];
		private double[] _end = new double[3];
		
		private Tform shiftTf = new Tform();
		
		private Tform rotateTf = new Tform();

		private Tform tf = new Tform();

		public InsertTform(): base() {
		}
		
		private void updateGenTf() {
			this.shiftTf.tformTform(tf, rotateTf);
		}
		
		private void updateShiftTf() {
			shiftTf.shift(_end[0], _end[1], _end[2]);
			this.updateGenTf();
		}
		
		internal virtual void updateStartPoint(double[] val) {
            _start[0] = val[0];
			_start[1] = val[1];
			_start[2] = val[2];
			this.updateShiftTf();
		}
						
		internal virtual void updateEndPoint(double[] val) {
            _end[0] = val[0];
			_end[1] = val[1];
			_end[2] = val[2];
			this.updateShiftTf();
		}
						
		/// <summary>
		/// The axis comes from the current _start, so set the start point before the angle;
		/// updateStartPoint alone does not rebuild rotateTf.
		/// </summary>
		internal virtual void updateRotateAng(double val) {
			this.m_ang = val;
			double[] a, b;
			a = new double[3] {_start[0], _start[1], _start[2]};
			b = new double[3] {_start[0], _start[1] + 1, _start[2]};
			rotateTf.rotate(a, b, m_ang);
			this.updateGenTf();
		}	

		internal virtual Tform _tform {
			get {
                return tf;
			}
		}
				
		public override void tformVector(double[] res, double[] V) {
			tf.tformVector(res, V, false);
		}	
	}
}
