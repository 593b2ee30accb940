using System;

using drarebex.geom;

using CyteRel;
using CyteRel.Plugins.Furniture;

using CyteRel.bCAD4;
using dim;

namespace CyteRel.Plugins.Furniture.FurCallout
{
	/// <summary>
	/// Summary description for dim_editor_ex.
	/// </summary>
	public class DimEditorEx : Editor
	{
      /// <summary>
      /// Math constant for a half circle (pi)
      /// </summary>
      public const double mth_pi  = 3.14159265358979323846;
      /// <summary>
      /// Math constant for a quarter circle (pi/2)
      /// </summary>
      public const double mth_pi2  = (mth_pi/2.0);
      /// <summary>
      /// Math constant for an eighth circle (pi/4)
      /// </summary>
      public const double mth_pi4 = (mth_pi/4.0);
      /// <summary>
      /// Math constant for a full circle (2*pi)
      /// </summary>
      public const double mth_2pi = (mth_pi*2.0);

      public DimEditorEx(bCADEditor ctxt):base(ctxt)
		{
			_dimParam = new DimensionParam();
			// dir[0] of the screen transform is read once here. It goes stale if the view zooms,
			// unless setScale is called.
			_scale = bCAD.getScreenTform().dir[0];
		}

		/// <summary>
		/// Sets the _scale property of the DimEditorEx object.
		/// _scale defaults to scene's dir[0] value when the DimEditorEx object
		/// is constructed. It can be updated via this method.
		/// </summary>
		/// @param the new scene transform value to use for _scale
		/// @tested
		public virtual void setScale(Tform st)
		{
			_scale = st.dir[0];
		}

		/**
		* Sets the _dimParam property of the DimEditorEx object.
		* This method sets the dimensioning parameters object to be used while editing dimensions for this DimEditorEx object. The
		*   default value is an object constructed through the DimensionParam constructor.
		* @param dim  The dimension parameters object to use for dimension editing.
		* @tested
		*/
		public virtual void setDimParam(DimensionParam dim)
		{
			_dimParam = dim;
		}

      /// <summary>
      /// Gets or sets the preferred direction of a dimension (HORIZ or VERT).
      /// </summary>
		public int Direction
		{
			get
			{
				return _direction;
			}
			set
			{
				_direction = value;
			}
		}

      /// <summary>
      /// Draws the dimension Cursor at the specified screen position.
      /// The regular cursor is drawn first, then a cross at the same integer-valued display coordinates.
      /// </summary>
      /// <param name="x">The x coordinate for the cursor.</param>
      /// <param name="y">The y coordinate for the cursor.</param>
		public override void drawCursor(int x, int y)
		{
			base.drawCursor(x, y);
			drawCross(x, y, true);
		}

      /// <summary>
      /// Determines the arrow type and draws it at the specified screen position.
      /// This method first computes the arrow points, stores them in one array and then
      /// draws the arrow. Types without a drawing (dot, none or unknown) draw nothing.
      /// </summary>
      /// <param name="bg">An array of three doubles containing the beginning point of the dimensioned segment,
      ///        actually its display address.</param>
      /// <param name="en">An array of three doubles containing the end point of the dimensioned segment, actually its
      ///        display address.</param>
      /// <param name="type">0 - closed arrow, 1 - open arrow, 3 - tick; other values draw nothing.</param>
      public virtual void arr2grp(double[] bg,
         double[] en, int type)
      {
         // Dot and none types return before any buffers are allocated. Other unlisted types fall
         // through the switch and draw nothing.
         if(type == 4 || type == 2)
            return;

         double[] b = new double[3];
         double[] e = new double[3];
         double[] arr;
         switch(type)
         {
            case 0:
            case 1:
               // The layout is side point b, tip bg, side point e. Both head lines run from the
               // tip, so bg must stay at offset 3.
               arr = new double[9];
               _arrow(bg, en, b, e);
               Vectmatr.vectCopy(arr, b, 0);
               Vectmatr.vectCopy(arr, bg, 3);
               Vectmatr.vectCopy(arr, e, 6);
               drawLine((int)arr[0], (int)arr[1], (int)arr[3], (int)arr[4]);
               drawLine((int)arr[3], (int)arr[4], (int)arr[6], (int)arr[7]);
               // Only the closed type joins the two outer points. This third side turns the
               // two-line open head into a triangle.
               if(type == 0)
                  drawLine((int)arr[0], (int)arr[1], (int)arr[6], (int)arr[7]);
               break;
            case 3:
               arr = new double[6];
               _tick(bg, en, b, e);
               Vectmatr.vectCopy(arr, b, 0);
               Vectmatr.vectCopy(arr, e, 3);
               drawLine((int)arr[0], (int)arr[1], (int)arr[3], (int)arr[4]);
               break;
         }
      }

      protected internal double csa;
      protected internal double sna;
      protected internal double txta;

