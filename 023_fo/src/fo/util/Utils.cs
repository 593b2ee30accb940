/*
 * Static helpers for WinForms code. Most of the code renders contour shapes, which are flat arrays
 * of x,y,z triples, into white bitmaps: it scales the object bound to fit, flips y for screen
 * space and draws crossed diagonals when there is nothing to show. The remaining helpers handle
 * copies, language codes and control placement.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using drarebex.util;
using drarebex.xml;
using drarebex.sys;
using CyteRel.bCAD4;

using System;

namespace fo.util {
public class Utils {
	/// <summary>
	/// Formats the language ID as uppercase hex left-padded to four digits, e.g. 1033 gives "409"
	/// and then "0409".
	/// </summary>
	public static string getLangStr() {
		int lid = bCAD.getLanguageID();
		string l = lid.ToString("X");
		for (; l.Length < 4; l = '0' + l) ;
		return l;
	}

	/// <summary>
	/// Both null and empty input return null, not an empty array.
	/// </summary>
	public static int[] getArrayCopy(int[] src) {
		if (src == null || src.Length == 0) return null;
		int[] cp = new int[src.Length];
		for (int i = 0; i < cp.Length; i++)
			cp[i] = src[i];
		return cp;
	}

	public static double[] getArrayCopy(double[] src) {
		if (src == null || src.Length == 0) return null;
		double[] cp = new double[src.Length];
		for (int i = 0; i < cp.Length; i++)
			cp[i] = src[i];
		return cp;
	}

	private static Bitmap getWhiteCanvas(int w, int h) {
		Bitmap bmp = new Bitmap(w, h);
		Graphics g = Graphics.FromImage(bmp);
		Brush brush = new SolidBrush(Color.White);
		g.FillRectangle(brush, 0, 0, w, h);
		g.Dispose();
		return bmp;
	}

	/// <summary>
	/// Crossed corner-to-corner lines serve as the placeholder image when no contour is available.
	/// </summary>
	private static void drawNoContourImage(Graphics g, Pen pen, int w, int h) {
		g.DrawLine(pen, 0, 0, w, h);
		g.DrawLine(pen, w, 0, 0, h);
	}

	/// <summary>
	/// If the first point's x differs from min x (l[0]) by more than 0.001, the point (min x, first
	/// y, 0) is prepended; the last point gets the same test and an appended point. E.g. a shape
	/// starting at x=5 with min x 0 gains (0, y0, 0) in front.
	/// </summary>
	private static double[] addStartEndSeg(double[] vert, double[] l, double[] h)
		{
		List<double> p = new List<double>();
		double[] res;
		if (Math.Abs(vert[0] - l[0]) > 0.001)
			p.AddRange(new double[] { l[0], vert[1], 0 });
		p.AddRange(vert);
		if (Math.Abs(vert[vert.Length - 3] - l[0]) > 0.001)
			p.AddRange(new double[] { l[0], vert[vert.Length - 2], 0 });
		res = p.ToArray();
		return res;
	}

	public static Bitmap drawFreeFormEdgeContour(ContBase.Contour contour,
		int w, int h)
		{
		Bitmap bmp = getWhiteCanvas(w, h);
		Graphics g = Graphics.FromImage(bmp);

		if (contour == null) {
			Pen pen1 = new Pen(Color.Black, 1);
			pen1.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			drawNoContourImage(g, pen1, w, h);
		} else {
			Font font = Control.DefaultFont;
			int prionFH = font.Height;
			// Reserves a 9 px horizontal margin, plus 8 px and two text lines vertically for the
			// labels drawn at the top.
			w -= 9;
			h -= 8 + 2 * prionFH;
			double[] mcsh = contour.getMainContourShape();
			double[] min = new double[3];
			double[] max = new double[3];
			contour.getObjectBound(min, max);
			double bound_W = max[0] - min[0];
			double bound_H = max[1] - min[1];
			// Holds the bound width before any widening below; it is printed as Smax.
			double Tmin = bound_W;
			// Widens narrow shapes to a 1.5 width-to-height ratio by shifting the points right.
			// E.g. W=30, H=40 gives dx=60-30=30, so bound_W becomes 60.
			if (bound_W / bound_H < 1.5) {
				double dx = bound_H * 1.5 - bound_W;
				ContBase.ContUtil.shift(mcsh, new double[] { dx, 0, 0 });
				bound_W = bound_H * 1.5;
				max[0] += dx;
			}

			// As far contour will be start not from (0, 0, 0) we need
			// add start and end point with z = 0.
			mcsh = addStartEndSeg(mcsh, min, max);
			// One scale factor for both axes keeps proportions. dx2 and dy2 center the bound, with
			// 4 px offsets and room for the label band.
			double K = Math.Min(w / bound_W, h / bound_H);
			double dx2 = w / 2.0 - (min[0] + bound_W / 2) * K + 4;
			double dy2 = h / 2.0 - (min[1] + bound_H / 2) * K - (4 + 2 * prionFH);

			int mcshInd = 0;
			Point[] pts = new Point[mcsh.Length / 3];
			for (int i = 0; i < pts.Length; i++) {
				// Subtracting from h flips y, because screen y grows downward. Adding 0.5 before
				// the int cast rounds non-negative values to the nearest pixel.
				pts[i] = new Point((int)(mcsh[mcshInd] * K + dx2 + 0.5),
					h - (int)(mcsh[mcshInd + 1] * K + dy2 + 0.5));
				mcshInd += 3;
			}
			Brush brush1 = new SolidBrush(Color.FromArgb(189, 205, 175));
			g.FillPolygon(brush1, pts);

			Pen pen = new Pen(Color.Black, 2);
			pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			g.DrawLines(pen, pts);

			StringFormat stftmin = new StringFormat();
			stftmin.Alignment = StringAlignment.Near;
			Brush brush = new SolidBrush(Color.Black);
			g.DrawString("Tmin=" + Round.round(bound_H, 1), font,
				brush, 0, 0, stftmin);
			g.DrawString("Smax=" + Round.round(Tmin, 1), font,
				brush, 0, prionFH, stftmin);
		}

		g.Dispose();
		return bmp;
	}

	public static Bitmap drawProfile(ContBase.Contour contour,
		int w, int h, bool split) {
		Bitmap bmp = getWhiteCanvas(w, h);
		Graphics g = Graphics.FromImage(bmp);
		g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

		Pen pen = new Pen(Color.Black, 1);
		pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
		if (contour == null || contour.MainContour == null ||
			contour.MainContour.Count < 1) {
			drawNoContourImage(g, pen, w, h);
		} else {
			try {
				// Shapes are filled only when ObjType bit 2 is set and the main contour is
				// complete; otherwise only outlines are drawn.
				bool noBack = ((contour.ObjType & 2) == 0 ||
					!contour.MainContour.Complete);

				w -= 5;
				h -= 4;
				double[][] shps = contour.getAllShapes();
				double[] min = new double[3];
				double[] max = new double[3];
				contour.getObjectBound(min, max);
				ContBase.ContUtil.updateBound(min, max, new double[3]);

				// (ObjType & 2) > 1 holds exactly when bit 2 is set, and then z (index 2) is the
				// vertical axis instead of y (index 1).
				int angIO = ((contour.ObjType & 2) > 1) ? 2 : 1;
				double dX = max[0] - min[0];
				double dY = max[angIO] - min[angIO];
				double K = Math.Min(w / dX, h / dY);
				double dx = w / 2.0 - (min[0] + dX / 2) * K + 2;
				double dy = h / 2.0 - (min[angIO] + dY / 2) * K - 2;

				Brush brushW = new SolidBrush(Color.White);
				for (int i = 0; i < shps.Length; i++) {
					int l = shps[i].Length / 3;
					int sind = 0;
					Point[] pts = new Point[l];
					for (int j = 0; j < l; j++) {
						pts[j] = new Point(
							(int)(shps[i][sind] * K + dx + 0.5),
							h - (int)(shps[i][sind + angIO] * K + dy + 0.5));
						sind += 3;
					}
					Brush brush = brushW;
					// Only the first shape gets the green fill, and only when bit 64 is clear.
					// Later shapes are filled white, so they paint over earlier fills.
					if (i == 0 && (contour.ObjType & 64) == 0)
						brush = new SolidBrush(Color.FromArgb(189, 205, 175));

					if (!noBack) {
						g.FillPolygon(brush, pts);
					}
					g.DrawLines(pen, pts);
				}
				// Red 5x5 dots mark the start of each item of the main contour, only when bit 2 is
				// clear and there are at least two items.
				if (split && ((contour.ObjType & 2) == 0)) {
					Brush brush = new SolidBrush(Color.Red);
					double[][] ishps = contour.MainContour.getItemsShape();
					if (ishps.Length > 1) {
						for (int i = 0; i < ishps.Length; i++) {
							g.FillEllipse(brush,
								(int)(ishps[i][0] * K + dx + 0.5) - 2,
								h - (int)(ishps[i][angIO] * K + dy + 0.5) - 2,
								5, 5);
						}
					}
				}
				// Start point
				Brush brush2 = new SolidBrush(Color.Red);
				// Marks model point (0, 0) with the same transform as the shapes.
				g.FillEllipse(brush2, (int)(dx + 0.5) - 2,
					h - 2 - (int)(dy + 0.5), 5, 5);
			} catch (Exception ex) {
				// On failure the error is logged and the crosses are drawn over whatever was
				// already painted, using the reduced w and h.
				baseDir.traceErrorMessage("fo.Util.drawProfile::", ex);
				drawNoContourImage(g, pen, w, h);
			}
		}
		g.Dispose();
		return bmp;
	}

	public static void drawProfile(ContBase.Contour contour, PictureBox pb,
		bool split) {
		pb.Image = drawProfile(contour, pb.Width, pb.Height, split);
	}

	public static void drawProfile(ContBase.Contour contour, PictureBox pb) {
		drawProfile(contour, pb, false);
	}

	/// <summary>
	/// Makes the given color transparent, then also the bitmap's default transparent color. The ref
	/// color is only read.
	/// </summary>
	public static void setTransparentColor(PictureBox pb, ref Color color) {
		Bitmap bmp = (Bitmap)pb.Image;
		if (bmp == null)
			return;
		bmp.MakeTransparent(color);
		bmp.MakeTransparent();
		pb.Image = bmp;
	}

	/// <summary>
	/// Walks up the Parent chain and returns the topmost control; null input returns null.
	/// </summary>
	public static Control getUpperParent(Control ctrl) {
		Control child = null;
		for (Control p = ctrl; p != null; p = p.Parent)
			child = p;
		return child;
	}

	/// <summary>
	/// Places child so that its center sits on parent's center in screen coordinates. This suits
	/// top-level forms, whose Location is in screen space.
	/// </summary>
	public static void setModalFormLocation(Control child, Control parent) {
		Point p = parent.PointToScreen(
			new Point(parent.Width / 2, parent.Height / 2));
		p.X -= child.Width / 2;
		p.Y -= child.Height / 2;
		child.Location = p;
	}

	public static void setPreviewDataForSelMatCtrl(string texturePath) {
		string appDir = bCAD.getAppletDir() + "templates\\bnd\\";
		ui.SelectMatCtrl.setPreviewData(texturePath, appDir + "NoBnd.bmp");
	}

	public static void setEditControlState(TextBox edt, ref Color enabled,
		ref Color disabled, bool en) {
		edt.Enabled = en;
		edt.BackColor = (en ? enabled : disabled);
	}
}
}
