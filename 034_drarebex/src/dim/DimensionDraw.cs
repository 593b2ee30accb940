/*
 * Builds dimension and annotation objects by computing points and calling the static bCAD drawing
 * functions, then gathering the created ids into one group whose id is returned (-1 when a builder
 * gives up). The objects are linear, aligned, angular, radius and diameter dimensions, callouts,
 * level marks, weld leaders, section signs and numbered balloons. Sizes, colours, arrow type and
 * text style come from the DimensionParam held in `dim`. Text goes through text2grp, which reads
 * the angle that calcang or setang left in csa, sna and txta, and writes the text box size to
 * frame_w and frame_h; the linear, aligned, angle, radius and diameter builders call it before
 * their geometry and then use those sizes to leave room for the text. Builders set bCAD's current
 * colour, line width and pattern as they go and restore the previous values only in some places,
 * while newFurCallout keeps a static list of occupied rectangles across calls and instances until
 * cleaRets empties it.
 */
using CyteRel.Geometry;
using CyteRel.bCAD4;
using System.Collections.Generic;
using System;
using drarebex.geom;
using drarebex.util;


namespace dim
{
  /// <summary>
  /// An instance carries drawing state from call to call: calcang leaves the text angle in txta,
  /// csa and sna, text2grp and txt_frame leave the text box size in frame_w and frame_h, and the
  /// size and style fields steer the sign row of createCallOutText, so each build overwrites what
  /// the previous one left.
  /// </summary>
  public class DimensionDraw
  {
    /// <summary>
    /// Where a radius dimension puts its leader (the last argument of new_rad, which 3 names too).
    /// </summary>
    public enum Leader_MASK
    {
      /// <summary>
      /// Has the same value as dim_radius1, so passing it as new_rad's typ selects the outside-text
      /// branch that puts the arrow on the circle on the side facing the shelf.
      /// </summary>
      LeaderXPlus = 3,
    }

    /// <summary>
    /// Values for the dir argument of the callout methods; createCallOut negates the shelf length
    /// only for CALLOUT_LEFT, while createCallOutText places the text left of the insert point for
    /// every dir other than CALLOUT_RIGHT.
    /// </summary>
    public const int CALLOUT_LEFT = 1;
    public const int CALLOUT_RIGHT = 2;

    /// <summary>
    /// Values for the callout style: NOALLTOP and ALLTOP both draw one shelf at the insert height,
    /// and ALLTOP also raises the rows by (rows − 1) text heights so the last row sits at the
    /// insert. ALLUNDERLINE draws a line at every row's height plus a vertical joint, and NOSHELF
    /// draws no shelf and raises rows by (rows − 2) / 2 heights with integer division, e.g. 4 rows
    /// move up one height and 3 rows stay put.
    /// </summary>
    public const int CALLOUT_NOALLTOP = 1;
    public const int CALLOUT_ALLTOP = 2;
    public const int CALLOUT_ALLUNDERLINE = 3;
    public const int CALLOUT_NOSHELF = 4;

    /// <summary>
    /// Settings every builder reads: sizes such as dim_h, dim_w, dimArr and dimEnd, dimPc as the
    /// line colour and dimCh as the text colour, arrow, frame and text style, and the strings that
    /// text2grp draws.
    /// </summary>
    protected internal DimensionParam dim;

    /// <summary>
    /// Multiplier on dimW for the text line width set at the start of createCallOut; the value 1
    /// keeps callout text at the normal dimension width.
    /// </summary>
    public static double COLLAUT_THICKNESS_TIMES = 1;

    /// <summary>
    /// Bounding rectangles of every balloon made by newFurCallout since the last cleaRets; being
    /// static it is shared by all instances, and a new balloon whose area crosses any entry is
    /// flipped to the other side of its base point.
    /// </summary>
    private static List<ClipRect> _rectList = new List<ClipRect>();

    /// <summary>
    /// Empties the balloon rectangle list so later newFurCallout calls ignore balloons placed
    /// before; call it when a new set of balloons starts.
    /// </summary>
    public static void cleaRets()
    {
      _rectList.Clear();
    }

    public DimensionParam DimParam
    {
      get { return this.dim; }
      set { this.dim = value; }
    }

    /// <summary>
    /// MainDim, ToleranceUp and ToleranceDown read and write the strings in dim that text2grp draws
    /// as the main value and the upper and lower tolerance, and that getDimTextLen measures.
    /// </summary>
    public string MainDim
    {
      get { return this.dim.mainDim; }
      set { this.dim.mainDim = value; }
    }

    public string ToleranceUp
    {
      get { return this.dim.tolUp; }
      set { this.dim.tolUp = value; }
    }

    public string ToleranceDown
    {
      get { return this.dim.tolDw; }
      set { this.dim.tolDw = value; }
    }

    /// <summary>
    /// Static switch read by both getOrdinate overloads: true rounds the raw view difference, false
    /// divides it by 1000 first and passes a larger precision argument (3 instead of 1, or three
    /// times DimensionPrec).
    /// </summary>
    public static bool _inMM = false;

    /// <summary>
    /// Arrow types for arrowGroup: dim_farr and dim_larr both give a three-point V through the tip,
    /// dim_farr passing 2 as an extra createPLine argument; dim_dot calls createRegularP at the tip
    /// with dimArr/8 and 16; dim_tick draws a slash 2·dimArr long at 45°; dim_none draws nothing.
    /// Builders lengthen dimension lines by dimArr·cosPi4 when the type is dim_tick so the line
    /// runs through the slash.
    /// </summary>
    public const int dim_farr = 0;
    public const int dim_larr = 1;
    public const int dim_dot = 2;
    public const int dim_tick = 3;
    public const int dim_none = 4;

    /// <summary>
    /// Frame types for txt_frame: none, a four-sided box, a box with half-circle ends, or a circle
    /// around the text.
    /// </summary>
    public const int dim_nfrm = 0;
    public const int dim_bfrm = 1;
    public const int dim_rfrm = 2;
    public const int dim_cfrm = 3;

    /// <summary>
    /// Text styles: dim_ANSI keeps text horizontal and breaks the dimension line around it;
    /// dim_GOST turns text along the dimension and lets the line run on beneath it.
    /// </summary>
    public const int dim_ANSI = 0;
    public const int dim_GOST = 1;

    /// <summary>
    /// typ values for new_rad's outside-text branch: dim_radius1 puts the arrow on the circle on
    /// the text side with the leader starting at the centre, dim_radius2 puts the arrow on the far
    /// side and runs the leader across the circle.
    /// </summary>
    public const int dim_radius1 = 3; 
    public const int dim_radius2 = 4;

    /// <summary>
    /// cos 45°, used for the tick's slant and for the dimArr·cosPi4 extension of dimension lines
    /// past a tick.
    /// </summary>
    public readonly double cosPi4 = Const.cosM_Pi_4;
    /// <summary>
    /// Written only by calcang; csa and sna turn the text placement in text2grp and the frame
    /// corners in txt_frame, and txta is added to text and frame-arc angles for GOST style.
    /// </summary>
    private double csa, sna, txta; //sine, cosine of text angle

    /// <summary>
    /// Text box size: text2grp sets frame_w from the text widths and txt_frame sets frame_h,
    /// widening or squaring the box for round frames; both are zeroed when text2grp creates
    /// nothing. Builders read them after text2grp to size gaps and decide whether arrows fit
    /// inside.
    /// </summary>
    public double frame_w, frame_h;	//text framea width & height

    /// <summary>
    /// Geometry of the sign row in createCallOutText: _lenSize is the length of the top and bottom
    /// lines from the row start, _widthPos the offset where the left and right lines start and
    /// _widthSize their length.
    /// </summary>
    public double _lenSize;
    public double _widthSize;
    public double _widthPos;

    /// <summary>
    /// Line pattern names for the four sign-row lines; an empty string skips that line.
    /// </summary>
    public string topStyle = string.Empty;
    public string bottomStyle = string.Empty;
    public string leftStyle = string.Empty;
    public string rightStyle = string.Empty;

    public const int sec_sign_dw = 1;
    public const int sec_sign_up = 2;

    public DimensionDraw(DimensionParam dim)
    {
      this.dim = dim;
    }

    public virtual DimensionParam _DimensionParam
    {
      get { return dim; }
    }

    /// <summary>
    /// Text width at the dimension text width plus the slant overhang tan(dimIt)·dim_h; null or
    /// empty gives 0, so callers can add it without a check. With dimIt 0 the result is the plain
    /// text length.
    /// </summary>
    public virtual double getStringLen(string str)
    {
      if (str == null || str.Length == 0)
      {
        return 0;
      }
      return bCAD.textLength(str, "DEFAULT", this.dim.dim_w) + System.Math.Tan(this.dim.dimIt) * this.dim.dim_h;
    }

    /// <summary>
    /// Draws a level mark at insertPoint referring to basePoint's height: a horizontal extension
    /// line, an L-shaped shelf, a V arrow on the base level, the value above the shelf and the
    /// caption below it, returned as one group. Colour and widths come from sign, and the previous
    /// colour, line width and text line width are put back before grouping.
    /// </summary>
    public static int drawOrdinateSign(OrdinateSignDim sign, double[] basePoint, double[] insertPoint)
    {
      int oldColor = bCAD.setColor(sign.lineColor);
      bCAD.setLinePattern("Solid");
      double oldWidth = bCAD.setLineWidth(sign.lineWidth);

      // Both points are moved into view coordinates by the transform that setTformByView installs,
      // so sideX and sideY compare positions in the view.
      bCAD.setTformByView();

      double[] bPoint = new double[3];
      double[] iPoint = new double[3];

      Tform tform = bCAD.getTform();
      tform.tformVector(bPoint, basePoint);
      tform.tformVector(iPoint, insertPoint);

      double italic = System.Math.Tan(DimensionConst.ITAL) * sign.fontH;

      double fontW = sign.fontH * DimensionConst.FONTWIDTHFACTOR;

      // sideX and sideY give the quadrant of the insert relative to the base; e.g. an insert left
      // of and below the base gives −1, −1, so the extension, shelf and arrow arms all flip toward
      // it.
      int sideX = iPoint[0] < bPoint[0] ? -1 : 1;
      int sideY = iPoint[1] < bPoint[1] ? -1 : 1;

      // Five slots: extension, shelf, arrow, value and caption; the text slots stay −1 when their
      // string is empty.
      int[] grping = new int[] { -1, -1, -1, -1, -1 };

      double[] pt;
      // Extension line along the base height from the base point to extensionWidth past the
      // insert's x; textPt keeps this same array and later has text positions written into it.
      pt = new double[] { iPoint[0] + sideX * sign.extensionWidth, bPoint[1], bPoint[2] };
      grping[0] = bCAD.createLine(bPoint, pt);
      double[] textPt = pt;

      // Shelf: from the base level at the insert's x, up or down by arrowHeight +
      // exportationHeigth, then shelfWidth sideways toward sideX.
      pt = new double[9];
      pt[0] = iPoint[0];
      pt[1] = bPoint[1];
      pt[2] = bPoint[2];

      pt[3] = iPoint[0];
      pt[4] = bPoint[1] + sideY * (sign.arrowHeight + sign.exportationHeigth);
      pt[5] = bPoint[2];

      pt[6] = iPoint[0] + sideX * sign.shelfWidth;
      pt[7] = bPoint[1] + sideY * (sign.arrowHeight + sign.exportationHeigth);
      pt[8] = bPoint[2];

      grping[1] = bCAD.createPLine(pt);

      // V arrow: apex at the insert's x on the base level, arms arrowHeight to each side and
      // arrowHeight toward the shelf.
      pt = new double[9];
      pt[0] = iPoint[0] + sign.arrowHeight;
      pt[1] = bPoint[1] + sideY * sign.arrowHeight;
      pt[2] = bPoint[2];

      pt[3] = iPoint[0];
      pt[4] = bPoint[1];
      pt[5] = bPoint[2];

      pt[6] = iPoint[0] - sign.arrowHeight;
      pt[7] = bPoint[1] + sideY * sign.arrowHeight;
      pt[8] = bPoint[2];

      grping[2] = bCAD.createPLine(pt);

      // Text angle is the negative of the current transform's z rotation, cancelling it.
      double fAngle = -Vectmatr.matr_z_angle(tform);

      double valWidth = 0;
      double capWidth = 0;

      double oldTextLineWidth = bCAD.setTextLineWidth(sign.textLineWidth);
      bCAD.setColor(sign.textColor);

      if (!string.IsNullOrEmpty(sign.val))
      {
        valWidth = bCAD.textLength(sign.val, "DEFAULT", fontW) + italic;

        textPt[1] = bPoint[1] + sideY * (sign.arrowHeight + sign.exportationHeigth);
        // Above the base the value sits on the shelf, centred shelfWidth/2 from the insert; below,
        // it is centred at (shelfWidth + arrowHeight)/2 and lowered one font height under the
        // shelf. E.g. shelfWidth 20, value width 6, sideX 1, above: x = insert.x + 10 − 3.
        if (sideY == 1)
        {
          textPt[0] = iPoint[0] +
          sideX * sign.shelfWidth / 2 -
          valWidth / 2;
        }
        else
        {
          textPt[0] = iPoint[0] +
          sideX * (sign.shelfWidth + sign.arrowHeight) / 2 -
          valWidth / 2;

          textPt[1] -= sign.fontH;
        }

        grping[3] = bCAD.createText2D(textPt,
          sign.val,
          fontW,
          sign.fontH,
          fAngle, DimensionConst.ITAL, "DEFAULT");
      }

      if (!string.IsNullOrEmpty(sign.cap))
      {
        capWidth = bCAD.textLength(sign.cap, "DEFAULT", fontW) + italic;

        // The caption starts one font height below the shelf and drops one more below the base, so
        // it sits under the value; its two centring offsets are the value's, swapped between the
        // above and below cases.
        textPt[1] = bPoint[1] + sideY * (sign.arrowHeight + sign.exportationHeigth) -
          sign.fontH;

        if (sideY == 1)
        {
          textPt[0] = iPoint[0] +
            sideX * (sign.shelfWidth + sign.arrowHeight) / 2 -
            capWidth / 2;
        }
        else
        {
          textPt[0] = iPoint[0] + sideX * sign.shelfWidth / 2 - capWidth / 2;

          textPt[1] -= (sign.fontH);
        }

        grping[4] = bCAD.createText2D(textPt,
          sign.cap,
          fontW,
          sign.fontH,
          fAngle, DimensionConst.ITAL, "DEFAULT");
      }

      bCAD.setColor(oldColor);
      bCAD.setLineWidth(oldWidth);
      bCAD.setTextLineWidth(oldTextLineWidth);

      return bCAD.makeGroup(grping);
    }

    /// <summary>
    /// Height of basePoint above zero in the current view's coordinates, passed to
    /// DimensionConst.round: as is with precision 1 when _inMM is set, otherwise divided by 1000
    /// with precision 3, e.g. a view difference of 2500 is rounded as 2.5.
    /// </summary>
    public static string getOrdinate(double[] zero, double[] basePoint)
    {
      Tform matr = bCAD.getViewTform();
      double[] zPt = { 0, 0, 0 };
      double[] bp = { 0, 0, 0 };

      matr.tformVector(zPt, zero);
      matr.tformVector(bp, basePoint); // to view-oriented coordinates

      string strVal = string.Empty;

      if (_inMM == true)
      {
        strVal = DimensionConst.round(bp[1] - zPt[1], 1, true);
      }
      else
      {
        strVal = DimensionConst.round((bp[1] - zPt[1]) / 1000, 3, true);
      }

      return strVal;
    }

    /// <summary>
    /// Same view height difference, divided by scale, rounded with DimensionPrec, or in non-mm mode
    /// divided by 1000 with three times that precision; e.g. a difference of 500 at scale 2 with
    /// precision 1 rounds 0.25 with precision 3.
    /// </summary>
    public static string getOrdinate(double[] zero, double[] level, double scale)
    {
      Tform matr = bCAD.getViewTform();
      double[] zPt = { 0, 0, 0 };
      double[] bp = { 0, 0, 0 };

      matr.tformVector(zPt, zero);
      matr.tformVector(bp, level); // to view-oriented coordinates
      double dist = ((bp[1] - zPt[1]) / scale);

      string strVal = string.Empty;

      int prec = DimensionConst.DimensionPrec;

      if (_inMM == true)
      {
        strVal = DimensionConst.round(dist, prec, true);
      }
      else
      {
        strVal = DimensionConst.round((dist / 1000), prec * 3, true);
      }

      return strVal;
    }