      /// <summary>
      /// Computes the two points of an arrowhead.
      /// </summary>
      /// <param name="beg">Array of 3 doubles containing screen coordinates of arrow start.</param>
      /// <param name="end">Array of 3 doubles containing screen coordinates of arrow end.</param>
      /// <param name="sec">Array of 3 doubles to store the first arrowhead point.</param>
      /// <param name="fst">Array of 3 doubles to store the second arrowhead point.</param>
      /// <remarks>
      /// The two points are computed with a simple rotation matrix and scaling the length by dimArr.
      /// </remarks>
      /// @tested

      public virtual void _arrow(double[] beg, double[] end, double[] sec, double[] fst)
      {
         /* first compute rule-like condition */
         double dx,dy;
         // cs and sn are the cosine and sine of the 10 degree half-angle between each arrowhead
         // side and the dimension line.
         double cs = 0.984808;
         double sn = 0.173648;

         // Both outputs start as copies of beg so that index 2 keeps beg's depth; only x and y are
         // overwritten below.
         Vectmatr.vectCopy(fst, beg);
         Vectmatr.vectCopy(sec, beg);

         double ln = Vectmatr.vectDist3(beg, end);
         dx = (end[0] - beg[0]);
         dy = (end[1] - beg[1]);
         // Near-zero direction components are snapped to exactly zero so a nearly horizontal or
         // vertical line gives a symmetric head. If beg equals end, ln is zero and both components
         // are zeroed, so the head collapses onto beg.
         if(Math.Abs(dx) < 0.001*ln) dx = 0.0; else dx /= ln;
         if(Math.Abs(dy) < 0.001*ln) dy = 0.0; else dy /= ln;
         // Dividing by cs stretches each side so its projection on the dimension line equals
         // dimArr times _scale. With dimArr 3 and _scale 2, each side is 6/0.984808, about 6.09
         // units long.
         ln = (_dimParam.dimArr)*(_scale)/(cs);

         // Rotates the unit direction by +10 degrees. The line below rotates it by -10 degrees, so
         // the two points straddle the line symmetrically.
         fst[0] = (beg[0]) + ln*(dx * cs - dy * sn);
         fst[1] = (beg[1]) + ln*(dy * cs + dx * sn);

         sec[0] = (beg[0]) + ln*(dx * cs + dy * sn);
         sec[1] = (beg[1]) + ln*(dy * cs - dx * sn);
      }
		/**
		* Computes the two end points of a tick mark drawn across the dimension endpoint
		*   at 45 degrees, with half length dimArr scaled to the screen.
		* @param beg Array of 3 doubles containing screen coordinates of arrow start.
		* @param end Array of 3 doubles containing screen coordinates of arrow end.
		* @param sec Array of 3 doubles to store the first tick point.
		* @param fst Array of 3 doubles to store the second tick point.
		* @tested
		*/
		public virtual void _tick(double[] beg, double[] end, double[] sec, double[] fst)
		{
			double cs = cosPi4;
			double s = cosPi4;

			fst[2] = sec[2] = beg[2];

			double ln = Vectmatr.vectDist3(beg, end);
			// There is no guard for a zero-length segment here. If beg equals end, dx and dy
			// become NaN and so do the tick points.
			double dx = (end[0]-beg[0])/ln;
			double dy = (end[1]-beg[1])/ln;
			// Unlike _arrow, the length is not divided by a cosine. Each tick half is exactly
			// dimArr times _scale, so the whole tick is twice that.
			ln = _dimParam.dimArr * _scale;

			fst[0] = (beg[0])+ ln*(dx*cs - dy*s);
			fst[1] = (beg[1])+ ln*(dy*cs + dx*s);

			// The second point mirrors the first through beg, so the tick is centred on the
			// dimension endpoint.
			sec[0] = (beg[0])- ln*(dx*cs - dy*s);
			sec[1] = (beg[1])- ln*(dy*cs + dx*s);
		}


      private double mth_angle_1(double[] orig,
                                 double[] top1, double[] top2)
      {
         double d1,d2,d3,d4,d5,d6,dd, cs;

         d1 = top1[0]-orig[0];
         d1 = d1 * d1;
         d2 = top1[1]-orig[1];
         d2 = d2 * d2;
         d3 = top1[2]-orig[2];
         d3 = d3 * d3;

         d4 = top2[0]-orig[0];
         d4 = d4 * d4;
         d5 = top2[1]-orig[1];
         d5 = d5 * d5;
         d6 = top2[2]-orig[2];
         d6 = d6 * d6;

         // dd is the product of the two vector lengths. When either vector is degenerate, dd falls
         // below 1e-09 and the angle is taken as 0.
         dd = Math.Sqrt((d6+d5+d4)*(d3+d2+d1));
         cs = ((top1[0]-orig[0]) * (top2[0]-orig[0]) +
               (top1[1]-orig[1]) * (top2[1]-orig[1]) +
               (top1[2]-orig[2]) * (top2[2]-orig[2]));

         if(dd <= 1e-09)
            return 0.0;

         cs /= dd;
         // Rounding can push the cosine just outside [-1, 1], where Math.Acos returns NaN.
         // Clamping gives 0 or pi instead.
         if(cs >= 1.0) return 0.0;
         if(cs <= -1.0) return mth_pi;

         return Math.Acos(cs);
      }


		
      /// <summary>
      /// Computes the angle between the X axis and a 2D vector defined
      /// through two points. The first point is the beginning of the vector and the second one
      /// is its end.
      /// </summary>
		/// @param top – begin point
		/// @param top1 – vector ending
		/// @return Angular parameter
      /// @tested
        
