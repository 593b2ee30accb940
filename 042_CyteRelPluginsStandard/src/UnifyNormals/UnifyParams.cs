using System;

namespace CyteRel.Plugins.Standard.UnifyNormals {
	/// <summary>
	/// Working values of the normals tool, in the order the settings dialog hands them back: the
	/// tolerance as a share of the object's size, the angle tolerance in radians and the delta
	/// coefficient as a share.
	/// </summary>
	public class UnifyParams {
		public double EpsilonCoef;
		public double Angle;
		public double DeltaCoef;

		/// <summary> The stored settings, converted the way the dialog converts them. </summary>
		public UnifyParams() {
			EpsilonCoef = UnifySettings.Default.Epsilon / 100.0;
			Angle = Math.PI * UnifySettings.Default.Angle / 180.0;
			DeltaCoef = UnifySettings.Default.Delta / 100.0;
		}

		public UnifyParams(double[] buffer) {
			EpsilonCoef = buffer[0];
			Angle = buffer[1];
			DeltaCoef = buffer[2];
		}

		public double[] ToArray() {
			return new double[] { EpsilonCoef, Angle, DeltaCoef };
		}
	}
}