    /// <summary>
    /// Draws only the text of a linear dimension at top3 and groups it; calcang chooses horizontal
    /// text for HORIZ or ANSI and vertical text otherwise. bCAD's temp flag is on while the text is
    /// created and off afterwards, as in newDim.
    /// </summary>
    public virtual int newDimText(double[] top2, double[] top3, LineOrientation typ)
    {
      if (typ == LineOrientation.HORIZ || this.dim.textStyle == DimensionDraw.dim_ANSI)
      {
        this.calcang(0);
      }
      else
      {
        this.calcang(Const.M_Pi_2);
      }

      List<int> _items = new List<int>();

      double oldLineWidth = bCAD.setTextLineWidth(this.dim.dimW);
      bCAD.setLinePattern("Solid");
      bCAD.setTemp(true);

      int idx = this.text2grp(top3, this.dim.dframe);
      _items.Add(idx);

      int oldColor = bCAD.setColor(this.dim.dimPc);
      bCAD.setColor(oldColor);
      bCAD.setTextLineWidth(oldLineWidth);
      bCAD.setTemp(false);

      if (_items.Count == 0)
        return -1;

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// Draws a horizontal or vertical linear dimension between top1 and top2 with the dimension
    /// line through top3: the text first, fixing frame_w and frame_h, then two extension lines, two
    /// dimension-line segments and two arrows chosen by where the text lies and whether the arrows
    /// fit, all in one group.
    /// </summary>
    public virtual int newDim(double[] top1, double[] top2, double[] top3, LineOrientation typ)
    {
      double[][] extLine1 = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        extLine1[_i] = new double[3];
      }
      double[][] extLine2 = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        extLine2[_i] = new double[3];
      }

