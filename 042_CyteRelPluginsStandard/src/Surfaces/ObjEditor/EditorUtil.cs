/*
 * Helpers: a quadratic solver and element-wise array copies.
 */
using System;

namespace CyteRel.Plugins.Standard.Surfaces.ObjEditor {
	public class EditorUtil {
		/// <summary>
		/// Solves A·t² + 2B·t + C = 0, writes the roots to t1 and t2, and returns how many were
		/// written. For example, A=1, B=-3, C=8 gives D=1, t1=4, t2=2.
		/// </summary>
		public static int equation_quadr(double A, double B, double C, DoubleMy t1, DoubleMy t2) {
			double D = B * B - C * A;
			if (D < 0)
				return 0;
			if (A == 0) {
				if (B == 0)
					return 0;
				t1.ReInit(-C / (2 * B));
				return 1;
			}
			if (D == 0) {
				t1.ReInit(-B / A);
				t2.ReInit(-B / A);
				return 2;
			}
			D = System.Math.Sqrt(D);
			t1.ReInit((-B + D) / A);
			t2.ReInit((-B - D) / A);
			return 2;
		}

		/// <summary>
		/// Copies des.Length elements, so sou must be at least that long.
		/// </summary>
		public static void copyArray(double[] des, double[] sou) {
			int len = des.Length;
			for (int i = 0; i < len; i++)
				des[i] = sou[i];
		}

		public static void copyArray(int[] des, int[] sou) {
			int len = des.Length;
			for (int i = 0; i < len; i++)
				des[i] = sou[i];
		}
	}
}