      public virtual double mth_angle_0(double[] top, double[] top1)
		{
			double[] t = new double[3];
			// The reference point lies 100 units along +X from top. Any positive offset would give
			// the same angle.
			t[0] = top[0] + 100;
			t[1] = top[1];
			t[2] = top[2];
			// mth_angle_1 only yields values in [0, pi]. Points below top are mapped to 2pi minus
			// that angle, so the result covers [0, 2pi). A point straight below, for example,
			// gives 3pi/2.
			if(top1[1] >= top[1])
				return mth_angle_1(top, t, top1);
			else
				return mth_2pi - mth_angle_1(top, t, top1);
		}

		
		protected internal double frame_w;
      protected internal double frame_h;

      /// <summary>
      /// Set of parameters for a dimension under construction.
      /// </summary>
      protected internal dim.DimensionParam _dimParam;
      /// <summary>
      /// The scale to multiply screen coordinates by to record them in document space coordinates.
      /// It is initialized in the constructor from the screen Tform and can be changed with setScale.
      /// </summary>
      protected internal double _scale;

     

      /// <summary>
      /// This is the open arrow type. It is drawn with two lines.
      /// </summary>
      public int dim_larr = 1;
      /// <summary>
      /// This is the dot endpoint type. arr2grp draws nothing for it.
      /// </summary>
      public int dim_dot = 2;
      /// <summary>
      /// This arrow type draws a tick mark at the dimension endpoint, across it.
      /// </summary>
      public int dim_tick = 3;
      /// <summary>
      /// This arrow type is the absence of one.
      /// </summary>
      public int dim_none = 4;


      /// <summary>
      /// This is the dimension parameters symbol for the border frame around and experssion.
      /// </summary>
      public int dim_bfrm = 1;
      /// <summary>
      /// This is the dimension parameters symbol for the rounded frame around and expression.
      /// </summary>
      public int dim_rfrm = 2;
      /// <summary>
      /// This is the dimension parameters symbol for the circle frame around and expression.
      /// </summary>
      public int dim_cfrm = 3;

      public int dim_farr;
      public int dim_nfrm;

      public int LEFT  = 1;
      public int RIGHT = 2;
      public int TOP   = 3;
      public int DOWN  = 4;

      public int HORIZ = 1;
      public int VERT  = 2;

      protected internal int _direction = 1;
      protected internal int _obj = -1;

      /// <summary>
      /// The cosine of 45 degrees.
      /// </summary>
      protected internal double cosPi4 = Math.Cos(mth_pi4);

      /// <summary>
      /// Computes the two segments of an arrow placed on a circle.
      /// </summary>
      public virtual void endarr(
         bool    in_Renamed,    /* axis direction */
         double[] t0,     /* append(leader end) */
         double[] b1,      /* begin of first arrow segment */
         double[] e1,      /* end of first arrow segment */
         double[] b2,      /* begin of second arrow segment */
         double[] e2,      /* end of second arrow segment */
         double  a1,      /* angle of first arrow */
         double  a2,      /* angle of second arrow */
         double  r)       /* distance from center to arrow's top */
      {

         // The sign of size flips the arrow segments to the other side of the circle. The
         // in_Renamed flag chooses inward or outward.
         double size;
         /* calculate size */
         if(in_Renamed)
            size = _dimParam.dimArr;
         else
            size = -_dimParam.dimArr;
         /* first arrow segment */
         b1[0] = t0[0] + r * Math.Cos(a1);
         // (-sin a, cos a) is the tangent at angle a, so each segment runs along the circle rather
         // than along the radius. The second arrow uses the opposite sign so the two heads point
         // in opposite directions.
         e1[0] = b1[0] - size * Math.Sin(a1);
         b1[1] = t0[1] + r * Math.Sin(a1);
         e1[1] = b1[1] + size * Math.Cos(a1);
         /* seconnd arrow segment */
         b2[0] = t0[0] + r * Math.Cos(a2);
         e2[0] = b2[0] + size * Math.Sin(a2);
         b2[1] = t0[1] + r * Math.Sin(a2);
         e2[1] = b2[1] - size * Math.Cos(a2);
      }


      public virtual void getCoor(
         double[] c,      /* center */
         double angle,
         double r,        /* radius */
         int[] coor)      /* calculated coordinates */
      {
         // The cast truncates toward zero rather than rounding, so negative coordinates shift
         // toward zero by up to one pixel.
         coor[0] = (int)(c[0] + r*Math.Cos(angle));
         coor[1] = (int)(c[1] + r*Math.Sin(angle));
      }

   }
}