      double[][] arr_line1 = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        arr_line1[_i] = new double[3];
      }
      double[][] arr_line2 = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        arr_line2[_i] = new double[3];
      }

      double[] vRes = new double[3] { 0, 0, 0 };

      if (typ == LineOrientation.HORIZ || this.dim.textStyle == DimensionDraw.dim_ANSI)
      {
        this.calcang(0);
      }
      else
      {
        this.calcang(Const.M_Pi_2);
      }

      List<int> _items = new List<int>();

      double oldLineWidth = bCAD.setTextLineWidth(this.dim.dimW);
      bCAD.setLinePattern("Solid");
      bCAD.setTemp(true);

      int idx = this.text2grp(top3, this.dim.dframe);
      _items.Add(idx);
      int oldColor = bCAD.setColor(this.dim.dimPc);

      // Every point of the drawn lines takes top1's z.
      arr_line1[0][2] = arr_line1[1][2] = arr_line2[0][2] = arr_line2[1][2] = extLine1[0][2] = extLine1[1][2] = extLine2[0][2] = extLine2[1][2] = top1[2];
      vRes[0] = vRes[1] = vRes[2] = 0;

      double wid_2 = frame_w / 2;

      // iBase is the measured axis (x for HORIZ, y otherwise) and iThe2 the axis across it, where
      // the dimension line's level top3 is read.
      int iBase = typ == LineOrientation.HORIZ ? 0 : 1;
      int iThe2 = typ == LineOrientation.HORIZ ? 1 : 0;

      // add_d is half the text size along the measured axis; a rounded frame on a horizontal
      // dimension adds frame_h/4 more.
      double add_d = typ == LineOrientation.HORIZ ? frame_w / 2 : frame_h / 2;
      if (this.dim.dframe == DimensionDraw.dim_rfrm && typ == LineOrientation.HORIZ) {
        add_d = add_d + frame_h / 4;
      }

      // p moves the segment end relative to the text centre: for ANSI it is +add_d, so the line
      // stops at the text edge nearer the extension lines; for GOST it is −frame_w/2, so the line
      // runs under the text to its far end.
      double p = this.dim.textStyle == DimensionDraw.dim_GOST ? -wid_2 : add_d;

      double cmin = System.Math.Min(top1[iBase], top2[iBase]),
               cmax = System.Math.Max(top1[iBase], top2[iBase]),
               dist1 = 0, dist2 = 0;

      // last Val could be changed. So we need to know realVal to draw ExtensionLine
      if (this.dim.italiano)
      {
        // first extension line
        extLine1[0][iBase] = top1[iBase];
        extLine2[0][iBase] = top2[iBase];

        // When dim.italiano is set, each extension line starts dimEnd short of the dimension line
        // instead of at the measured point, e.g. top1 at y 0, top3 at y 20 and dimEnd 2 give a
        // start at y 18.
        dist1 = top1[iThe2] < top3[iThe2] ? -this.dim.dimEnd : this.dim.dimEnd;
        dist2 = top2[iThe2] < top3[iThe2] ? -this.dim.dimEnd : this.dim.dimEnd;

        extLine1[0][iThe2] = top3[iThe2] + dist1;
        extLine2[0][iThe2] = top3[iThe2] + dist2;
      }
      else
      {
        Vectmatr.vectCopy(extLine1[0], top1);
        Vectmatr.vectCopy(extLine2[0], top2);
      }

      // second extension line

      extLine1[1][iBase] = top1[iBase];
      extLine2[1][iBase] = top2[iBase];

      // Both extension lines end dimEnd past the dimension line on the side away from their
      // measured point; with the numbers above the end is at y 22.
      dist1 = top1[iThe2] < top3[iThe2] ? this.dim.dimEnd : -this.dim.dimEnd;
      dist2 = top2[iThe2] < top3[iThe2] ? this.dim.dimEnd : -this.dim.dimEnd;

      extLine1[1][iThe2] = top3[iThe2] + dist1;
      extLine2[1][iThe2] = top3[iThe2] + dist2;

      // vRes is top3 with its iBase coordinate set later; it serves as the arrow tip at cmax in
      // the narrow cases.
      Vectmatr.vectCopy(vRes, top3);

      arr_line1[0][iThe2] = top3[iThe2];
      arr_line1[1][iThe2] = top3[iThe2];
      arr_line2[0][iThe2] = top3[iThe2];
      arr_line2[1][iThe2] = top3[iThe2];

      // _boundLength is the span needed for arrows inside: three arrow lengths, plus the text
      // width when the text lies strictly between the extension lines. _boundLength2 is the length
      // of the stubs drawn outside.
      bool _insideMin = (top3[iBase] > cmin && top3[iBase] < cmax);
      double _boundLength = _insideMin ? this.dim.dimArr * 3 + wid_2 * 2 : this.dim.dimArr * 3;
      double _boundLength2 = this.dim.dimArr * 3;

      double a1 = this.dim.dimArr * cosPi4;

      double _leftLower = 0;
      // ANSI only: when the text sits left of cmin but its right edge passes cmin, the line starts
      // at the outside stub instead; e.g. cmin 100, text at 95, add_d 10 give 105 > 100, so
      // _leftLower = 100 − 3·dimArr.
      if (this.dim.textStyle != DimensionDraw.dim_GOST)
      {
       if (top3[iBase] < cmin && top3[iBase] + p > cmin)
       {
         _leftLower = cmin - _boundLength2;
       }
       else
       {
         _leftLower = top3[iBase] + p;
       }
      }
      else
      {
        _leftLower = top3[iBase] + p;
      }

      double _rightLower = 0;
      // Mirror of the left test, for text right of cmax whose left edge passes cmax.
      if (this.dim.textStyle != DimensionDraw.dim_GOST)
      {
        if (top3[iBase] > cmax && top3[iBase] - p < cmax)
        {
          _rightLower = cmax + _boundLength2;
        }
        else
        {
          _rightLower = top3[iBase] - p;
        }
      }
      else
      {
        _rightLower = top3[iBase] - p;
      }

      bCAD.setLineWidth(this.dim.dimW);

      // Narrow span: the arrows go outside with tips on the extension lines pointing inward, and
      // stubs 3·dimArr long run out past them; the three branches differ in which side reaches to
      // the text.
      if (cmax - cmin < _boundLength)
      {
        // ..I..
        vRes[iBase] = cmax;
        // Text between: stubs on both sides, and for GOST the second segment starts at cmin so one
        // line crosses the whole span under the text.
        if (_insideMin)
        {
          arr_line1[0][iBase] = cmin;
          arr_line2[0][iBase] = this.dim.textStyle == DimensionDraw.dim_GOST ? cmin : cmax;
          arr_line1[1][iBase] = cmin -_boundLength2;
          arr_line2[1][iBase] = cmax + _boundLength2;
          var _bit = arrowGroup(arr_line1[0], arr_line1[1], this.dim.arrow);
          _items.Add(_bit);
          _bit = arrowGroup(vRes, arr_line2[1], this.dim.arrow);
          _items.Add(_bit);
        }
        else if (top3[iBase] < cmin) 
        {
          // Text left of cmin: one segment runs from cmin out to the text edge, the other from
          // cmin to the stub past cmax.
          arr_line1[0][iBase] = cmin;
          arr_line2[0][iBase] = cmin;
          arr_line1[1][iBase] = _leftLower;
          arr_line2[1][iBase] = cmax + _boundLength2;
          var _bit = arrowGroup(arr_line1[0], arr_line1[1], this.dim.arrow);
          _items.Add(_bit);
          _bit = arrowGroup(vRes, arr_line2[1], this.dim.arrow);
          _items.Add(_bit);
        }
        else
        {
          // Text right of the span or exactly on an extension line: the left segment is only the
          // stub before cmin, and the right segment runs from _rightLower back to cmin.
          arr_line1[0][iBase] = cmin - _boundLength2;
          arr_line1[1][iBase] = cmin;
          arr_line2[1][iBase] = cmin;
          arr_line2[0][iBase] = _rightLower;
          var _bit = arrowGroup(arr_line1[1], arr_line1[0], this.dim.arrow);
          _items.Add(_bit);
          _bit = arrowGroup(vRes, arr_line2[0], this.dim.arrow);
          _items.Add(_bit);
        }
      }
      else
      {
        // Wide span, text left of cmin: the arrows at both extension lines point outward, the
        // segment to the text is separate, and a tick lengthens only the cmax end because the cmin
        // end meets the text segment.
        if (top3[iBase] < cmin)
        {
          arr_line1[0][iBase] = _leftLower;
          arr_line1[1][iBase] = cmin;
          arr_line2[0][iBase] = cmax;
          arr_line2[1][iBase] = cmin;
          var _bit = arrowGroup(arr_line2[0], arr_line2[1], this.dim.arrow);
          _items.Add(_bit);
          _bit = arrowGroup(arr_line2[1], arr_line2[0], this.dim.arrow);
          _items.Add(_bit);
          if (this.dim.arrow == DimensionDraw.dim_tick)
            arr_line2[0][iBase] += a1;
        }
        else if (top3[iBase] > cmax)
        {
          // Text right of cmax: the same with the sides swapped.
          arr_line1[0][iBase] = cmax;
          arr_line1[1][iBase] = cmin;
          arr_line2[0][iBase] = cmax;
          arr_line2[1][iBase] = _rightLower;
          var _bit = arrowGroup(arr_line1[0], arr_line1[1], this.dim.arrow);
          _items.Add(_bit);
          _bit = arrowGroup(arr_line1[1], arr_line1[0], this.dim.arrow);
          _items.Add(_bit);
          if (this.dim.arrow == DimensionDraw.dim_tick)
            arr_line1[1][iBase] -= a1;
        }
        else
        {
          // Text between: two segments from the extension lines toward the text, stopping add_d
          // short of its centre for ANSI and meeting at the centre for GOST; a tick lengthens both
          // outer ends.
          arr_line1[0][iBase] = cmin;
          arr_line2[0][iBase] = cmax;
          arr_line1[1][iBase] = top3[iBase];
          arr_line2[1][iBase] = top3[iBase];
          if (this.dim.textStyle != DimensionDraw.dim_GOST)
          {
            arr_line1[1][iBase] -= add_d;
            arr_line2[1][iBase] += add_d;
          }
          var _bit = arrowGroup(arr_line1[0], arr_line1[1], this.dim.arrow);
          _items.Add(_bit);
          _bit = arrowGroup(arr_line2[0], arr_line2[1], this.dim.arrow);
          _items.Add(_bit);
          if (this.dim.arrow == DimensionDraw.dim_tick)
          {
            arr_line2[0][iBase] += a1;
            arr_line1[0][iBase] -= a1;
          }
        }
      }

      // The lines are created after the arrows, so arrowGroup's own line-width change does not
      // affect them once setLineWidth is applied again here.
      bCAD.setLineWidth(this.dim.dimW);
      var grp = bCAD.createLine(extLine1[0], extLine1[1]);
     _items.Add(grp);
      grp = bCAD.createLine(extLine2[0], extLine2[1]);
      _items.Add(grp);
      grp = bCAD.createLine(arr_line1[0], arr_line1[1]);
      _items.Add(grp);
      grp = bCAD.createLine(arr_line2[0], arr_line2[1]);
      _items.Add(grp);

      bCAD.setColor(oldColor);
      bCAD.setTextLineWidth(oldLineWidth);
      bCAD.setTemp(false);

      if (_items.Count == 0)
        return -1;

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// Draws one arrowhead of the given type with its tip at bg, its arms pointing back toward en;
    /// returns the created id, or −1 for dim_none or a type not handled below. dim_dot ignores en,
    /// and the tick case leaves the line width at 1.5·dimW.
    /// </summary>
    public virtual int arrowGroup(double[] bg, double[] en, int type)
    {
      double[] fst, sec;
      var grp = -1;
      double[] arr_line1 = null;
      if (type == DimensionDraw.dim_none)
      {
        return grp;
      }
      switch (type)
      {
        case DimensionDraw.dim_farr:
        case DimensionDraw.dim_larr:
           {
            arr_line1 = new double[9];
            bCAD.setLineWidth(this.dim.dimW);
            _arrow(bg, en, sec = new double[3], fst = new double[3]);
            Vectmatr.vectCopy(arr_line1, sec, 0);
            Vectmatr.vectCopy(arr_line1, bg, 3);
            Vectmatr.vectCopy(arr_line1, fst, 6);

            if (type == DimensionDraw.dim_farr)
              grp = bCAD.createPLine(arr_line1, 2);
            else
              grp = bCAD.createPLine(arr_line1);
          }
          break;
        case DimensionDraw.dim_dot:
          // draw filled dot
          grp = bCAD.createRegularP(bg, this.dim.dimArr / 8, 0, 16, true);
          break;
        case DimensionDraw.dim_tick:
          // tick
          bCAD.setLineWidth(this.dim.dimW * 1.5);
          _tick(bg, en, sec = new double[3], fst = new double[3]);
          grp = bCAD.createLine(sec, fst);
          break;
      }
      return grp;
    }

    /// <summary>
    /// Calculate a point of end of left (sec) arrow line and right(fst) arrow line for dimension. 
    /// </summary>
    public virtual void _arrow(double[] beg, double[] end, double[] sec, double[] fst)
    {
      double c7 = 0.984807753012208; //= System.Math.Cos(10  * Const.M_Pi / 180);
      double c3 = 0.17364817766693036; // = System.Math.Sin(10 * Const.M_Pi / 180);
      Vectmatr.vectCopy(fst, beg);
      Vectmatr.vectCopy(sec, beg);

      // Unit direction from beg to end, with components under 0.1% of the length snapped to 0 so
      // arrows along an axis come out exactly symmetric; beg and end must be apart, as equal
      // points divide by zero.
      double dist = Vectmatr.vectDist2(beg, end);
      double x = end[0] - beg[0];
      double y = end[1] - beg[1];
      if (System.Math.Abs(x) < 0.001 * dist)
      {
        x = 0;
      }
      else
      {
        x /= dist;
      }
      if (System.Math.Abs(y) < 0.001 * dist)
      {
        y = 0;
      }
      else
      {
        y /= dist;
      }

      // Each arm is dimArr/cos 10° long at ±10° from the direction, so its foot lies exactly
      // dimArr along the line; e.g. beg (0,0), end (10,0), dimArr 3 give fst (3, 0.529) and sec
      // (3, −0.529), both at beg's z.
      dist = this.dim.dimArr / c7;
      fst[0] = beg[0] + dist * (x * c7 - y * c3);
      fst[1] = beg[1] + dist * (y * c7 + x * c3);
      sec[0] = beg[0] + dist * (x * c7 + y * c3);
      sec[1] = beg[1] + dist * (y * c7 - x * c3);
    }

    /// <summary>
    /// Tick through beg at 45° to the direction beg→end, reaching dimArr to each side, 2·dimArr in
    /// all; e.g. direction (1,0) and dimArr 2 give fst (1.414, 1.414) and sec (−1.414, −1.414)
    /// relative to beg. Small components are not snapped here.
    /// </summary>
    public virtual void _tick(double[] beg, double[] end, double[] sec, double[] fst)
    {
      double c = cosPi4;
      fst[2] = sec[2] = beg[2];

      double dist = Vectmatr.vectDist2(beg, end);
      double x = (end[0] - beg[0]) / dist;
      double y = (end[1] - beg[1]) / dist;
      dist = this.dim.dimArr;

      fst[0] = beg[0] + dist * (x * c - y * c);
      fst[1] = beg[1] + dist * (y * c + x * c);
      sec[0] = beg[0] - dist * (x * c - y * c);
      sec[1] = beg[1] - dist * (y * c + x * c);
    }

    /// <summary>
    /// Rounds l with Round.round and trims trailing zeros from the last dlgPrec characters,
    /// removing the separator before them too when all are zeros. If the rounding gives "12.500"
    /// for 12.5 at 3 digits the result is "12.5", and "12.00" for 12 at 2 digits becomes "12"; the
    /// trimming counts on exactly dlgPrec digits after a one-character separator.
    /// </summary>
    public static string getDimText(double l, int dlgPrec)
    {
      string strVal = drarebex.util.Round.round(l, dlgPrec);
      if (dlgPrec == 0) return strVal;      

      bool flag = true;
      int strValLength = strVal.Length;
      int lvl = 0;
      
      for (int n = strValLength - 1; n > strValLength - 1 - dlgPrec; n--)
      {
        if (strVal[n] == '0')
        {
          lvl++;
        }
        else
        {
          flag = false;
          break;
        }
      }
      if (flag)
      {
        strVal = strVal.Substring(0, strValLength - lvl - 1);
      }
      else
      {
        strVal = strVal.Substring(0, strValLength - lvl);
      }

      return strVal;
    }

    public static string getDimText(double[] beg, double[] end, int dlgPrec, LineOrientation type)
    {
      return getDimText(beg, end, dlgPrec, type, 1.0);
    }

    /// <summary>
    /// Uses the precision and scale stored in dim.
    /// </summary>
    public string getDimText(double[] beg, double[] end, LineOrientation type)
    {
      string num = getDimText(beg, end, this.dim.dialogPrec, type, this.dim.Scale);
      return num;
    }

    /// <summary>
    /// Measures the distance matching type: the x, y or z difference for HORIZ, VERT and DEEP, the
    /// 3D distance for Align3D, vectDist2 for any other; it divides by scale and formats with the
    /// single-number overload, e.g. beg (0,0,0), end (30,40,0), another type and scale 2 give 25.
    /// </summary>
    public static string getDimText(double[] beg, double[] end, int dlgPrec, LineOrientation type, double scale)
    {
      var axisDistance = 0.0;
      if (type == LineOrientation.HORIZ)
      {
        axisDistance = System.Math.Abs(beg[0] - end[0]);
      }
      else if (type == LineOrientation.VERT)
      {
        axisDistance = System.Math.Abs(beg[1] - end[1]);
      }
      else if (type == LineOrientation.DEEP)
      {
        axisDistance = System.Math.Abs(beg[2] - end[2]);
      }
      else if (type == LineOrientation.Align3D)
      {
        axisDistance = Vectmatr.vectDist3(beg, end);
      }
      else
      {
        axisDistance = Vectmatr.vectDist2(beg, end);
      }

      axisDistance /= scale;

      return getDimText(axisDistance, dlgPrec);
    }

    /// <summary>
    /// Draws a leader callout: the text rows beside insert, an arrow of type dim.leader tipped at
    /// basePoint, the leader line to insert and a shelf or underlines chosen by style, in one
    /// group. With create false no text is drawn and textID takes the group's first slot.
    /// </summary>
    public virtual int createCallOut(double[] basePoint, double[] insert, string[] text, int style,
      bool create, int textID, int signString, int dir)
    {
      double oldWid = bCAD.setTextLineWidth(this.dim.dimW * COLLAUT_THICKNESS_TIMES);      
      bCAD.setLinePattern("Solid");

      var grp = new int[4];

      // Shelf length is the widest row plus one dim_w margin on each side, e.g. rows 20 wide with
      // dim_w 2 give 24, negated later for CALLOUT_LEFT; when createCallOutText finds no text it
      // returns −1, making the shelf 2·dim_w − 1.
      var textLen = this.createCallOutText(insert, text, dir, style, grp, create, signString) + 2 * this.dim.dim_w;

      if (!create)
        grp[0] = textID;

      bCAD.setLineWidth(this.dim.dimW);
      bCAD.setColor(this.dim.dimPc);
        
      grp[1] = arrowGroup(basePoint, insert, this.dim.leader); // draw pointer

      if (dir == CALLOUT_LEFT) textLen = -textLen;

      double[] bp = { basePoint[0], basePoint[1], basePoint[2] };
      double[] ip = { insert[0], insert[1], insert[2] };

      bCAD.setLineWidth(this.dim.dimW);
      grp[2] = bCAD.createLine(bp, ip);
      grp[3] = -1;

      switch (style)
      {
        case DimensionDraw.CALLOUT_NOALLTOP:
          bp[0] = ip[0] + textLen;
          bp[1] = ip[1];
          grp[3] = bCAD.createLine(bp, ip);
          break;
        case DimensionDraw.CALLOUT_ALLTOP:
          bp[0] = ip[0] + textLen;
          bp[1] = ip[1];
          grp[3] = bCAD.createLine(bp, ip);
          break;
        case DimensionDraw.CALLOUT_ALLUNDERLINE: // split sign

          // Fewer than two rows fall back to a single shelf; otherwise a vertical line joins the
          // rows from the insert down (rows − 1) heights.
          if (text == null || text.Length < 2)
          {
            bp[0] = ip[0] + textLen;
            bp[1] = ip[1];
            grp[3] = bCAD.createLine(bp, ip);
            break;
          }
          int cnt = text.Length;

          bp[0] = ip[0];
          bp[1] = ip[1] - (cnt - 1) * this.dim.dim_h;

          grp[3] = bCAD.createLine(bp, ip);

          bp[1] = ip[1];
          bp[0] = ip[0] + textLen;

          // The row underlines fill the front of a larger id array and the four base entries are
          // copied after them before grouping.
          var grp2 = new int[cnt + 4];
          
          for (int i = 0; i < cnt; i++)
          {
            // ip's y moves as well, so each underline is horizontal at insert.y − i·dim_h and
            // textLen long.
            bp[1] = ip[1] = insert[1] - i * this.dim.dim_h;
            grp2[i] = bCAD.createLine(bp, ip);
          }
          for (int i = 0; i < grp.Length; i++)
          {
            grp2[i + cnt] = grp[i];
          }
          grp = new int[grp2.Length];
          for (int i = 0; i < grp.Length; i++)
          {
            grp[i] = grp2[i];
          }
          break;
      }

      bCAD.setTextLineWidth(oldWid);

      return bCAD.makeGroup(grp);
    }

    /// <summary>
    /// Measures the rows and, when create is true, draws them top-down one dim_h apart and stores
    /// their group in grp[0]; returns the widest row width, or −1 when text is null, empty or has
    /// no row of measurable width. A null row adds a −1 placeholder and does not advance the line
    /// position.
    /// </summary>
    public virtual double createCallOutText(double[] bp, string[] text, int dir, int style, int[] grp, bool create, int signString)
    {
      if (text == null || text.Length == 0) return -1;

      List<int> _items = new List<int>();

      double[] sp = { bp[0], bp[1], bp[2] };

      bCAD.setColor(this.dim.dimCh);
      double maxLen = 0; double tmpLen = 0;
      for (int i = 0; i < text.Length; i++)
      {
        if (text[i] != null)
        {
          tmpLen = bCAD.textLength(text[i],
            "DEFAULT",
            this.dim.dim_w);
          if (tmpLen > maxLen)
            maxLen = tmpLen;
        }
      }

      if (maxLen > 0)
      {
        // Right-hand text starts one dim_w after the insert point; left-hand text is moved back by
        // its widest width plus dim_w so it ends dim_w before the insert.
        if (dir == CALLOUT_RIGHT)
        {
          tmpLen = this.dim.dim_w;
        }
        else
        {
          tmpLen = -maxLen - this.dim.dim_w;
        }
      }
      else
      {
        return -1;
      }

      // text start Point
      sp[0] += tmpLen;

      switch (style)
      {
        case DimensionDraw.CALLOUT_ALLTOP:
          sp[1] += (text.Length - 1) * this.dim.dim_h;
          break;
        case DimensionDraw.CALLOUT_NOSHELF:
          sp[1] += (text.Length - 2) / 2 * this.dim.dim_h;
          break;
      }

      if (create)
      {
        double fAngle = -Vectmatr.matr_z_angle(bCAD.getTform());
        for (int i = 0; i < text.Length; i++)
        {
          if (text[i] != null)
          {
            if (text[i].Length > 0)
            {
              var _ = bCAD.createText2D(sp,
                text[i],
                this.dim.dim_w,
                this.dim.dim_h,
                fAngle, 
                this.dim.dimIt,
                "DEFAULT");
              _items.Add(_);
            }
            else if (i == signString)
            {
              // An empty row at index signString becomes up to four patterned lines instead of
              // text: top and left one text height above the row start, bottom and right three
              // quarters of a height above it, sized by _lenSize, _widthPos and _widthSize. The
              // previous line pattern is restored afterwards.
              string pattern = bCAD.getLinePattern();
              double oldX = sp[0];
              double oldY = sp[1];

              double[] tmpPt = { 0, 0, 0 };
              double[] tmpPt2 = { 0, 0, 0 };

              if (!string.IsNullOrEmpty(this.topStyle))
              {
                tmpPt[0] = oldX;
                tmpPt2[0] = oldX + this._lenSize;

                tmpPt[1] = tmpPt2[1] = oldY + this.dim.dim_h;
                tmpPt[2] = tmpPt2[2] = sp[2];

                bCAD.setLinePattern(this.topStyle);
                int _ = bCAD.createLine(tmpPt, tmpPt2);
                _items.Add(_);
                
              }

              if (!string.IsNullOrEmpty(this.leftStyle))
              {
                tmpPt[0] = oldX + this._widthPos;
                tmpPt2[0] = tmpPt[0] + this._widthSize;

                tmpPt[1] = tmpPt2[1] = oldY + this.dim.dim_h;

                bCAD.setLinePattern(this.leftStyle);
                int _ = bCAD.createLine(tmpPt, tmpPt2);
                _items.Add(_);
              }

              if (!string.IsNullOrEmpty(this.bottomStyle))
              {
                tmpPt[0] = oldX;
                tmpPt2[0] = oldX + this._lenSize;
               
                tmpPt[1] = tmpPt2[1] = oldY + this.dim.dim_h * (3.0 / 4);

                bCAD.setLinePattern(this.bottomStyle);
                int _ = bCAD.createLine(tmpPt, tmpPt2);
                _items.Add(_);
                
              }

              if (!string.IsNullOrEmpty(this.rightStyle))
              {
                tmpPt[0] = oldX + this._widthPos;
                tmpPt2[0] = tmpPt[0] + this._widthSize;

                tmpPt[1] = tmpPt2[1] = oldY + this.dim.dim_h * (3.0 / 4);

                bCAD.setLinePattern(this.rightStyle);
                int _ = bCAD.createLine(tmpPt, tmpPt2);
                _items.Add(_);

               
              }

              bCAD.setLinePattern(pattern);
            }

            // Only non-null rows move the next row down.
            sp[1] -= this.dim.dim_h;
          }
          else
          {
            _items.Add(-1);
          }
        }
        grp[0] = bCAD.makeGroup(_items);
      }

      return maxLen;
    }

    /// <summary>
    /// Angle at top1 between the directions to top2 and top3, in 0..π, from the dot product over
    /// the product of lengths; e.g. top1 at the origin, top2 (1,0,0) and top3 (0,1,0) give π/2. A
    /// zero-length direction gives 0, and rounding past ±1 is clamped before Acos.
    /// </summary>
    public virtual double mth_angle_1(double[] top1, double[] top2, double[] top3)
    {
      double cos1, w1, w2;
      double x1 = top2[0] - top1[0];
      double x2;
      double y1, y2, z1, z2, x3, x4, y3, y4, z3, z4;
      x2 = x1 * x1;
      y1 = top2[1] - top1[1];
      y2 = y1 * y1;
      z1 = top2[2] - top1[2];
      z2 = z1 * z1;
      x3 = top3[0] - top1[0];
      x4 = x3 * x3;
      y3 = top3[1] - top1[1];
      y4 = y3 * y3;
      z3 = top3[2] - top1[2];
      z4 = z3 * z3;
      w1 = System.Math.Sqrt((z4 + y4 + x4) * (z2 + y2 + x2));
      w2 = x1 * x3 + y1 * y3 + z1 * z3;
      if (w1 <= 0.0000001)
      {
        return 0;
      }
      cos1 = w2 / w1;
      if (cos1 >= 1)
      {
        return 0;
      }
      if (cos1 <= -1)
      {
        return Const.M_Pi;
      }
      return System.Math.Acos(cos1);
    }

    /// <summary>
    /// Polar angle of top1 around top in 0..2π, measured from +x: the unsigned angle to a point 100
    /// units along x, turned into 2π minus it when top1 is below top; e.g. top1 at (0,−1) relative
    /// to top gives 3π/2.
    /// </summary>
    public virtual double mth_angle_0(double[] top, double[] top1)
    {
      double[] t3 = new double[3] { top[0] + 100, top[1], top[2] };

      return top1[1] >= top[1] ? this.mth_angle_1(top, t3, top1) : Const.M_2Pi - mth_angle_1(top, t3, top1);
    }

    /// <summary>
    /// Brings a text angle into (−π/2, π/2] for non-negative input by subtracting π while above π,
    /// then once more if above π/2; e.g. 3π/4 becomes −π/4 and 5π/4 becomes π/4, while negative
    /// input is kept. Its cosine and sine go to csa and sna.
    /// </summary>
    public virtual void calcang(double a)
    {
      this.txta = a;
      while (this.txta > Const.M_Pi)
      {
          this.txta = this.txta - Const.M_Pi;
      }
      if (this.txta > Const.M_Pi_2)
      {
        this.txta = this.txta - Const.M_Pi;
      }
      this.csa = System.Math.Cos(this.txta);
      this.sna = System.Math.Sin(this.txta);
    }

    /// <summary>
    /// Puts b1 and b2 on the circle of radius r about t0 at angles a1 and a2, with e1 and e2 dimArr
    /// away along the tangent. With in_Renamed true e1 lies toward larger angles and e2 toward
    /// smaller ones, so arrowGroup(b, e) draws both arms inside the arc; false flips both. E.g. t0
    /// origin, r 10, a1 0, dimArr 2, true: b1 (10,0), e1 (10,2).
    /// </summary>
    public virtual void endarr(bool in_Renamed, double[] t0, double[] b1, double[] e1, double[] b2, double[] e2, double a1, double a2, double r)
    {
      double delta = in_Renamed ? this.dim.dimArr : -this.dim.dimArr;//direction
      b1[0] = t0[0] + r * System.Math.Cos(a1);
      e1[0] = b1[0] - delta * System.Math.Sin(a1);
      b1[1] = t0[1] + r * System.Math.Sin(a1);
      e1[1] = b1[1] + delta * System.Math.Cos(a1);

      b2[0] = t0[0] + r * System.Math.Cos(a2);
      e2[0] = b2[0] + delta * System.Math.Sin(a2);
      b2[1] = t0[1] + r * System.Math.Sin(a2);
      e2[1] = b2[1] - delta * System.Math.Cos(a2);
    }

    /// <summary>
    /// Adds txta to both angles for GOST text when bFromAngle is false, which turns txt_frame's
    /// round ends with the text; angle dimensions pass true and use their angles as given.
    /// </summary>
    public virtual int arc2grp(double[] c, double r, double a1, double a2, bool bFromAngle)
    {
      var pa1 = a1 + (this.dim.textStyle == DimensionDraw.dim_GOST && !bFromAngle ? this.txta : 0);
      var pa2 = a2 + (this.dim.textStyle == DimensionDraw.dim_GOST && !bFromAngle ? this.txta : 0);
      return bCAD.createArcA(c, r, pa1, pa2);
    }

    public virtual int vec2grp(double[] v1, double[] v2)
    {
      return bCAD.createLine(v1, v2);
    }

    /// <summary>
    /// Angular dimension with centre t0, legs toward t1 and t2 and an arc of radius |t0 t3| through
    /// the text at t3: text first, then the arc, split around the text for ANSI, two arrows placed
    /// by endarr and two extension lines, grouped. With fromCenter the extension lines start at t0,
    /// otherwise at t1 and t2.
    /// </summary>
    public virtual int new_angle(double[] t0, double[] t1, double[] t2, double[] t3, bool fromCenter)
    {
      double[][] pt = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        pt[_i] = new double[3];
      }
      double[][] pt1 = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        pt1[_i] = new double[3];
      }

      // Arc radius, kept at least 0.001.
      var e = Vectmatr.vectDist2(t0, t3);
      if (e < 0.001)
      {
        e = 0.001;
      }

      double a11 = this.mth_angle_0(t0, t1);
      double a22 = this.mth_angle_0(t0, t2);
      double a0 = this.mth_angle_0(t0, t3);

      if (this.dim.textStyle == DimensionDraw.dim_GOST)
      {
        this.calcang(a0 - Const.M_Pi_2);
      }
      else
      {
        this.calcang(0);
      }

      List<int> _items = new List<int>();

      double textWid = bCAD.setTextLineWidth(this.dim.dimW);
      int _;
      bCAD.setLinePattern("Solid");
      _ = this.text2grp(t3, this.dim.dframe);
      _items.Add(_);
      // Unwraps the angles so the arc runs from a11 up to a22; e.g. a11 350°, a22 10°, a0 0°
      // become 350°, 370°, 360°, putting the text between. a0 is raised only while a22 needs
      // wrapping.
      while (a22 < a11)
      {
        while (a0 < a11)
        {
          a0 = a0 + Const.M_2Pi;
        }
        a22 = a22 + Const.M_2Pi;
      }
      int oldColor = bCAD.setColor(this.dim.dimPc);
      bCAD.setLineWidth(this.dim.dimW);

      // sh is the gap an ANSI arc leaves for the text: half the larger of the frame height and the
      // frame width projected by sin a0; GOST leaves no gap.
      double sh = this.dim.textStyle == DimensionDraw.dim_GOST ? 0 : System.Math.Max(this.frame_h, System.Math.Abs(this.frame_w * System.Math.Sin(a0))) / 2;

      double[] p11 = new double[3];
      Vectmatr.vectCopy(p11, t0);
      double[] p12 = new double[3];
      Vectmatr.vectCopy(p12, t0);
      double[] p21 = new double[3];
      Vectmatr.vectCopy(p21, t0);
      double[] p22 = new double[3];
      Vectmatr.vectCopy(p22, t0);

      if (fromCenter)
      {
        Vectmatr.vectCopy(pt[1], t0);
        Vectmatr.vectCopy(pt1[1], t0);
      }
      else
      {
        Vectmatr.vectCopy(pt[1], t1);
        Vectmatr.vectCopy(pt1[1], t2);
      }

      pt[0][2] = pt1[0][2] = t0[2];

      // Extension lines end dimEnd past the arc: a leg point farther out than the arc stops at e −
      // dimEnd, a nearer one reaches e + dimEnd, e.g. t1 at 30, arc 20, dimEnd 2 give a line from
      // 30 to 18.
      double d = Vectmatr.vectDist2(t0, t1) > e ? -this.dim.dimEnd : this.dim.dimEnd;

      pt[0][0] = t0[0] + (e + d) * System.Math.Cos(a11);
      pt[0][1] = t0[1] + (e + d) * System.Math.Sin(a11);

      d = Vectmatr.vectDist2(t0, t2) > e ? -this.dim.dimEnd : this.dim.dimEnd;

      pt1[0][0] = t0[0] + (e + d) * System.Math.Cos(a22);
      pt1[0][1] = t0[1] + (e + d) * System.Math.Sin(a22);

      // Text between the legs: arrows go inside when the arc length e·(a22 − a11) exceeds two
      // arrows plus the gap, otherwise outside with arc stubs beyond each leg.
      if (a0 < a22 && a0 > a11)
      {
        // BETWEEN T1 AND T2
        if (e * (a22 - a11) > this.dim.dimArr * 2 + sh)
        {
          endarr(true, t0, p11, p12, p21, p22, a11, a22, e);
          // With ticks, each arc end is moved dimArr·cosPi4 past its tick, away from the arm
          // point, and turned back into an angle by mth_angle_0.
          if (this.dim.arrow == dim_tick)
          {
            var d1 = this.dim.dimArr * cosPi4;
            var pa11 = new double[3];
            var pa12 = new double[3];
            Vectmatr.vectCopy(pa11, p11);
            Vectmatr.vectCopy(pa12, p12);
            var dist = Vectmatr.vectDist2(pa11, pa12);
            pa11[0] = pa11[0] + d1 * (pa11[0] - pa12[0]) / dist;
            pa11[1] = pa11[1] + d1 * (pa11[1] - pa12[1]) / dist;
            a11 = this.mth_angle_0(t0, pa11);
            Vectmatr.vectCopy(pa11, p21);
            Vectmatr.vectCopy(pa12, p22);
            dist = Vectmatr.vectDist2(pa11, pa12);
            pa11[0] = pa11[0] + d1 * (pa11[0] - pa12[0]) / dist;
            pa11[1] = pa11[1] + d1 * (pa11[1] - pa12[1]) / dist;
            a22 = this.mth_angle_0(t0, pa11);
          }

          if (this.dim.textStyle == DimensionDraw.dim_GOST)
          {
            _ = this.arc2grp(t0, e, a11, a22, true);
            _items.Add(_);
          }
          else
          {
            // ANSI splits the arc around a0, leaving sh/(2e) radians on each side; e.g. sh 4 and e
            // 20 give 0.1 rad.
            var sh1 = sh / e / 2;
            _ = this.arc2grp(t0, e, a11, a0 - sh1, true);
            _items.Add(_);
            _ = this.arc2grp(t0, e, a0 + sh1, a22, true);
            _items.Add(_);
          }
        }
        else
        {
          // BETWEEN, BUT TO SMALL FOR ARROWS  / /
          endarr(false, t0, p11, p12, p21, p22, a11, a22, e);
          // Stubs of 2·dimArr/e radians outside each leg carry the outward arrows.
          var d1 = 2 * this.dim.dimArr / e;
          _ = this.arc2grp(t0, e, a11 - d1, a11, true);
          _items.Add(_);
          _ = this.arc2grp(t0, e, a22, a22 + d1, true);
          _items.Add(_);
        }
      }
      else
      {
        // NOT BETWEEN
        if (e * (a22 - a11) > this.dim.dimArr * 3)
        {
          // Text outside the legs: arrows go inside when the arc is longer than three arrows, else
          // outside.
          endarr(true, t0, p11, p12, p21, p22, a11, a22, e);
          if (this.dim.arrow == dim_tick)
          {
            var d1 = this.dim.dimArr * cosPi4;
            var pa11 = new double[3];
            var pa12 = new double[3];
            Vectmatr.vectCopy(pa11, p11);
            Vectmatr.vectCopy(pa12, p12);

            var dist = Vectmatr.vectDist2(pa11, pa12);
            pa11[0] = pa11[0] + d1 * (pa11[0] - pa12[0]) / dist;
            pa11[1] = pa11[1] + d1 * (pa11[1] - pa12[1]) / dist;
            a11 = this.mth_angle_0(t0, pa11);
            Vectmatr.vectCopy(pa11, p21);
            Vectmatr.vectCopy(pa12, p22);
            dist = Vectmatr.vectDist2(pa11, pa12);
            pa11[0] = pa11[0] + d1 * (pa11[0] - pa12[0]) / dist;
            pa11[1] = pa11[1] + d1 * (pa11[1] - pa12[1]) / dist;
            a22 = this.mth_angle_0(t0, pa11);
          }
        }
        else
        {
          endarr(false, t0, p11, p12, p21, p22, a11, a22, e);
        }

        // The arc runs from the text, less half the gap, to the angle of the leg that the two
        // mth_angle_1 tests find farther from the text.
        if (this.mth_angle_1(t0, t3, t1) < this.mth_angle_1(t0, t3, t2))
        {
          _ = this.arc2grp(t0, e, a0 + sh / e / 2, a22, true);
        }
        else
        {
          _ = this.arc2grp(t0, e, a11, a0 - sh / e / 2, true);
        }
        _items.Add(_);
      }
      _ = this.arrowGroup(p11, p12, this.dim.arrow); // draw arrow       
      _items.Add(_);
      _ = this.arrowGroup(p21, p22, this.dim.arrow); // draw second arrow       
      _items.Add(_);
      // Drawing ticks changes the line width, so it is set back before the extension lines.
      bCAD.setLineWidth(this.dim.dimW);
      _ = this.vec2grp(pt[0], pt[1]);
      _items.Add(_);
      _ = this.vec2grp(pt1[0], pt1[1]);
      _items.Add(_);

      bCAD.setTextLineWidth(textWid);
      bCAD.setColor(oldColor);

      if (_items.Count == 0)
        return -1;

      return bCAD.makeGroup(_items);
    }

    public virtual int new_angle(double[] t0, double[] t1, double[] t2, double[] t3)
    {
      return this.new_angle(t0, t1, t2, t3, false);
    }

    /// <summary>
    /// Text angle for the next text2grp: 0 for ANSI, the direction from t1 to t2 for GOST,
    /// normalised by calcang.
    /// </summary>
    public virtual void setang(double[] t1, double[] t2)
    {
      double a;
      if (this.dim.textStyle != DimensionDraw.dim_GOST)
      {
        a = 0;
      }
      else
      {
        a = this.mth_angle_0(t1, t2);
      }
      this.calcang(a);
    }

    /// <summary>
    /// Draws the frame around text whose lower-left corner is t0, using the frame_w already set and
    /// hf as height, turned by csa and sna; hf is stored in frame_h even when f is 0 and no frame
    /// is drawn, giving −1. lo, ru and rl are the upper-left, lower-right and upper-right corners.
    /// </summary>
    public virtual int txt_frame(double[] t0, double hf, int f)
    {
      this.frame_h = hf;
      if (f == 0)
      {
        return -1;
      }

      double[] lo = new double[3];
      Vectmatr.vectCopy(lo, t0);
      lo[0] = lo[0] - this.frame_h * this.sna;
      lo[1] = lo[1] + this.frame_h * this.csa;
      double[] ru = new double[3];
      Vectmatr.vectCopy(ru, t0);
      ru[0] = ru[0] + this.frame_w * this.csa;
      ru[1] = ru[1] + this.frame_w * this.sna;
      double[] rl = new double[3];
      Vectmatr.vectCopy(rl, ru);
      rl[0] = rl[0] - this.frame_h * this.sna;
      rl[1] = rl[1] + this.frame_h * this.csa;
      bCAD.setLineWidth(this.dim.dimW);
      bCAD.setColor(this.dim.dimPc);
      bCAD.setLinePattern("Solid");

      var _irg = new int[1];
      if (f == DimensionDraw.dim_bfrm)
      {
        _irg = new int[4];
        _irg[0] = bCAD.createLine(t0, ru); // bottom
        _irg[1] = bCAD.createLine(t0, lo); // left side
        _irg[2] = bCAD.createLine(ru, rl); // right
        _irg[3] = bCAD.createLine(lo, rl);
      }
      else if (f == DimensionDraw.dim_rfrm)
      {
        // Rounded frame: the two long sides plus half circles of diameter frame_h centred on the
        // short sides; frame_w then grows by frame_h/2 for the callers.
        _irg = new int[4];
        _irg[0] = bCAD.createLine(t0, ru); // bottom
        _irg[1] = bCAD.createLine(lo, rl);
        double[] center = new double[3];
        Vectmatr.vectCopy(center, t0);
        center[0] = center[0] - this.frame_h * this.sna / 2;
        center[1] = center[1] + this.frame_h * this.csa / 2;
        _irg[2] = this.arc2grp(center, this.frame_h / 2, Const.M_Pi_2, 3.0 / 2 * Const.M_Pi, false);
        Vectmatr.vectCopy(center, ru);
        center[0] = center[0] - this.frame_h * this.sna / 2;
        center[1] = center[1] + this.frame_h * this.csa / 2;
        _irg[3] = this.arc2grp(center, this.frame_h / 2, -Const.M_Pi_2, Const.M_Pi_2, false);
        this.frame_w += this.frame_h / 2;
      }
      else if (f == DimensionDraw.dim_cfrm)
      {
        // Circle frame centred on the box with the larger half side as radius, e.g. a 10 × 4 box
        // gives radius 5; frame_h then takes frame_w's value.
        double[] center = new double[3];
        Vectmatr.vectCopy(center, t0);
        center[0] += (this.frame_w * this.csa - this.frame_h * this.sna) / 2;
        center[1] += (this.frame_w * this.sna + this.frame_h * this.csa) / 2;
        _irg[0] = this.arc2grp(center, System.Math.Max(frame_w / 2, frame_h / 2), 0, Const.M_2Pi, false);
        this.frame_h = this.frame_w;
        return _irg[0];
      }
      return bCAD.makeGroup(_irg);
    }

    /// <summary>
    /// Returns a copy of s with every '.' turned into ','; strings are immutable, so the argument
    /// is unchanged. Null or empty gives an empty string.
    /// </summary>
    public static string make_rus_GOST(string s)
    {
      if (s == null || s.Length == 0)
      {
        return string.Empty;
      }
      return s.Replace('.', ',');
    }

    /// <summary>
    /// Width of the main text plus the wider tolerance at 0.7 scale, each non-zero part padded by
    /// sin 15° of its height; e.g. dim_h 5 adds about 1.294 after the main text.
    /// </summary>
    public virtual double getDimTextLen(string main, string tolUp, string tolDw)
    {
      var sep = Math.Sin(15.0 * Const.M_Pi / 180.0) * this.dim.dim_h;
      var sepTol = Math.Sin(15.0 * Const.M_Pi / 180.0) * 0.7 * this.dim.dim_h;
      var main_w = bCAD.textLength(main, "DEFAULT", this.dim.dim_w);
      var up_w = bCAD.textLength(tolUp, "DEFAULT", 0.7 * this.dim.dim_w);
      var dw_w = bCAD.textLength(tolDw, "DEFAULT", 0.7 * this.dim.dim_w);
      up_w = Math.Max(up_w, dw_w);
      if (main_w > 0) main_w += sep;
      if (up_w > 0) up_w += sepTol;
      return main_w + up_w;
    }


    public virtual double getDimTextLen()
    {
      return getDimTextLen(this.dim.mainDim, this.dim.tolUp, this.dim.tolDw);
    }

    /// <summary>
    /// Draws the main value, the tolerances and the frame around them at top, returns them as a
    /// group, and sets frame_w, with frame_h set through txt_frame. l1 is the main width and l2 the
    /// wider tolerance; when tolUp and tolDw differ both are drawn stacked at half size after the
    /// main text, when they match only tolDw is drawn, at full size.
    /// </summary>
    public virtual int text2grp(double[] top, int frameType)
    {
      double[] sizt = new double[3];
      double[] lent = new double[3];
      var grp = -1;
      double[] point = new double[3];
      double[] pUp = new double[3];
      double[] pDw = new double[3];
      double[] pDef = new double[3];
      var _items = new int[4] { -1, -1, -1, -1 };

      bool sameTol = false;
      Vectmatr.vectCopy(point, top);
      sizt[0] = sizt[1] = sizt[2] = this.dim.dim_h;
      lent[0] = lent[1] = lent[2] = this.dim.dim_w;

      // Padding of sin 15° of the text height after the main text and after the tolerance column.
      double addLen = System.Math.Sin(15.0 * Const.M_Pi/180.0) * this.dim.dim_h;
      double l1 = bCAD.textLength(this.dim.mainDim, "DEFAULT", lent[0]) + addLen;
      double l2 = bCAD.textLength(this.dim.tolUp, "DEFAULT", lent[1]);
      double l3 = bCAD.textLength(this.dim.tolDw, "DEFAULT", lent[2]);
      l2 = System.Math.Max(l2, l3);
      if (l2 > 0) l2 += addLen;
      // sameTol is set when the two tolerances differ, e.g. "+0.1" and "−0.2"; the tolerance
      // column then counts at half width and its sizes are halved.
      if ( String.CompareOrdinal(this.dim.tolUp, this.dim.tolDw ) != 0 ) 
      {
        sameTol = true;
        l2 /= 2;
        sizt[1] = sizt[2] = this.dim.dim_h / 2;
        lent[1] = lent[2] = this.dim.dim_w / 2;
      }

      frame_w = l1 + l2;

      // For GOST, top is the centre of the text's baseline along the text direction; for ANSI it
      // is the centre of the box, so the start moves left half the width and down half the height.
      if (this.dim.textStyle == dim_GOST)
      {
        make_rus_GOST(this.dim.mainDim);
        make_rus_GOST(this.dim.tolUp);
        make_rus_GOST(this.dim.tolDw);

        point[0] = point[0] - this.frame_w / 2 * this.csa;
        point[1] = point[1] - this.frame_w / 2 * this.sna;
      }
      else
      {
        point[0] = point[0] - this.frame_w / 2;
        point[1] = point[1] - this.dim.dim_h / 2;
      }

      // pDw starts right after the main text along the text direction, and pDef sits one tolerance
      // height above it for the upper tolerance.
      Vectmatr.vectCopy(pUp, point);
      pDw[0] = point[0] + l1 * csa;
      pDw[1] = point[1] + l1 * sna;
      pDef[0] = pDw[0] - sizt[1] * sna;
      pDef[1] = pDw[1] + sizt[1] * csa;
      pDef[2] = pDw[2] = pUp[2];

      _items[0] = txt_frame(point, sizt[0], frameType);
      double oldWid = bCAD.setTextLineWidth(this.dim.dimW);
      int oldColor = bCAD.setColor(this.dim.dimCh);

      // Text angle: txta for GOST, minus the view transform's z rotation.
      var add = (this.dim.textStyle == DimensionDraw.dim_GOST ? this.txta : 0) - Vectmatr.matr_z_angle(bCAD.getTform());

      _items[1] = bCAD.createText2D(point,
          this.dim.mainDim,
          this.dim.dim_w, this.dim.dim_h,
          add,
          this.dim.dimIt,
          "DEFAULT");

      if (sameTol)
      {
        _items[2] = bCAD.createText2D(pDef,
          this.dim.tolUp,
          this.dim.dim_w / 2,
          this.dim.dim_h / 2,
          add,
          this.dim.dimIt,
          "DEFAULT");
      }

      _items[3] = bCAD.createText2D(pDw, this.dim.tolDw,
          lent[2],
          sizt[2],
          add,
          this.dim.dimIt,
          "DEFAULT");

      // When nothing at all was created, the frame size is cleared and −1 returned before the
      // colour and text width are put back.
      for (int i = 0; i < _items.Length; i++)
      {
        if (_items[i] != -1)
        {
          grp = 0;
        }
      }

      if (grp != 0)
      {
        this.frame_w = 0;
        this.frame_h = 0;
        return -1;
      }

      bCAD.setColor(oldColor);
      bCAD.setTextLineWidth(oldWid);

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// Sets t3's z by linear interpolation along axis def_c between t1 and t2 and stores the slope
    /// angle in ang[0]; returns 1 when t1 and t2 share that coordinate but differ in z, else 0.
    /// E.g. t1 (0,0,0), t2 (10,0,5), def_c 0 and t3.x 8 give z 4 and ang −atan 0.5.
    /// </summary>
    public virtual int Vector2plane(double[] t3, double[] t1, double[] t2, int def_c, double[] ang)
    {
      double dim_w1 = t1[2] - t2[2];
      double dtz1 = t1[def_c] - t2[def_c];

      if (System.Math.Abs(dtz1) < 0.000001)
      {
        if (System.Math.Abs(dim_w1) > 0.000001)
        {
          return 1;
        }
        t3[2] = t1[2];
        ang[0] = 0;
        return 0;
      }
      t3[2] = (t3[def_c] - (t1[def_c] + t2[def_c]) / 2) * dim_w1 / dtz1 + (t1[2] + t2[2]) / 2;
      ang[0] = System.Math.Atan(System.Math.Abs(dim_w1 / dtz1));
      // The angle is negated when the z and def_c differences have the same sign and def_c is 0,
      // or opposite signs and def_c is not 0.
      if ((dim_w1 < 0 == dtz1 < 0 == (def_c == 0)) != false)
      {
        ang[0] = -ang[0];
      }
      return 0;
    }

    /// <summary>
    /// True when t lies to the left of the directed line t1→t2, a positive cross product; e.g. t1
    /// (0,0), t2 (1,0), t (0,1).
    /// </summary>
    public virtual bool rup(double[] t, double[] t1, double[] t2)
    {
      double dx1, dx2, dy1, dy2;
      dx1 = t[0] - t1[0];
      dx2 = t2[0] - t1[0];
      dy1 = t[1] - t1[1];
      dy2 = t2[1] - t1[1];
      return dy1 * dx2 - dy2 * dx1 > 0;
    }

    /// <summary>
    /// Distance from t to the infinite line through t1 and t2, with exact shortcuts for vertical
    /// and horizontal lines; e.g. the line (0,0)–(4,4) and t (4,0) give 16/√32 ≈ 2.83. Equal t1 and
    /// t2 take the vertical shortcut.
    /// </summary>
    public virtual double distance_2d(double[] t1, double[] t2, double[] t)
    {
      if (t1[0] == t2[0])
      {
        return System.Math.Abs(t1[0] - t[0]);
      }

      if (t1[1] == t2[1])
      {
        return System.Math.Abs(t1[1] - t[1]);
      }

      var a = t2[1] - t1[1];
      var b = t1[0] - t2[0];
      var c = t1[1] * t2[0] - t1[0] * t2[1];

      return System.Math.Abs((a * t[0] + b * t[1] + c) / System.Math.Sqrt(a * a + b * b));
    }

    /// <summary>
    /// Aligned dimension between t1 and t2 with text at t3: text first, returning −1 if it fails,
    /// then the dimension line offset from t1–t2 by t3's distance, two arrows, the line pieces
    /// around the text and two extension lines, grouped. If t1 is right of t2 the caller's arrays
    /// are swapped in place.
    /// </summary>
    public virtual int new_slop2(double[] t1, double[] t2, double[] t3, double[] dir)
    {
      double sgn, cs, d, h, len;
      double[] t11 = new double[3];
      double[] t12 = new double[3];
      double[] t21 = new double[3];
      double[] t22 = new double[3];
      double[] tmpPt1 = new double[3];
      double[] tmpPt2 = new double[3];
      double[] dp1 = new double[3];
      double[] dp2 = new double[3];

      var _items = new int[] { -1, -1, -1, -1, -1, -1, -1 };
      var ptmain = new double[2][];
      ptmain[0] = new double[3];
      ptmain[1] = new double[3];
      var ptup = new double[2][];
      ptup[0] = new double[3];
      ptup[1] = new double[3];

      var grp = -1;

      double dim_1 = this.dim.dimArr * cosPi4;
      bool in_Renamed = true;
      bool longm = true;

      // по необходимости изменить значения this.csa, this.sna, this.txta
      this.setang(t1, t2);

      bCAD.setLinePattern("Solid");

      double oldWid = bCAD.setTextLineWidth(this.dim.dimW);

      if ((_items[0] = this.text2grp(t3, this.dim.dframe)) == -1)
        return grp;

      ptmain[0][2] = ptmain[1][2] = t1[2];
      ptup[0][2] = ptup[1][2] = t1[2];
      t11[2] = t12[2] = tmpPt1[2] = dp1[2] = t1[2];
      t21[2] = t22[2] = tmpPt2[2] = dp2[2] = t1[2];

      // h is t3's distance from the line; after the swap cs and sgn hold the y and x of the unit
      // direction t1→t2, and d is +1 when t3 lies to the left.
      h = distance_2d(t1, t2, t3);
      len = Vectmatr.vectDist2(t1, t2);
      if (t1[0] > t2[0])
      {
        Vectmatr.vectCopy(tmpPt1, t2);
        Vectmatr.vectCopy(t2, t1);
        Vectmatr.vectCopy(t1, tmpPt1);
      }
      cs = (t2[1] - t1[1]) / len;
      sgn = (t2[0] - t1[0]) / len;
      d = this.rup(t3, t1, t2) ? 1 : -1;


      // sa and ca: offset of length h along the normal toward t3, which moves t1 and t2 onto the
      // dimension line as t11 and t21.
      double sa = -d * cs * h;
      double ca = d * sgn * h;

      // Extension line ends: dimEnd past the dimension line, on the side away from the measured
      // points.
      double ext = (-d) * cs * (h + this.dim.dimEnd);
      double exc1 = d * sgn * (h + this.dim.dimEnd);
      tmpPt1[0] = t1[0] + ext;
      tmpPt1[1] = t1[1] + exc1;
      tmpPt2[0] = t2[0] + ext;
      tmpPt2[1] = t2[1] + exc1;

      double ni1 = 0;
      double ni2 = 0;
      // With dim.italiano set, extension lines start dimEnd before the dimension line instead of
      // at t1 and t2.
      if (this.dim.italiano)
      {
        ni1 = (-d) * cs * (h - this.dim.dimEnd);
        ni2 = d * sgn * (h - this.dim.dimEnd);
      }

      dp1[0] = t1[0] + ni1;
      dp1[1] = t1[1] + ni2;
      dp2[0] = t2[0] + ni1;
      dp2[1] = t2[1] + ni2;

      t11[0] = t1[0] + sa;
      t11[1] = t1[1] + ca;
      t21[0] = t2[0] + sa;
      t21[1] = t2[1] + ca;
      in_Renamed = t3[0] < t11[0] || t3[0] > t21[0];
      longm = len > this.dim.dimArr * 3 + this.frame_w || len > this.dim.dimArr * 3 && in_Renamed;

      double s_delta = longm ? 0 : sgn * this.dim.dimArr * 1.5;

      double c_delta = longm ? 0 : cs * this.dim.dimArr * 1.5;

      // cs1 and sn1 keep the offset components before h is reused as the text box diagonal, which
      // also decides the extension-line test at the end.
      double cs1 = sgn * h;
      double sn1 = cs * h;
      h = System.Math.Sqrt(this.frame_h * this.frame_h + this.frame_w * this.frame_w);
      double x1 = this.frame_w / 2 * sgn;
      double y1 = this.frame_w / 2 * cs;

      // Gap around the text along the line: half the circle for circle frames, half the width for
      // GOST, and for ANSI half the height when the line is steeper than the box diagonal, else
      // half the width. E.g. a 10 × 4 box (ratio 0.371) and a 45° line (|cs| 0.707) give a gap of
      // (2, 2).
      if (this.dim.dframe == DimensionDraw.dim_cfrm)
      {
        ca = this.frame_h / 2 * cs;
        sa = this.frame_w / 2 * sgn;
        x1 = -x1;
        y1 = -y1;
      }
      else
      {
        if (this.dim.textStyle == DimensionDraw.dim_GOST)
        {
          sa = -this.frame_w / 2;
          ca = sa / sgn * cs;
        }
        else
        {
          x1 = -x1;
          y1 = -y1;
          if (this.frame_h / h < System.Math.Abs(cs))
          {
            ca = this.frame_h / 2;
            if (cs < 0)
            {
              ca = -ca;
            }
            sa = ca / cs * sgn;
          }
          else
          {
            sa = this.frame_w / 2;
            ca = sa / sgn * cs;
          }
        }
      }

      // Text left of the line: one piece from the text edge to t11, the other from t11 to t21,
      // extended when short.
      if (t3[0] < t11[0])
      {
        Vectmatr.vectCopy(ptmain[1], t11);
        Vectmatr.vectCopy(ptup[0], t11);
        Vectmatr.vectCopy(ptup[1], t21);
        ptup[1][0] += s_delta;
        ptup[1][1] += c_delta;
        ptmain[0][0] = t3[0] - x1;
        ptmain[0][1] = t3[1] - y1;
        if (this.dim.arrow == DimensionDraw.dim_tick)
        {
          double s1 = Vectmatr.vectDist2(ptup[0], ptup[1]);
          ptup[1][0] += dim_1 * (ptup[1][0] - ptup[0][0]) / s1;
          ptup[1][1] += dim_1 * (ptup[1][1] - ptup[0][1]) / s1;
        }
      }
      else if (t3[0] > t21[0])
      {
        // Text right of the line: pieces from t11 to t21 and from t21 to the text edge.
        Vectmatr.vectCopy(ptmain[0], t11);
        Vectmatr.vectCopy(ptmain[1], t21);
        Vectmatr.vectCopy(ptup[0], t21);
        ptmain[0][0] -= s_delta;
        ptmain[0][1] -= c_delta;
        ptup[1][0] = t3[0] + x1;
        ptup[1][1] = t3[1] + y1;
        if (this.dim.arrow == DimensionDraw.dim_tick)
        {
          double s1 = Vectmatr.vectDist2(ptmain[0], ptmain[1]);
          ptmain[0][0] += dim_1 * (ptmain[0][0] - ptmain[1][0]) / s1;
          ptmain[0][1] += dim_1 * (ptmain[0][1] - ptmain[1][1]) / s1;
        }
      }
      else
      {
        // Text between: two pieces from the ends to the text edges; GOST sets the gap to zero so
        // they meet at t3.
        if (this.dim.textStyle == DimensionDraw.dim_GOST)
        {
          sa = ca = 0;
        }
        Vectmatr.vectCopy(ptmain[0], t11);
        Vectmatr.vectCopy(ptup[1], t21);
        ptup[1][0] += s_delta;
        ptup[1][1] += c_delta;
        ptmain[0][0] -= s_delta;
        ptmain[0][1] -= c_delta;
        ptmain[1][0] = t3[0] - sa;
        ptmain[1][1] = t3[1] - ca;
        ptup[0][0] = t3[0] + sa;
        ptup[0][1] = t3[1] + ca;
        if (this.dim.arrow == DimensionDraw.dim_tick)
        {
          double s1 = Vectmatr.vectDist2(ptmain[0], ptmain[1]);
          ptmain[0][0] += dim_1 * (ptmain[0][0] - ptmain[1][0]) / s1;
          ptmain[0][1] += dim_1 * (ptmain[0][1] - ptmain[1][1]) / s1;
          s1 = Vectmatr.vectDist2(ptup[0], ptup[1]);
          ptup[1][0] += dim_1 * (ptup[1][0] - ptup[0][0]) / s1;
          ptup[1][1] += dim_1 * (ptup[1][1] - ptup[0][1]) / s1;
        }
      }
      // Arm points: with longm each arrow's arms aim at the other end, so the arrows sit inside;
      // otherwise at a point beyond its own end, so they sit outside.
      if (longm)
      {
        Vectmatr.vectCopy(t12, t21);
        Vectmatr.vectCopy(t22, t11);
      }
      else
      {
        t12[0] = t11[0] - (cs1 + len * sgn);
        t12[1] = t11[1] - (sn1 + len * cs);
        t22[0] = t21[0] + (cs1 + len * sgn);
        t22[1] = t21[1] + (sn1 + len * cs);
      }

      bCAD.setColor(this.dim.dimPc);
      _items[1] = this.arrowGroup(t11, t12, this.dim.arrow);

      _items[2] = this.arrowGroup(t21, t22, this.dim.arrow);

      bCAD.setLineWidth(this.dim.dimW);

      _items[3] = bCAD.createLine(ptmain[0], ptmain[1]);

      _items[4] = bCAD.createLine(ptup[0], ptup[1]);

      // Extension lines are drawn unless the text box diagonal now held in h is about zero.
      if (System.Math.Abs(h) > 0.001)
      {
        _items[5] = this.vec2grp(tmpPt1, dp1);
        _items[6] = this.vec2grp(tmpPt2, dp2);
      }

      bCAD.setTextLineWidth(oldWid);

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// Text of an aligned dimension only, at the angle setang gives for t1→t2.
    /// </summary>
    public virtual int newSlopText(double[] t1, double[] t2, double[] t3)
    {
      this.setang(t1, t2);

      bCAD.setLinePattern("Solid");

      double oldWid = bCAD.setTextLineWidth(this.dim.dimW);

      int _ = this.text2grp(t3, this.dim.dframe);

      bCAD.setTextLineWidth(oldWid);

      return _;
    }

    /// <summary>
    /// Same steps and results as new_slop2, including swapping the caller's t1 and t2 in place when
    /// t1 is to the right.
    /// </summary>
    public virtual int newSlop(double[] t1, double[] t2, double[] t3)
    {
      double sgn, cs, d, h, len;
      double[] t11 = new double[3];
      double[] t12 = new double[3];
      double[] t21 = new double[3];
      double[] t22 = new double[3];
      double[] tmpPt1 = new double[3];
      double[] tmpPt2 = new double[3];
      double[] dp1 = new double[3];
      double[] dp2 = new double[3];

      var _items = new int[] { -1, -1, -1, -1, -1, -1, -1 };
      var ptmain = new double[2][];
      ptmain[0] = new double[3];
      ptmain[1] = new double[3];
      var ptup = new double[2][];
      ptup[0] = new double[3];
      ptup[1] = new double[3];

      var grp = -1;

      double dim_1 = this.dim.dimArr * cosPi4;
      bool in_Renamed = true;
      bool longm = true;

      // по необходимости изменить значения this.csa, this.sna, this.txta
      this.setang(t1, t2);

      bCAD.setLinePattern("Solid");

      double oldWid = bCAD.setTextLineWidth(this.dim.dimW);

      if ((_items[0] = this.text2grp(t3, this.dim.dframe)) == -1)
        return grp;

      ptmain[0][2] = ptmain[1][2] = t1[2];
      ptup[0][2] = ptup[1][2] = t1[2];
      t11[2] = t12[2] = tmpPt1[2] = dp1[2] = t1[2];
      t21[2] = t22[2] = tmpPt2[2] = dp2[2] = t1[2];


      h = distance_2d(t1, t2, t3);
      len = Vectmatr.vectDist2(t1, t2);
      if (t1[0] > t2[0])
      {
        Vectmatr.vectCopy(tmpPt1, t2);
        Vectmatr.vectCopy(t2, t1);
        Vectmatr.vectCopy(t1, tmpPt1);
      }
      cs = (t2[1] - t1[1]) / len;
      sgn = (t2[0] - t1[0]) / len;
      d = this.rup(t3, t1, t2) ? 1 : -1;


      double sa = -d * cs * h;
      double ca = d * sgn * h;

      double ext = (-d) * cs * (h + this.dim.dimEnd);
      double exc1 = d * sgn * (h + this.dim.dimEnd);
      tmpPt1[0] = t1[0] + ext;
      tmpPt1[1] = t1[1] + exc1;
      tmpPt2[0] = t2[0] + ext;
      tmpPt2[1] = t2[1] + exc1;

      double ni1 = 0;
      double ni2 = 0;
      if (this.dim.italiano)
      {
        ni1 = (-d) * cs * (h - this.dim.dimEnd);
        ni2 = d * sgn * (h - this.dim.dimEnd);
      }

      dp1[0] = t1[0] + ni1;
      dp1[1] = t1[1] + ni2;
      dp2[0] = t2[0] + ni1;
      dp2[1] = t2[1] + ni2;

      t11[0] = t1[0] + sa;
      t11[1] = t1[1] + ca;
      t21[0] = t2[0] + sa;
      t21[1] = t2[1] + ca;
      in_Renamed = t3[0] < t11[0] || t3[0] > t21[0];
      longm = len > this.dim.dimArr * 3 + this.frame_w || len > this.dim.dimArr * 3 && in_Renamed;

      double s_delta = longm ? 0 : sgn * this.dim.dimArr * 1.5;

      double c_delta = longm ? 0 : cs * this.dim.dimArr * 1.5;

      double cs1 = sgn * h;
      double sn1 = cs * h;
      // As in new_slop2, h becomes the text box diagonal here and drives the extension-line test
      // below.
      h = System.Math.Sqrt(this.frame_h * this.frame_h + this.frame_w * this.frame_w);
      double x1 = this.frame_w / 2 * sgn;
      double y1 = this.frame_w / 2 * cs;

      if (this.dim.dframe == DimensionDraw.dim_cfrm)
      {
        ca = this.frame_h / 2 * cs;
        sa = this.frame_w / 2 * sgn;
        x1 = -x1;
        y1 = -y1;
      }
      else
      {
        if (this.dim.textStyle == DimensionDraw.dim_GOST)
        {
          sa = -this.frame_w / 2;
          ca = sa / sgn * cs;
        }
        else
        {
          x1 = -x1;
          y1 = -y1;
          if (this.frame_h / h < System.Math.Abs(cs))
          {
            ca = this.frame_h / 2;
            if (cs < 0)
            {
              ca = -ca;
            }
            sa = ca / cs * sgn;
          }
          else
          {
            sa = this.frame_w / 2;
            ca = sa / sgn * cs;
          }
        }
      }

      if (t3[0] < t11[0])
      {
        Vectmatr.vectCopy(ptmain[1], t11);
        Vectmatr.vectCopy(ptup[0], t11);
        Vectmatr.vectCopy(ptup[1], t21);
        ptup[1][0] += s_delta;
        ptup[1][1] += c_delta;
        ptmain[0][0] = t3[0] - x1;
        ptmain[0][1] = t3[1] - y1;
        if (this.dim.arrow == DimensionDraw.dim_tick)
        {
          double s1 = Vectmatr.vectDist2(ptup[0], ptup[1]);
          ptup[1][0] += dim_1 * (ptup[1][0] - ptup[0][0]) / s1;
          ptup[1][1] += dim_1 * (ptup[1][1] - ptup[0][1]) / s1;
        }
      }
      else if (t3[0] > t21[0])
      {
        Vectmatr.vectCopy(ptmain[0], t11);
        Vectmatr.vectCopy(ptmain[1], t21);
        Vectmatr.vectCopy(ptup[0], t21);
        ptmain[0][0] -= s_delta;
        ptmain[0][1] -= c_delta;
        ptup[1][0] = t3[0] + x1;
        ptup[1][1] = t3[1] + y1;
        if (this.dim.arrow == DimensionDraw.dim_tick)
        {
          double s1 = Vectmatr.vectDist2(ptmain[0], ptmain[1]);
          ptmain[0][0] += dim_1 * (ptmain[0][0] - ptmain[1][0]) / s1;
          ptmain[0][1] += dim_1 * (ptmain[0][1] - ptmain[1][1]) / s1;
        }
      }
      else
      {
        if (this.dim.textStyle == DimensionDraw.dim_GOST)
        {
          sa = ca = 0;
        }
        Vectmatr.vectCopy(ptmain[0], t11);
        Vectmatr.vectCopy(ptup[1], t21);
        ptup[1][0] += s_delta;
        ptup[1][1] += c_delta;
        ptmain[0][0] -= s_delta;
        ptmain[0][1] -= c_delta;
        ptmain[1][0] = t3[0] - sa;
        ptmain[1][1] = t3[1] - ca;
        ptup[0][0] = t3[0] + sa;
        ptup[0][1] = t3[1] + ca;
        if (this.dim.arrow == DimensionDraw.dim_tick)
        {
          double s1 = Vectmatr.vectDist2(ptmain[0], ptmain[1]);
          ptmain[0][0] += dim_1 * (ptmain[0][0] - ptmain[1][0]) / s1;
          ptmain[0][1] += dim_1 * (ptmain[0][1] - ptmain[1][1]) / s1;
          s1 = Vectmatr.vectDist2(ptup[0], ptup[1]);
          ptup[1][0] += dim_1 * (ptup[1][0] - ptup[0][0]) / s1;
          ptup[1][1] += dim_1 * (ptup[1][1] - ptup[0][1]) / s1;
        }
      }
      if (longm)
      {
        Vectmatr.vectCopy(t12, t21);
        Vectmatr.vectCopy(t22, t11);
      }
      else
      {
        t12[0] = t11[0] - (cs1 + len * sgn);
        t12[1] = t11[1] - (sn1 + len * cs);
        t22[0] = t21[0] + (cs1 + len * sgn);
        t22[1] = t21[1] + (sn1 + len * cs);
      }

      bCAD.setColor(this.dim.dimPc);
      _items[1] = this.arrowGroup(t11, t12, this.dim.arrow);

      _items[2] = this.arrowGroup(t21, t22, this.dim.arrow);

      bCAD.setLineWidth(this.dim.dimW);

      _items[3] = bCAD.createLine(ptmain[0], ptmain[1]);

      _items[4] = bCAD.createLine(ptup[0], ptup[1]);

      if (System.Math.Abs(h) > 0.001)
      {
        _items[5] = this.vec2grp(tmpPt1, dp1);
        _items[6] = this.vec2grp(tmpPt2, dp2);
      }

      bCAD.setTextLineWidth(oldWid);

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// Text counts as inside when its distance from the centre is under r + dim_h/2; inside text
    /// takes setang's angle along the radius, outside text is horizontal, and the distance goes out
    /// in le[0]. E.g. r 10, dim_h 3 and distance 11 count as inside.
    /// </summary>
    public virtual bool set_rad_angle(double[] c, double[] t, double r, double[] le)
    {
      double lenght = Vectmatr.vectDist2(t, c);

      bool _inside = lenght < r + this.dim.dim_h / 2;

      if (_inside)
      {
        this.setang(c, t);
      }
      else
      {
        this.calcang(0);
      }

      le[0] = lenght;

      return _inside;
    }

    /// <summary>
    /// Diameter dimension of the circle c, r with text at t: text first, then a line across the
    /// circle through the text (inside) or a leader through the centre ending in a shelf (outside),
    /// with two arrows on the circle, grouped; −1 if the text or a line fails.
    /// </summary>
    public virtual int new_diam(double[] c, double[] t, double r)
    {
      double[] LEN = new double[1];
      double[] t11 = new double[3];
      double[] t12 = new double[3];
      double[] t21 = new double[3];
      double[] t22 = new double[3];
      double[] dp1 = new double[3];
      double[][] pt = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        pt[_i] = new double[3];
      }
      double[][] ptup = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        ptup[_i] = new double[3];
      }
      var grp = -1;

      bool _inside = set_rad_angle(c, t, r, LEN);
      double lenght = LEN[0];

      bCAD.setLinePattern("Solid");
      double oldWid = bCAD.setTextLineWidth(this.dim.dimW);
      grp = this.text2grp(t, this.dim.dframe);
      List<int> _items = new List<int>();

      if (grp == -1)
        return grp;

      _items.Add(grp);
      pt[0][2] = pt[1][2] = c[2];
      ptup[0][2] = ptup[1][2] = c[2];
      if (_inside)
      {
        // Inside: the unit direction from centre to text is flipped to point right; cs holds its y
        // and sn its x.
        double cs = (t[1] - c[1]) / lenght;
        double sn = (t[0] - c[0]) / lenght;
        if (t[0] <= c[0])
        {
          cs = -cs;
          sn = -sn;
        }
        if (cs == 0 && sn == 0)
        {
          cs = 0.7071067811865476;
          sn = 0.7071067811865476;
        }
        // Gap across the text where the line crosses it: half the height when the line is steeper
        // than the box diagonal, else half the width, stepped along the line by dp1; GOST uses no
        // gap.
        lenght = System.Math.Sqrt(this.frame_w * this.frame_w + this.dim.dim_h * this.dim.dim_h);
        dp1[0] = 1;
        dp1[1] = 1 / sn * cs;
        double w_ = this.frame_w;
        if (this.dim.dim_h / lenght < System.Math.Abs(cs))
        {
          w_ = this.dim.dim_h;
          dp1[0] = 1 / cs * sn;
          dp1[1] = 1;
        }
        lenght = 0;
        if (this.dim.textStyle != DimensionDraw.dim_GOST)
        {
          lenght = cs * sn < 0 ? -w_ : w_;
          lenght = lenght / 2;
        }
        pt[1][0] = t[0] - lenght * dp1[0];
        pt[1][1] = t[1] - lenght * dp1[1];
        ptup[1][0] = t[0] + lenght * dp1[0];
        ptup[1][1] = t[1] + lenght * dp1[1];
        // The diameter line reaches the circle, or 2·dimArr beyond it when r < dimArr + frame_w.
        lenght = r;
        if (lenght < this.dim.dimArr + this.frame_w)
        {
          lenght = lenght + this.dim.dimArr + this.dim.dimArr;
        }

        pt[0][0] = c[0] - lenght * sn;
        pt[0][1] = c[1] - lenght * cs;
        ptup[0][0] = c[0] + lenght * sn;
        ptup[0][1] = c[1] + lenght * cs;

        // Large circle: arrow tips on the circle with arms toward the text; small circle: tips at
        // the text-side ends with arms toward the outer ends.
        if (r > this.dim.dimArr + this.frame_w)
        {
          Vectmatr.vectCopy(t11, pt[0]);
          Vectmatr.vectCopy(t12, pt[1]);
          Vectmatr.vectCopy(t21, ptup[0]);
          Vectmatr.vectCopy(t22, ptup[1]);
          if (this.dim.arrow == DimensionDraw.dim_tick)
          {
            double rad = this.dim.dimArr * cosPi4;
            double s1 = Vectmatr.vectDist2(pt[0], pt[1]);
            pt[0][0] = pt[0][0] + rad * (pt[0][0] - pt[1][0]) / s1;
            pt[0][1] = pt[0][1] + rad * (pt[0][1] - pt[1][1]) / s1;
            s1 = Vectmatr.vectDist2(ptup[0], ptup[1]);
            ptup[0][0] = ptup[0][0] + rad * (ptup[0][0] - ptup[1][0]) / s1;
            ptup[0][1] = ptup[0][1] + rad * (ptup[0][1] - ptup[1][1]) / s1;
          }
        }
        else
        {
          Vectmatr.vectCopy(t11, pt[1]);
          Vectmatr.vectCopy(t12, pt[0]);
          Vectmatr.vectCopy(t21, ptup[1]);
          Vectmatr.vectCopy(t22, ptup[0]);
        }
      }
      else
      {
        // Outside: the shelf lies at t's height; t is moved toward the circle by half the frame
        // width, plus 2·dim_w for ANSI, and the shelf runs t71 back from there. This writes into
        // the caller's t.
        double d = t[0] < c[0] ? 1 : -1;
        double t61 = this.frame_w/2;
        double t71 = this.frame_w;
        if (this.dim.textStyle != DimensionDraw.dim_GOST)
        {
          t71 = this.dim.dim_w * 2;
          t61 = t61 + t71;
        }
        t[0] = t[0] + d * t61;
        ptup[1][0] = t[0] - d * t71;
        lenght = Vectmatr.vectDist2(t, c);
        double s1 = (t[1] - c[1]) / lenght;
        double c1 = (t[0] - c[0]) / lenght;
        Vectmatr.vectCopy(ptup[0], t);
        ptup[1][1] = t[1];
        Vectmatr.vectCopy(pt[1], t);
        // Large circle: the leader runs from the far side of the circle through the centre to t,
        // with arrows at the far and near sides; small circle: the leader starts 2·dimArr beyond
        // the far side.
        if (r > this.dim.dimArr + this.frame_w / 2)
        {
          pt[0][0] = c[0] - r * c1;
          pt[0][1] = c[1] - r * s1;
          Vectmatr.vectCopy(t11, pt[0]);
          Vectmatr.vectCopy(t12, t);
          Vectmatr.vectCopy(t22, t11);
          if (this.dim.arrow == DimensionDraw.dim_tick)
          {
            double rad = this.dim.dimArr * cosPi4;
            double s1_ = Vectmatr.vectDist2(pt[0], pt[1]);
            pt[0][0] = pt[0][0] + rad * (pt[0][0] - pt[1][0]) / s1_;
            pt[0][1] = pt[0][1] + rad * (pt[0][1] - pt[1][1]) / s1_;
          }
        }
        else
        {
          double r1 = r + this.dim.dimArr * 2;
          pt[0][0] = c[0] - r1 * c1;
          pt[0][1] = c[1] - r1 * s1;
          t11[0] = c[0] - r * c1;
          t11[1] = c[1] - r * s1;
          t11[2] = c[2];
          Vectmatr.vectCopy(t12, pt[0]);
          Vectmatr.vectCopy(t22, t);
        }
        t21[0] = c[0] + r * c1;
        t21[1] = c[1] + r * s1;
        t21[2] = c[2];
      }
      bCAD.setColor(this.dim.dimPc);
      bCAD.setLineWidth(this.dim.dimW);

      bCAD.setTextLineWidth(oldWid);

      grp = this.arrowGroup(t11, t12, this.dim.arrow); // draw arrows
      if (grp != -1)
        _items.Add(grp);

      grp = this.arrowGroup(t21, t22, this.dim.arrow); // draw arrows
      if (grp != -1)
        _items.Add(grp);

      bCAD.setLineWidth(this.dim.dimW);
      // A failed line drops the whole dimension and leaves the pieces made so far ungrouped.
      grp = this.vec2grp(pt[0], pt[1]);
      if (grp == -1) return grp;
      _items.Add(grp);

      grp = this.vec2grp(ptup[0], ptup[1]);
      if (grp == -1) return grp;
      _items.Add(grp);

      if (_items.Count == 0)
        return -1;

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// Radius dimension: text first, then a line from the centre to the circle through the text
    /// (inside) or a leader ending in a shelf (outside, per typ), with one arrow on the circle,
    /// grouped; −1 if the text or a line fails.
    /// </summary>
    public virtual int new_rad(double[] c, double[] t, double r, int typ)
    {
      /* typ == 3 - расположение радиуса */
      double[] LEN = new double[1];
      double[][] pt = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        pt[_i] = new double[3];
      }
      double[][] ptup = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        ptup[_i] = new double[3];
      }
      double[] t11 = new double[3];
      double[] t21 = new double[3];
      var grp = -1;
      List<int> _items = new List<int>();

      bool _inside = this.set_rad_angle(c, t, r, LEN);
      double lenght = LEN[0];

      bCAD.setLinePattern("Solid");
      double oldWid = bCAD.setTextLineWidth(this.dim.dimW);
      grp = this.text2grp(t, this.dim.dframe);

      if (grp == -1)
        return -1;
      _items.Add(grp);

      double c61 = this.frame_w;
      Vectmatr.vectCopy(pt[0], c);
      pt[1][2] = c[2];
      t11[2] = c[2];
      ptup[0][2] = c[2];
      ptup[1][2] = c[2];
      t21[2] = c[2];
      if (_inside)
      {
        // Here sn holds the y and cs the x of the unit direction, the reverse of new_diam.
        double sn = (t[1] - c[1]) / lenght;
        double cs = (t[0] - c[0]) / lenght;
        if (t[0] <= c[0])
        {
          sn = -sn;
          cs = -cs;
        }
        if (System.Math.Abs(sn) < 0.0001 && System.Math.Abs(cs) < 0.0001)
        {
          sn = 0.7071067811865476;
          cs = sn;
        }
        Vectmatr.vectCopy(t21, c);
        lenght = System.Math.Sqrt(c61 * c61 + this.dim.dim_h * this.dim.dim_h);
        // Text gap as in new_diam, expressed through the y step for a steep line or the x step
        // otherwise.
        if (this.dim.dim_h / lenght < System.Math.Abs(sn))
        {
          lenght = 0;
          if (this.dim.textStyle != DimensionDraw.dim_GOST)
          {
            lenght = sn * cs < 0 ? -this.dim.dim_h : this.dim.dim_h;
            lenght = lenght / 2;
          }
          pt[1][0] = t[0] - lenght / sn * cs;
          pt[1][1] = t[1] - lenght;
          ptup[0][0] = t[0] + lenght / sn * cs;
          ptup[0][1] = t[1] + lenght;
        }
        else
        {
          lenght = 0;
          if (this.dim.textStyle != DimensionDraw.dim_GOST)
          {
            lenght = sn * cs < 0 ? -c61 : c61;
            lenght = lenght / 2;
          }
          pt[1][0] = t[0] - lenght;
          pt[1][1] = t[1] - lenght / cs * sn;
          ptup[0][0] = t[0] + lenght;
          ptup[0][1] = t[1] + lenght / cs * sn;
        }
        // Text right of the centre: pt runs from the centre to the text and ptup from the text to
        // the circle, where the arrow sits; the left side mirrors it.
        if (t[0] > c[0])
        {
          ptup[1][0] = c[0] + r * cs;
          ptup[1][1] = c[1] + r * sn;
          Vectmatr.vectCopy(pt[0], c);
          Vectmatr.vectCopy(t11, ptup[1]);
          if (this.dim.arrow == DimensionDraw.dim_tick)
          {
            double rad = this.dim.dimArr * cosPi4;
            double s1 = Vectmatr.vectDist2(ptup[0], ptup[1]);
            ptup[1][0] = ptup[1][0] + rad * (ptup[1][0] - ptup[0][0]) / s1;
            ptup[1][1] = ptup[1][1] + rad * (ptup[1][1] - ptup[0][1]) / s1;
          }
        }
        else
        {
          pt[0][0] = c[0] - r * cs;
          pt[0][1] = c[1] - r * sn;
          Vectmatr.vectCopy(ptup[1], c);
          Vectmatr.vectCopy(t11, pt[0]);
          if (this.dim.arrow == DimensionDraw.dim_tick)
          {
            double rad = this.dim.dimArr * cosPi4;
            double s1 = Vectmatr.vectDist2(pt[0], pt[1]);
            pt[0][0] = pt[0][0] + rad * (pt[0][0] - pt[1][0]) / s1;
            pt[0][1] = pt[0][1] + rad * (pt[0][1] - pt[1][1]) / s1;
          }
        }
      }
      else
      {
        // Outside: lenght is half the frame width signed toward the circle; pt[1] lies lenght +
        // dim_w from t, and the shelf ptup runs to it from t + lenght for ANSI or t − lenght for
        // GOST.
        double x1 = 0;
        if (t[0] < c[0])
        {
          lenght = c61/2;
          x1 = this.dim.dim_w;
        }
        else
        {
          lenght = -c61/2;
          x1 = -this.dim.dim_w;
        }
        pt[1][0] = t[0] + lenght + x1;
        pt[1][1] = t[1];
        ptup[0][1] = t[1];
        ptup[0][0] = t[0] + (this.dim.textStyle == DimensionDraw.dim_GOST ? -lenght : lenght);
        Vectmatr.vectCopy(ptup[1], pt[1]);
        lenght = Vectmatr.vectDist2(c, pt[1]);
        double sn = (pt[1][1] - c[1]) / lenght;
        double cs = (pt[1][0] - c[0]) / lenght;
        if (System.Math.Abs(sn) < 0.0001 && System.Math.Abs(cs) < 0.0001)
        {
          sn = 0.7071067811865476;
          cs = sn;
        }

        // dim_radius1 tips the arrow on the circle toward pt[1], with arms toward the centre when
        // r exceeds dimArr plus half the frame width, else toward pt[1].
        if (typ == DimensionDraw.dim_radius1)
        {
          t11[0] = c[0] + r * cs;
          t11[1] = c[1] + r * sn;
          Vectmatr.vectCopy(t21, r > this.dim.dimArr + c61 / 2 ? c : pt[1]);
        }
        else if (typ == DimensionDraw.dim_radius2)
        {
          pt[0][0] = c[0] - r * cs;
          pt[0][1] = c[1] - r * sn;
          Vectmatr.vectCopy(t11, pt[0]);
          Vectmatr.vectCopy(t21, pt[1]);
          if (this.dim.arrow == DimensionDraw.dim_tick)
          {
            double rad = this.dim.dimArr * cosPi4;
            double s1 = Vectmatr.vectDist2(pt[0], pt[1]);
            pt[0][0] = pt[0][0] + rad * (pt[0][0] - pt[1][0]) / s1;
            pt[0][1] = pt[0][1] + rad * (pt[0][1] - pt[1][1]) / s1;
          }
        }
      }
      bCAD.setColor(this.dim.dimPc);
      bCAD.setLineWidth(this.dim.dimW);

      bCAD.setTextLineWidth(oldWid);

      grp = this.arrowGroup(t11, t21, this.dim.arrow); // draw arrow
      if (grp != -1)
        _items.Add(grp);

      bCAD.setLineWidth(this.dim.dimW);
      grp = this.vec2grp(pt[0], pt[1]);
      if (grp == -1) return grp;
      _items.Add(grp);

      grp = this.vec2grp(ptup[0], ptup[1]);
      if (grp == -1) return grp;
      _items.Add(grp);

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// Line from b to e with an open arrow tipped at e.
    /// </summary>
    public virtual int new_arrow(double[] b, double[] e)
    {

      var _items = new int[2];

      bCAD.setLinePattern("Solid");
      bCAD.setColor(this.dim.dimPc);
      bCAD.setLineWidth(this.dim.dimW);
      _items[0] = bCAD.createLine(b, e);
      _items[1] = this.arrowGroup(e, b, DimensionDraw.dim_larr); // draw arrow

      return bCAD.makeGroup(_items);
    }

    /// <summary>
    /// basePoint is a flat x,y,z list of at least two vertices; draws the polyline and an open
    /// arrow tipped at the last vertex, aimed from the one before.
    /// </summary>
    public virtual int new_arrow(double[] basePoint)
    {
      var _items = new int[2];

      bCAD.setLinePattern("Solid");
      bCAD.setColor(this.dim.dimPc);
      bCAD.setLineWidth(this.dim.dimW);

      _items[0] = bCAD.createPLine(basePoint);

      double[] b = new double[3];
      double[] e = new double[3];

      Vectmatr.vectCopy(b, basePoint, 0, basePoint.Length - 3);
      Vectmatr.vectCopy(e, basePoint, 0, basePoint.Length - 6);

      _items[1] = this.arrowGroup(b, e, DimensionDraw.dim_larr); // draw arrow

      return bCAD.makeGroup(_items);
    }

    public virtual int new_weld_arrow(double[] b, double[] e, bool circle)
    {
      return this.new_weld_arrow(b, e, circle, false, string.Empty, string.Empty);
    }

    public virtual int new_weld_arrow(double[] b, double[] e, bool circle, bool leg, string before, string after)
    {
      return this.new_weld_arrow(b, e, circle, leg, before, after, -1);
    }

    /// <summary>
    /// Weld sign values for signType; each is matched on its own, so a combined value such as 3
    /// draws no sign and reserves no length.
    /// </summary>
    public const int WELD_SIGN_STRENGTH_OFF = 1;
    public const int WELD_SIGN_FLOW_OFF = 2;
    public const int WELD_SIGN_NOT_CLOSED = 4;

    /// <summary>
    /// Circle sign: a base line dim_h long at 0.2·dim_h above bp, and a circle centred hs1/2 higher
    /// over its middle with hs1 = dim_h/1.4 and hs1/2 as the createCircleA size.
    /// </summary>
    private int drawStrengthOffSign(double[] bp)
    {
      double hs1, deg1;
      double[] t1 = new double[3];
      double[] t2 = new double[3];

      var gItem = new int[2];

      t1[0] = bp[0];
      t1[1] = bp[1] + this.dim.dim_h * 0.2;
      t1[2] = bp[2];

      t2[0] = bp[0] + this.dim.dim_h;
      t2[1] = bp[1] + this.dim.dim_h * 0.2;
      t2[2] = bp[2];

      gItem[0] = bCAD.createLine(t1, t2);

      hs1 = this.dim.dim_h / 1.4;

      t1[0] = bp[0] + this.dim.dim_h / 2;
      t1[1] = bp[1] + this.dim.dim_h * 0.2 + hs1 / 2;

      deg1 = hs1 / 2;
      gItem[1] = bCAD.createCircleA(t1, deg1);

      return bCAD.makeGroup(gItem);
    }

    private int drawFlowOffSign(double[] bp)
    {

      double hs1;
      double[] t1 = new double[3];
      double[] t2 = new double[3];

      var gItem = new int[3];

      t1[0] = bp[0];
      t1[1] = bp[1] + this.dim.dim_h * 0.2;
      t1[2] = bp[2];

      t2[0] = bp[0] + this.dim.dim_h / 1.4 * 2;
      t2[1] = bp[1] + this.dim.dim_h * 0.2;
      t2[2] = bp[2];

      gItem[0] = bCAD.createLine(t1, t2);

      hs1 = this.dim.dim_h / 1.4;

      t1[0] = bp[0] + this.dim.dim_h / 1.4 / 2;
      t1[1] = bp[1] + this.dim.dim_h * 0.2 + hs1 / 2;

      gItem[1] = bCAD.createArcA(t1, hs1/2, System.Math.PI, 0);

      t1[0] += this.dim.dim_h / 1.4;

      gItem[2] = bCAD.createArcA(t1, hs1 / 2, System.Math.PI, 0);
      
      return bCAD.makeGroup(gItem);
    }

    /// <summary>
    /// Open rectangle as one polyline: bottom, right side and top, dim_h wide and dim_h/1.4 tall,
    /// starting 0.2·dim_h above bp.
    /// </summary>
    private int drawNotClosedSign(double[] bp)
    {
      double[] pArr = new double[4 * 3];

      pArr[0] = bp[0];
      pArr[1] = bp[1] + this.dim.dim_h * 0.2;
      pArr[2] = bp[2];

      pArr[3] = bp[0] + this.dim.dim_h;
      pArr[4] = bp[1] + this.dim.dim_h * 0.2;
      pArr[5] = bp[2];

      pArr[6] = bp[0] + this.dim.dim_h;
      pArr[7] = bp[1] + this.dim.dim_h * 0.2 + this.dim.dim_h / 1.4;
      pArr[8] = bp[2];

      pArr[9] = bp[0];
      pArr[10] = bp[1] + this.dim.dim_h * 0.2 + this.dim.dim_h / 1.4;
      pArr[11] = bp[2];

      return bCAD.createPLine(pArr);
    }

    /// <summary>
    /// Shelf length reserved for each sign, equal to the width draw_weld_sign draws; 0 for any
    /// other value.
    /// </summary>
    private double get_weld_sign_len(int sign)
    {
      if (sign == WELD_SIGN_STRENGTH_OFF)
      {
        return this.dim.dim_h;
      }
      if (sign == WELD_SIGN_FLOW_OFF)
      {
        return this.dim.dim_h / 0.7;
      }
      if (sign == WELD_SIGN_NOT_CLOSED)
      {
        return this.dim.dim_h;
      }
      return 0;
    }

    private int draw_weld_sign(double[] bp, int sign)
    {
      if (sign == WELD_SIGN_STRENGTH_OFF)
      {
        return this.drawStrengthOffSign(bp);
      }
      if (sign == WELD_SIGN_FLOW_OFF)
      {
        return this.drawFlowOffSign(bp);
      }
      if (sign == WELD_SIGN_NOT_CLOSED)
      {
        return this.drawNotClosedSign(bp);
      }
      return -1;
    }


    /// <summary>
    /// Weld leader: line b→e, one arrow flank at b, an optional circle at e, then a horizontal
    /// shelf from e toward the side e lies on, carrying the before text, an optional leg triangle,
    /// the after text and a sign, laid out left to right. The shelf is dim_w plus both text widths
    /// long, plus dim_h for the leg and the sign length.
    /// </summary>
    public virtual int new_weld_arrow(double[] b, double[] e, bool circle, bool leg, string before, string after, int signType)
    {
      var _items = new List<int>();

      bCAD.setLinePattern("Solid");
      bCAD.setColor(this.dim.dimPc);
      bCAD.setLineWidth(this.dim.dimW);

      var grp = bCAD.createLine(b, e);
      _items.Add(grp);

      this.setang(b, e);

      double[] ml1 = new double[3];
      double[] pl1 = new double[3];

      // Only the ml1 arm of the arrowhead is drawn; pl1 is reused as a scratch point for the leg
      // triangle.
      this._arrow(b, e, ml1, pl1);

      grp = bCAD.createLine(b, ml1);
      _items.Add(grp);

      if (circle)
      {
        grp = bCAD.createCircleA(e, this.dim.dimArr / 2);
        _items.Add(grp);
      }

      double lenBefore = this.getStringLen(before);
      double lenAfter = this.getStringLen(after);

      double lenAH1 = this.dim.dim_w + lenBefore + lenAfter;

      if (leg)
      {
        lenAH1 += this.dim.dim_h;
      }

      lenAH1 += get_weld_sign_len(signType);

      int sign = e[0] >= b[0] ? 1 : -1;

      ml1[0] = e[0] + sign * lenAH1;

      ml1[1] = e[1];
      ml1[2] = e[2];

      grp = bCAD.createLine(e, ml1);
      _items.Add(grp);

      // Content starts dim_w/2 from e on a rightward shelf, and dim_w/2 past the far end on a
      // leftward one; e.g. e.x 10, shelf 8, dim_w 2: start 11 going right, or 10 − 8 + 1 = 3 going
      // left.
      if (sign > 0)
      {
        ml1[0] = e[0] + this.dim.dim_w / 2;
      }
      else
      {
        ml1[0] += this.dim.dim_w / 2;
      }

      if (lenBefore > 0)
      {
        grp = bCAD.createText2D(ml1, before, this.dim.dim_w, this.dim.dim_h, 0, this.dim.dimIt, "DEFAULT");
        _items.Add(grp);
        ml1[0] += lenBefore;
      }

      // Leg sign: a right triangle with legs 0.7·dim_h, 0.15·dim_h above the shelf, moving the
      // start on by dim_h.
      if (leg)
      {
        pl1[0] = ml1[0];
        pl1[1] = ml1[1] + 0.15 * this.dim.dim_h;
        pl1[2] = ml1[2];

        double l = this.dim.dim_h * 0.7;
        double[] pArr = new double[] { pl1[0], pl1[1], pl1[2], pl1[0], pl1[1] + l, pl1[2], pl1[0] + l, pl1[1], pl1[2], pl1[0], pl1[1], pl1[2] };

        grp = bCAD.createPLine(pArr);
        ml1[0] += this.dim.dim_h;
        _items.Add(grp);
      }

      if (lenAfter > 0)
      {
        grp = bCAD.createText2D(ml1, after, this.dim.dim_w, this.dim.dim_h, 0, this.dim.dimIt, "DEFAULT");
        ml1[0] += lenAfter;

        _items.Add(grp);
      }

      grp = draw_weld_sign(ml1, signType);
      _items.Add(grp);

      // The line, arrow flank, shelf and sign slot always give 4 entries, so a group is always
      // made.
      if (_items.Count > 0)
      {
        return bCAD.makeGroup(_items);
      }

      return -1;
    }

    /// <summary>
    /// Helpers on flat x,y,z arrays: getDirection subtracts two stored points given by their start
    /// indices, setLength rescales a vector through vectNormal, and getEndPoint adds a vector of
    /// the given length to a point.
    /// </summary>
    private double[] getDirection(double[] vert, int startIndex, int endIndex)
    {
      double[] start = new double[3]; double[] end = new double[3];
      Vectmatr.vectCopy(start, vert, 0, startIndex);
      Vectmatr.vectCopy(end, vert, 0, endIndex);

      return getDirection(start, end);
    }

    private double[] getDirection(double[] start, double[] end)
    {
      var dir = new double[3];
      dir[0] = end[0] - start[0];
      dir[1] = end[1] - start[1];
      dir[2] = end[2] - start[2];

      return dir;
    }

    private double[] setLength(double[] vect, double len)
    {
      double[] v1 = new double[3];
      Vectmatr.vectNormal(v1, vect);
      for (int i = 0; i < v1.Length; i++)
      {
        v1[i] *= len;
      }
      return v1;
    }

    private double[] getEndPoint(double[] startPoint, double[] dir, double len)
    {
      double[] v1 = setLength(dir, len);
      double[] end = new double[3];
      Vectmatr.Vadd(end, startPoint, v1);

      return end;
    }

    /// <summary>
    /// Draws a view mark (view true: an arrow to the first vertex and the letter at the third) or a
    /// section line sign along vert, a flat list of x,y,z vertices, and groups it; −1 for fewer
    /// than two vertices, or fewer than three for a view. dimArr is 0.75·dim_h while drawing so
    /// arrows match the letter, and is restored at the end.
    /// </summary>
    public virtual int new_section_sign(double[] vert, char letter, int type, bool view)
    {
      if (vert == null || vert.Length < 6) return -1;

      if (view && vert.Length < 9) return -1;

      int dumb;

      double oldArr = this.dim.dimArr;
      this.dim.dimArr = 0.75 * this.dim.dim_h;

      double l1 = 1.2 * this.dim.dim_h;
      double l2 = 0.6 * this.dim.dim_h;
      double l3 = 0.4 * this.dim.dim_h;
      double l4 = 1.5 * this.dim.dim_h;

      double tAngle = - Vectmatr.matr_z_angle(bCAD.getTform());

      var ment = new List<int>();

      if (view)
      {
        bCAD.setLineWidth(this.dim.dimW);
        bCAD.setLinePattern("Solid");

        bCAD.setColor(this.dim.dimPc);

        double[] bp1 = new double[3]; // BPoint
        double[] ip1 = new double[3]; // IPoint

        Vectmatr.vectCopy(ip1, vert);

        // The view arrow is l4 long and points at the first vertex from the side of the second.
        double[] d1 = getDirection(vert, 0, 3);
        bp1 = getEndPoint(ip1, d1, l4);
        
        dumb = this.new_arrow(bp1, ip1);
        ment.Add(dumb);

        bCAD.setColor(this.dim.dimCh);

        Vectmatr.vectCopy(bp1, vert, 0, 6);

        dumb = bCAD.createText2D(bp1, letter.ToString(), this.dim.dim_w, this.dim.dim_h, tAngle, this.dim.dimIt, "DEFAULT");

        ment.Add(dumb);
      }
      else
      {
        // Section line: thick end strokes of length l1 continue the first and last segments
        // outward, and thin bends at each inner vertex have l2 arms along both neighbouring
        // segments.
        bCAD.setLineWidth(this.dim.dimW * 2);
        bCAD.setLinePattern("Solid");

        bCAD.setColor(this.dim.dimPc);

        double[] d1 = getDirection(vert, 3, 0);
        double[] ip1 = new double[3];
        double[] bp1;

        // вставляем первое "плечо" 
        Vectmatr.vectCopy(ip1, vert);
        bp1 = getEndPoint(ip1, d1, l1);
        dumb = bCAD.createLine(ip1, bp1);
        ment.Add(dumb);

        // вставляем второе "плечо" 
        d1 = getDirection(vert, vert.Length - 6, vert.Length - 3);
        Vectmatr.vectCopy(ip1, vert, 0, vert.Length - 3);
        bp1 = getEndPoint(ip1, d1, l1);
        dumb = bCAD.createLine(ip1, bp1);
        ment.Add(dumb);

        bCAD.setLineWidth(this.dim.dimW);
        double[] pl = new double[9];

        int k = 3;
        // k walks the inner vertices by start index, e.g. 4 vertices (12 numbers) give k 3 and 6.
        while (k < vert.Length - 3)
        {
          Vectmatr.vectCopy(ip1, vert, 0, k);
          d1 = getDirection(vert, k, k - 3);
          bp1 = getEndPoint(ip1, d1, l2);

          Vectmatr.vectCopy(pl, bp1, 0, 0);
          Vectmatr.vectCopy(pl, ip1, 3, 0);

          d1 = getDirection(vert, k, k + 3);
          bp1 = getEndPoint(ip1, d1, l2);

          Vectmatr.vectCopy(pl, bp1, 6, 0);

          dumb = bCAD.createPLine(pl);
          ment.Add(dumb);

          k += 3;
        }

        // Arrow side: type 1 turns the outward direction by −90° at the start and +90° at the end,
        // other types the reverse, so for a straight line both arrows stand on the same side.
        int kDx1 = type == 1 ? 1 : -1;
        int kDy1 = type == 1 ? -1 : 1;
        int kDx2 = type == 1 ? -1 : 1;
        int kDy2 = type == 1 ? 1 : -1;

        string oneChar = letter.ToString();
        // sw is half the letter width including slant, used to centre the letter.
        double sw = (bCAD.textLength(oneChar, "DEFAULT", this.dim.dim_w) + this.dim.dim_h * System.Math.Tan(this.dim.dimIt)) / 2;

        d1 = getDirection(vert, 3, 0);

        Vectmatr.vectCopy(ip1, vert);

        // The arrow tip lies l1 − l3 out along the end stroke, and its tail l4 along the turned
        // direction.
        bp1 = getEndPoint(ip1, d1, l1 - l3);

        d1 = new double[] { kDx1 * d1[1], kDy1 * d1[0], d1[2] };

        ip1 = getEndPoint(bp1, d1, l4);

        dumb = this.new_arrow(ip1, bp1);
        ment.Add(dumb);

        // The letter goes to the arrow's middle, moves half a height along a further turned
        // direction, then back by half a height and by sw so its box is centred there.
        ip1 = getEndPoint(bp1, d1, l4 / 2);


        d1 = new double[] { kDy1 * d1[1], kDx1 * d1[0], d1[2] };
        ip1 = getEndPoint(ip1, d1, this.dim.dim_h / 2);
        ip1[1] -= this.dim.dim_h / 2;
        ip1[0] -= sw;

        dumb = bCAD.createText2D(ip1, letter.ToString(), this.dim.dim_w, this.dim.dim_h, tAngle, this.dim.dimIt, "DEFAULT");
        ment.Add(dumb);

        d1 = getDirection(vert, vert.Length - 6, vert.Length - 3);

        Vectmatr.vectCopy(ip1, vert, 0, vert.Length - 3);

        bp1 = getEndPoint(ip1, d1, l1 - l3);

        d1 = new double[] { kDx2 * d1[1], kDy2 * d1[0], d1[2] };

        ip1 = getEndPoint(bp1, d1, l4);


        dumb = this.new_arrow(ip1, bp1);
        ment.Add(dumb);

        ip1 = getEndPoint(bp1, d1, l4 / 2);

        d1 = new double[] { kDy2 * d1[1], kDx2 * d1[0], d1[2] };

        ip1 = getEndPoint(ip1, d1, this.dim.dim_h / 2);
        ip1[1] -= this.dim.dim_h / 2;
        ip1[0] -= sw;

        dumb = bCAD.createText2D(ip1, letter.ToString(), this.dim.dim_w, this.dim.dim_h, tAngle, this.dim.dimIt, "DEFAULT");

        ment.Add(dumb);
      }

      this.dim.dimArr = oldArr;

      // A view sign has only two items, which are grouped as well.
      if (ment.Count > 0)
      {
        return bCAD.makeGroup(ment);
      }
      else
      {
        return -1;
      }
    }

    /// <summary>
    /// Draws a dimension from top1 to top2 with its line at top3 and one arrow at top2, writes the
    /// value along top2's extension line with GOST forced and the text turned 90° from the
    /// dimension, and can add a dot and a "0" at top1; grouped.
    /// </summary>
    public virtual int new_fur_dim(double[] top1, double[] top2, double[] top3, LineOrientation typ, bool addStartZero, bool addDotInBase, bool zeroInBase)
    {
      int group_start = 0;
      int iBase = 0, iThe2 = 0;
      int dim_style_old;

      double dim_rtoldir = this.dim.dimEnd;

      var extLine1 = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        extLine1[_i] = new double[3];
      }
      var extLine2 = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        extLine2[_i] = new double[3];
      }
      var arrLine = new double[2][];
      for (int _i = 0; _i < 2; _i++)
      {
        arrLine[_i] = new double[3];
      }

      var zero_point_Ptr = new double[3] { top1[0], top1[1], top1[2] };
      var arrow_Ptr = new double[3] { top1[0], top1[1], top1[2] };

      if (typ == LineOrientation.HORIZ)
      {
        this.calcang(0);
      }
      else
      {
        this.calcang(Const.M_Pi_2);
      }

      bCAD.setLineWidth(this.dim.dimW);
      bCAD.setLinePattern("Solid");
      bCAD.setColor(this.dim.dimPc);

      iBase = typ == LineOrientation.HORIZ ? 0 : 1;
      iThe2 = typ == LineOrientation.HORIZ ? 1 : 0;

      double top19 = 0;
      double dim_tdeltt = 0;
      Vectmatr.vectCopy(extLine1[0], top1);
      Vectmatr.vectCopy(extLine2[0], top2);
      extLine1[1][iBase] = top1[iBase];
      extLine2[1][iBase] = top2[iBase];
      top19 = top1[iThe2] < top3[iThe2] ? this.dim.dimEnd : -this.dim.dimEnd;
      dim_tdeltt = top2[iThe2] < top3[iThe2] ? this.dim.dimEnd : -this.dim.dimEnd;
      extLine1[1][iThe2] = top3[iThe2] + top19;
      extLine2[1][iThe2] = top3[iThe2] + dim_tdeltt;
      arrLine[0][iThe2] = top3[iThe2];
      arrLine[1][iThe2] = top3[iThe2];
      arrLine[0][iBase] = top1[iBase];
      arrLine[1][iBase] = top2[iBase];
      if (System.Math.Abs(top2[iBase] - top1[iBase]) < 1.5 * this.dim.dimArr)
      {
        arrLine[1][iBase] += top2[iBase] > top1[iBase] ? 1.5 * this.dim.dimArr : -1.5 * this.dim.dimArr;
        arrow_Ptr[iBase] = arrLine[1][iBase];
      }
      else
      {
        arrow_Ptr[iBase] = top1[iBase];
      }
      extLine1[0][2] = extLine1[1][2] = extLine2[0][2] = extLine2[1][2] = arrLine[0][2] = arrLine[1][2] = top1[2];

      var group_blockHolder = new List<int>();

      bCAD.setLineWidth(this.dim.dimW);
      group_start = bCAD.createLine(extLine1[0], extLine1[1]);
      group_blockHolder.Add(group_start);
      group_start = bCAD.createLine(extLine2[0], extLine2[1]);
      group_blockHolder.Add(group_start);
      group_start = bCAD.createLine(arrLine[0], arrLine[1]);
      group_blockHolder.Add(group_start);

      zero_point_Ptr[iBase] = top1[iBase];
      zero_point_Ptr[iThe2] = top3[iThe2];

      if (addDotInBase)
      {
        group_start = this.arrowGroup(zero_point_Ptr, zero_point_Ptr, DimensionDraw.dim_dot);
        if (group_start >= 0)
          group_blockHolder.Add(group_start);
      }

      // The start "0" needs both addStartZero and zeroInBase; textStyle and mainDim are switched
      // to GOST and "0" for one text2grp call, then restored, and the line colour is set again.
      if (addStartZero)
      {
        if (zeroInBase) {
          dim_style_old = this.dim.textStyle;
          this.dim.textStyle = DimensionDraw.dim_GOST;
          var str = this.dim.mainDim;
          this.dim.mainDim = "0";
          zero_point_Ptr[iThe2] -= typ == LineOrientation.HORIZ ? this.dim.dim_h / 2 : -this.dim.dim_h / 2;
          zero_point_Ptr[iBase] += top1[iBase] > top2[iBase] ? this.dim.dim_w : -bCAD.textLength(this.dim.mainDim, "DEFAULT", this.dim.dim_w);
          this.calcang(System.Math.Abs(this.txta));
          group_start = this.text2grp(zero_point_Ptr, 0);
          group_blockHolder.Add(group_start);
          this.dim.textStyle = dim_style_old;
          this.dim.mainDim = str;
          bCAD.setColor(this.dim.dimPc);
        }
      }

      zero_point_Ptr[iThe2] = arrow_Ptr[iThe2] = top3[iThe2];
      zero_point_Ptr[iBase] = top2[iBase];

      double oldTextWidth = bCAD.setTextLineWidth(this.dim.dimW);
      group_start = this.arrowGroup(zero_point_Ptr, arrow_Ptr, this.dim.arrow);
      group_blockHolder.Add(group_start);

      // writing text

      dim_style_old = this.dim.textStyle;
      // The value is centred dimEnd plus half its length beyond the dimension line, away from
      // top2, and half a height across the extension line.
      this.dim.textStyle = DimensionDraw.dim_GOST;

      dim_rtoldir = top2[iThe2] < top3[iThe2] ? dim_rtoldir + getDimTextLen() / 2 : -dim_rtoldir - getDimTextLen() / 2;

      zero_point_Ptr[iBase] += typ == LineOrientation.HORIZ ? this.dim.dim_h / 2 : -this.dim.dim_h / 2;
      zero_point_Ptr[iThe2] += dim_rtoldir;
      this.calcang(System.Math.Abs(this.txta - Const.M_Pi_2));

      group_start = this.text2grp(zero_point_Ptr, 0);

      this.dim.textStyle = dim_style_old;
      group_blockHolder.Add(group_start);

      bCAD.setTextLineWidth(oldTextWidth);

      if (group_blockHolder.Count == 0)
        return -1;

      return bCAD.makeGroup(group_blockHolder);
    }

    /// <summary>
    /// Draws a numbered balloon: a line from basePoint with an arrow tipped there, a circle of
    /// radius half2 just past the end, and mainDim centred in it; returns −1 for empty mainDim. The
    /// group's bounds are added to the static rectangle list for later calls.
    /// </summary>
    public virtual int newFurCallout(double[] basePoint, double[] end)
    {
      if (this.dim.mainDim == null || this.dim.mainDim.Length == 0)
        return -1;

      double[] bp = new double[3];
      double[] ed = new double[3];
      double len = Vectmatr.vectDist2(basePoint, end);

      double half = 1.5 * this.dim.dimArr;
      double dX = end[0] - basePoint[0];
      double dY = end[1] - basePoint[1];

      // Leaders shorter than 1.5·dimArr are replaced by one of that length pointing away from end.
      if (len < half)
      {
        double[] tmp = new double[3];
        tmp[0] = basePoint[0] - (dX / len) * half;
        tmp[1] = basePoint[1] - (dY / len) * half;
        Vectmatr.vectCopy(bp, basePoint);
        Vectmatr.vectCopy(ed, tmp);
      }
      else
      {
        Vectmatr.vectCopy(bp, basePoint);
        Vectmatr.vectCopy(ed, end);
      }
      bp[2] = ed[2] = basePoint[2];

      double[] dir = new double[2];

      if (dX == 0)
      {
        dir[0] = 0;
      }
      else if (dX < 0)
      {
        dir[0] = -1;
      }
      else
      {
        dir[0] = 1;
      }

      if (dY == 0)
      {
        dir[1] = 0;
      }
      else if (dY < 0)
      {
        dir[1] = -1;
      }
      else
      {
        dir[1] = 1;
      }

      double mainLen = bCAD.textLength(this.dim.mainDim, "DEFAULT", this.dim.dim_w) + System.Math.Sin(this.dim.dimIt) * this.dim.dim_h;
      // Circle radius: half the text width with slant, at least half the text height; e.g. width 8
      // and height 5 give 4.
      double half2 = mainLen >= this.dim.dim_h ? (mainLen / 2) : (this.dim.dim_h / 2);

      // Overlap test box: the leader's span out to the circle's far side, with a band 2·half2 deep
      // around the lower y when the leader has any x component, else around the left x. If it
      // crosses a stored box the end moves by −2·(dX, dY), which for a full-length leader mirrors
      // end through basePoint, e.g. base (0,0), end (10,0) → (−10,0); the new place is not tested
      // again.
      if (DimensionDraw._rectList.Count > 0)
      {
        double[] tmp = new double[3];
        Vectmatr.vectCopy(tmp, ed);
        tmp[0] += half2 * 2 * dir[0];
        tmp[1] += half2 * 2 * dir[1];

        double minX = System.Math.Min(bp[0], tmp[0]);
        double minY = System.Math.Min(bp[1], tmp[1]);

        double maxX = System.Math.Max(bp[0], tmp[0]);
        double maxY = System.Math.Max(bp[1], tmp[1]);

        double width;
        double height;
        if (dir[0] != 0)
        {
          minY -= half2;
          height = half2 * 2;
          width = maxX - minX;
        }
        else
        {
          minX -= half2;
          height = maxY - minY;
          width = half2 * 2;
        }

        ClipRect rec = new ClipRect(minX, minY, width, height);

        bool cross = false;

        for (int i = 0; i < DimensionDraw._rectList.Count; i++)
        {
          ClipRect cr = DimensionDraw._rectList[i];
          bool crossed = rec.crossrect(cr);
          if (crossed)
          {
            cross = true;
            break;
          }
        }

        if (cross)
        {
          ed[0] -= dX * 2;
          ed[1] -= dY * 2;
        }
      }

      bCAD.setLineWidth(this.dim.dimW);
      bCAD.setLinePattern("Solid");
      bCAD.setColor(this.dim.dimPc);

      List<int> _items = new List<int>();

      int _ = bCAD.createLine(bp, ed);
      _items.Add(_);

      _ = this.arrowGroup(bp, ed, this.dim.arrow);

      _items.Add(_);

      len = Vectmatr.vectDist2(bp, ed);
      // The circle centre is half2 beyond ed along the leader, so the circle touches the leader's
      // end.
      bp[0] = ed[0] + (ed[0] - bp[0]) / len * half2;
      bp[1] = ed[1] + (ed[1] - bp[1]) / len * half2;

      bCAD.setLineWidth(this.dim.dimW);
      _ = bCAD.createCircleA(bp, half2);
      _items.Add(_);

      bCAD.setColor(this.dim.dimCh);
      bp[1] -= this.dim.dim_h / 2;
      bp[0] -= mainLen / 2;

      double ang = -Vectmatr.matr_z_angle(bCAD.getTform());
      _ = bCAD.createText2D(bp, this.dim.mainDim, this.dim.dim_w, this.dim.dim_h, ang, this.dim.dimIt, "DEFAULT");
      _items.Add(_);

      if (_items.Count == 0)
        return -1;

      // The stored rectangle is the bounding box bCAD reports for the created items.
      double[] min = new double[3];
      double[] max = new double[3];
      bCAD.getObjectsBound(_items, min, max);

      len = max[0] - min[0];
      double wid = max[1] - min[1];

      ClipRect cr2 = new ClipRect(min[0], min[1], len, wid);
      DimensionDraw._rectList.Add(cr2);

      return bCAD.makeGroup(_items);
    }
  }
}
