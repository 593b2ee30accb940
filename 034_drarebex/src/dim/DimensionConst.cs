/*
 * Static dimension helpers. Most properties pass straight through to bCAD settings. The methods
 * compute a direction angle, format numbers for display and measure the combined width of a
 * dimension text and its tolerances. Reading DimensionPrec also caches the value in
 * PrecissionDimension.
 */
using System;
using CyteRel.bCAD4;
using drarebex;
using drarebex.util;

namespace dim {
	public class DimensionConst {
		public static readonly string bCADDIMKEY = "Software\\CyteRel Group\\bCAD4\\dimension";
		public static double ITAL = Math.PI / 18.0;
		public static double ITAL_DEG = 15;
		public static double FONTWIDTHFACTOR = 0.61805;

		private DimensionConst() {
		}

		/// <summary>
		/// Angle of the vector from (x2,y2) to (x1,y1), in [0, 2π). Acos gives 0..π, and a negative
		/// y reflects it: vector (0,-1) gives π/2, then 3π/2. Coincident points divide 0 by 0 and
		/// yield NaN.
		/// </summary>
		public static double getAbsoluteAngle(double x1, double y1, double x2, double y2) {
			double[] nVect;
			double cos, angle;
			double dl = Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
			nVect = new[] { x1 - x2, y1 - y2 };
			cos = nVect[0] / dl;
			angle = Math.Acos(cos);
			if (nVect[1] < 0) {
				angle = 2 * Math.PI - angle;
			}
			return angle;
		}

		public static int DialogPrec {
			get {
				return bCAD.getDialogPrec();
			}

			set {
				bCAD.setDialogPrec(value);
			}
		}


		public static int DimensionPrec {
			get {
				// Each read stores the bCAD value in PrecissionDimension, which stays -1 until the
				// first read.
				PrecissionDimension = bCAD.getDimensionPrec();
				return PrecissionDimension;
			}

			set {
				bCAD.setDimensionPrec(value);
			}
		}


		public static int TextColor {
			get {
				return bCAD.getTextColor();
			}

			set {
				bCAD.setTextColor(value);
			}
		}


		public static int LineColor {
			get {
				return bCAD.getLineColor();
			}

			set {
				bCAD.setLineColor(value);
			}
		}


		public static double LineWidth {
			get {
				return bCAD.getLineWidth();
			}

			set {
				bCAD.setLineWidth(value);
			}
		}


		public static double TextLineWidth {
			get {
				return bCAD.getTextLineWidth();
			}

			set {
				bCAD.setTextLineWidth(value);
			}
		}


		public static double FontH {
			get {
				return bCAD.getFontH();
			}

			set {
				bCAD.setFontH(value);
			}
		}


		public static bool UseScale {
			get {
				return bCAD.getUseScale();
			}

			set {
				bCAD.setUseScale(value);
			}
		}


		public static double ScaleNumerator {
			get {
				return bCAD.getScaleNumerator();
			}

			set {
				bCAD.setScaleNumerator(value);
			}
		}


		public static double ScaleDenominator {
			get {
				return bCAD.getScaleDenominator();
			}

			set {
				bCAD.setScaleDenominator(value);
			}
		}

		public static char DecimalSeparator = '.';

		public static int PrecissionDimension = -1;

		/// <summary>
		/// Uses the bCAD zero-suppression setting. The plus sign is added only when requested and
		/// the parsed result is above zero, so zero and negatives stay as they are.
		/// </summary>
		public static string round(double value, int precission, bool plusminus) {
			bool suppressZero = bCAD.getSuppressZero();
			string lenStr = Round.round(value, precission, Round.delimeter(), suppressZero);
			if (plusminus && DigitalParser.ParseDouble(lenStr) > 0) {
				lenStr = "+" + lenStr;
			}
			return lenStr;
		}

		/// <summary>
		/// Returns a copy with every '.' replaced by ','; null and empty come back unchanged.
		/// </summary>
		public static string make_rus_GOST(string s) {
			if (string.IsNullOrEmpty(s)) {
				return s;
			}
			string ret = string.Empty;
			int l = s.Length;
			for (int i = 0; i < l; i++) {
				char ch = s[i];
				if (ch == '.') {
					ret += ',';
				} else {
					ret += ch;
				}
			}
			return ret;
		}

		/// <summary>
		/// len needs three slots, and each slot is written only when its text is non-empty. The
		/// main width is scaled by 1.1. Identical tolerances add their full width and set len[2] to
		/// -100; otherwise half the wider tolerance is added. Example: main 10 with tolerances 4
		/// and 6 gives 11+3=14, while two equal 4s give 15.
		/// </summary>
		public static double getDimLenght(DimensionParam dim, double[] len) {
			double length = 0.0;
			if ((dim.mainDim != null) && (dim.mainDim.Length > 0)) {
				length = bCAD.textLength(dim.mainDim, "DEFAULT", dim.dim_w)*1.1;
				len[0] = length;
			}
			double lenUp = 0.0;
			double lenDw = 0.0;
			if ((dim.tolUp != null) && (dim.tolUp.Length > 0)) {
				lenUp = bCAD.textLength(dim.tolUp, "DEFAULT", dim.dim_w);
				len[1] = lenUp;
			}
			if ((dim.tolDw != null) && (dim.tolDw.Length > 0)) {
				lenDw = bCAD.textLength(dim.tolDw, "DEFAULT", dim.dim_w);
				len[2] = lenDw;
			}
			if (lenUp != 0 && lenDw != 0 && string.CompareOrdinal(dim.tolUp, dim.tolDw) == 0) {
				length += lenUp;
				len[2] = -100;
			} else {
				length += Math.Max(lenUp, lenDw) / 2;
			}

			return length;
		}
	}
}
