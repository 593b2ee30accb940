/*
 * An interactive editor that builds a linear dimension in a 3D view from a chain of clicks: a
 * first point, a direction, a second point and a text location. Mouse and key handlers drive the
 * state in _state. Each call to defineCoords works out every derived point again from the snapped
 * cursor, picks or keeps an orientation, and builds _sizeTform, a local frame in which start, end
 * and text lie in one plane. drawCursor replaces a temporary preview object on every redraw, and
 * the click in Text state creates the permanent one. All working points are fields that are reused
 * across calls, and _obj_size carries the id of the object currently shown.
 */
namespace CyteRel.Plugins.ESKD.Dimensions
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using drarebex.util.editor;
  using CyteRel.bCAD4;
  using drarebex.geom.g3D;
  using drarebex.geom;
  using drarebex.sys;

  /// <summary>
  /// Works on the snapped point, the view and screen transforms and the drawing calls of
  /// EditorGetPoint; every Point field is allocated once and then overwritten in place, so later
  /// steps of defineCoords read what earlier steps left in fields.
  /// </summary>
  internal class EditDimByViewBase : drarebex.util.editor.EditorGetPoint
  {
    /// <summary>
    /// Fallback length when the first and second points coincide; also the offset used to step
    /// along the view depth or along an axis when a second point is needed to define a line or a
    /// plane.
    /// </summary>
    internal const double _delta = 100.0;
    /// <summary>
    /// The four candidate text points, each with a PlaneType that says which plane it lies in; the
    /// init methods rewrite these PlaneType values on the shared objects and choose which
    /// candidates go into _txtPonts.
    /// </summary>
    protected internal PointSizePlane _txtPointVert;
    protected internal PointSizePlane _txtPointFront;
    protected internal PointSizePlane _txtPointSide;
    protected internal PointSizePlane _txtPointHorizont;
    /// <summary>
    /// Distance from _start to _end, or _delta when they coincide; used as the offset of the six
    /// axis points eXdir..eZinv from _start.
    /// </summary>
    protected internal double ln;

    /// <summary>
    /// Set by the click that enters Text and cleared by the next drawCursor; only while it is set
    /// do the countTextPoints* methods move past a candidate whose plane the view ray misses.
    /// </summary>
    protected bool _firstTxtPoint;
    /// <summary>
    /// The current base point of _txtPonts, cast so that its PlaneType can choose the frame in
    /// countSizeTformAndPoints*.
    /// </summary>
    protected internal PointSizePlane _tP;
    /// <summary>
    /// Result of the last countSizeTformAndPoints; when false, _s, _e and _t stay in world
    /// coordinates and drawCursor skips the rubber line.
    /// </summary>
    protected internal bool _sizeTformTrue;
    protected internal dim.LineOrientation _dir = dim.LineOrientation.al;
    /// <summary>
    /// Change only through setState, so that the status line always matches the state.
    /// </summary>
    protected internal EditChainState _state;
    protected internal dim.DimensionDraw _dimDraw;
    protected internal dim.DimensionParam _dimParam;
    /// <summary>
    /// Text frame width and height used by newDim, multiplied there by _screenScale.
    /// </summary>
    protected internal double frame_w;
    protected internal double frame_h;
    /// <summary>
    /// Candidate text points for the current orientation; BasePoint is the one used, and Space
    /// steps through them.
    /// </summary>
    protected internal drarebex.geom.g3D.PointsSet _txtPonts;
    protected internal drarebex.geom.g3D.Point _start;
    protected internal drarebex.geom.g3D.Point _end;
    /// <summary>
    /// _end projected onto the direction line through _start, refreshed by countDirectionPoint; it
    /// is the second end of the default text midpoint.
    /// </summary>
    protected internal drarebex.geom.g3D.Point _endRLine;
    protected internal drarebex.geom.g3D.Point _text;
    /// <summary>
    /// Created by the End click at the cursor point converted through TfView, then moved to the
    /// snapped point by onMouseMove.
    /// </summary>
    protected internal drarebex.util.editor.FantomMove _fantom;
    /// <summary>
    /// Points at plus and minus ln along the world axes from _start, rebuilt in every defineCoords;
    /// triples of them define the planes and frame axes for the fixed orientations.
    /// </summary>
    protected internal drarebex.geom.g3D.Point eXdir;
    protected internal drarebex.geom.g3D.Point eYdir;
    protected internal drarebex.geom.g3D.Point eZdir;
    protected internal drarebex.geom.g3D.Point eXinv;
    protected internal drarebex.geom.g3D.Point eYinv;
    protected internal drarebex.geom.g3D.Point eZinv;

    /// <summary>
    /// World origin and unit axis points taken into view and screen space; after subtraction and
    /// normalization _xS, _yS and _zS are the 2D screen directions of the world axes that countDir
    /// compares.
    /// </summary>
    protected internal drarebex.geom.g3D.Point _oV, _xV, _yV, _zV;
    protected internal drarebex.geom.g3D.Point _oS, _xS, _yS, _zS;
    /// <summary>
    /// Start, end and text in the local coordinates of _sizeTform while _sizeTformTrue holds; these
    /// are what gets drawn.
    /// </summary>
    protected internal drarebex.geom.g3D.Point _s, _e, _t;
    /// <summary>
    /// Direction vector of the dimension: a fixed unit axis for Horizontal, Vertical and Deeps, and
    /// end minus start for aligned mode.
    /// </summary>
    protected internal drarebex.geom.g3D.Point _dirPt, _dirPtV;
    protected internal drarebex.geom.g3D.Point _dirPtEnd, _dirPtEndV;
    protected internal drarebex.geom.g3D.Point _projTXT, _dirTXT, _dirZ;
    /// <summary>
    /// Unit 2D screen direction from the first point to the cursor.
    /// </summary>
    protected internal drarebex.geom.g3D.Point _dirCrsrS;
    /// <summary>
    /// View-space and screen-space copies; _eS holds the cursor offset from the first point in
    /// screen units, and that offset drives the Dir and End switching.
    /// </summary>
    protected internal drarebex.geom.g3D.Point _sV, _eV, _eRLV, _tV;
    protected internal drarebex.geom.g3D.Point _sS, _eS, _eSz, _tS, _eRLS;

    /// <summary>
    /// Frame in which the dimension is drawn; seeded from TfView at the first click and rebuilt by
    /// countSizeTform.
    /// </summary>
    protected internal drarebex.geom.g3D.TformAxis _sizeTform;
    /// <summary>
    /// Multiplier applied to all sizes in newDim, _arrow and _tick; set to 1.0 in the constructor.
    /// </summary>
    protected internal double _screenScale;
    /// <summary>
    /// Cosine, sine and angle of the text direction, written by clcang.
    /// </summary>
    protected internal double _csa, _sna;
    protected internal double txta;

    /// <summary>
    /// When true, the first click enters Dir so that the cursor picks the orientation, and End
    /// falls back to Dir when the cursor comes back near the first point; when false, the first
    /// click goes straight to End with the current _dir.
    /// </summary>
    protected internal bool DirAuto
    {
      get { return _dirAuto; }
      set { _dirAuto = value; }
    }

    private bool _dirAuto = true;
    /// <summary>
    /// Id of the object last made by _dimentionDraw; -1 means none exists.
    /// </summary>
    private int _obj_size;
    /// <summary>
    /// Whether the End click opens DimValueForm; after OK, the dialog's Query value replaces it.
    /// </summary>
    private bool _query;

    public EditDimByViewBase(bCADEditor apiEditor)
      : base(apiEditor)
    {
      // Turned off so that a picked point does not end the editor; the state machine goes back to
      // Start after each finished dimension instead.
      base.ExitOnPointed = false;

      setState(EditChainState.Start);
      _dimParam = new dim.DimensionParam();
      _txtPonts = new PointsSet();
      _start = new Point();
      _end = new Point();
      _endRLine = new Point();
      _text = new Point();

      // These PlaneType values are the ones aligned mode starts with; initDeeps, initHor and
      // initVert overwrite them on the same objects.
      _txtPointVert = new PointSizePlane(drarebex.geom.g3D.Const.PointYdir, SizePlaneEnum.Vertical);
      _txtPointFront = new PointSizePlane(drarebex.geom.g3D.Const.PointYinv, SizePlaneEnum.FrontBack);
      _txtPointSide = new PointSizePlane(drarebex.geom.g3D.Const.PointZdir, SizePlaneEnum.LeftRight);
      _txtPointHorizont = new PointSizePlane(drarebex.geom.g3D.Const.PointXdir, SizePlaneEnum.LeftRightY);
      eXdir = new Point();
      eYdir = new Point();
      eZdir = new Point();
      eXinv = new Point();
      eYinv = new Point();
      eZinv = new Point();
      _oV = new Point();
      _xV = new Point();
      _yV = new Point();
      _zV = new Point();
      _oS = new Point();
      _xS = new Point();
      _yS = new Point();
      _zS = new Point();
      _s = new Point();
      _e = new Point();
      _t = new Point();
      _dirPt = new Point();
      _dirPtV = new Point();
      _dirPtEnd = new Point();
      _dirPtEndV = new Point();
      _projTXT = new Point();
      _dirTXT = new Point();
      _dirZ = new Point();
      _dirCrsrS = new Point();
      _sV = new Point();
      _eV = new Point();
      _eRLV = new Point();
      _tV = new Point();
      _sS = new Point();
      _eS = new Point();
      _eSz = new Point();
      _tS = new Point();
      _eRLS = new Point();
      _sizeTform = new TformAxis();

      _screenScale = 1.0;

      // Start with no preview object, and with the value dialog enabled.
      _obj_size = -1;
      _query = true;
    }

    /// <summary>
    /// _dimDraw is built here rather than in the constructor, so the click and draw handlers depend
    /// on onInit having run.
    /// </summary>
    public override void onInit()
    {
      base.onInit();
      _dimDraw = new dim.DimensionDraw(_dimParam);
      _sizeTformTrue = false;
    }

    /// <summary>
    /// Aligned mode uses three candidates: Vert as index 0, Front as 1 and Side as 2. _dirPt is not
    /// set here because countDirectionPoint takes it from end minus start. PlaneType values stay as
    /// the last mode left them, and countSizeTformAndPointsAlign treats every type the same way.
    /// </summary>
    public void initAlign()
    {
      _dir = dim.LineOrientation.al;
      _txtPonts.Clear();
      _txtPonts.Add(_txtPointVert);
      _txtPonts.Add(_txtPointFront);
      _txtPonts.Add(_txtPointSide);

    }

    /// <summary>
    /// Depth mode: Side (TopBottomZ) is candidate 0 and Horizont (LeftRightZ) is candidate 1; the
    /// dimension runs along world Z.
    /// </summary>
    public void initDeeps()
    {
      _dir = dim.LineOrientation.Deeps;
      _txtPonts.Clear();
      _txtPointSide.PlaneType = SizePlaneEnum.TopBottomZ;
      _txtPointHorizont.PlaneType = SizePlaneEnum.LeftRightZ;
      _txtPonts.Add(_txtPointSide);
      _txtPonts.Add(_txtPointHorizont);
      _dirPt.LoadData(Vectmatr.vect_Zdir);
    }

    /// <summary>
    /// Horizontal mode: Front (TopBottomX) is candidate 0 and Horizont (FrontBackX) is candidate 1;
    /// the dimension runs along world X.
    /// </summary>
    public void initHor()
    {
      _dir = dim.LineOrientation.Horizontal;
      _txtPonts.Clear();
      _txtPointFront.PlaneType = SizePlaneEnum.TopBottomX;
      _txtPointHorizont.PlaneType = SizePlaneEnum.FrontBackX;
      _txtPonts.Add(_txtPointFront);
      _txtPonts.Add(_txtPointHorizont);
      _dirPt.LoadData(Vectmatr.vect_Xdir);
    }

    /// <summary>
    /// Vertical mode: Front (LeftRightY) is candidate 0 and Side (FrontBackY) is candidate 1; the
    /// dimension runs along world Y.
    /// </summary>
    public void initVert()
    {
      _dir = dim.LineOrientation.Vertical;
      _txtPonts.Clear();
      _txtPointSide.PlaneType = SizePlaneEnum.FrontBackY;
      _txtPointFront.PlaneType = SizePlaneEnum.LeftRightY;
      _txtPonts.Add(_txtPointFront);
      _txtPonts.Add(_txtPointSide);
      _dirPt.LoadData(Vectmatr.vect_Ydir);

    }

    /// <summary>
    /// Sets the state together with its prompt; Text and any other value show the text-coordinate
    /// prompt.
    /// </summary>
    protected internal void setState(EditChainState state)
    {
      _state = state;

      if (_state == EditChainState.Start)
      {
        this.setStatusString(DimStrings.ID_FIRST_POINT);
      }
      else if (_state == EditChainState.Dir)
      {
        this.setStatusString(DimStrings.ID_MOVE_TO_DIRECTION);
      }
      else if (_state == EditChainState.End)
      {
        setStatusString(DimStrings.ID_SECOND_POINT);
      }
      else
      {
        setStatusString(DimStrings.ID_TEXT_COORD);
      }

    }

    /// <summary>
    /// Runs on every cursor update. It stores the point for the current state, rebuilds the
    /// direction line, the axis points and the screen directions, may switch between Dir and End,
    /// works out the text candidates, and then builds _sizeTform and moves _s, _e and _t into it.
    /// </summary>
    public override void defineCoords(int nFlags, double[] world)
    {
      base.defineCoords(nFlags, world);

      switch (_state)
      {
        // In Start only the first point exists, so nothing else can be derived yet.
        case EditChainState.Start:
          PointSnapped.CopyTo(_start);
          return;
        // Dir takes the raw cursor rather than the snapped point, so the direction follows the
        // mouse freely.
        case EditChainState.Dir:
          _end.LoadData(world);
          break;
        case EditChainState.End:
          PointSnapped.CopyTo(_end);
          break;
        case EditChainState.Text:
          PointSnapped.CopyTo(_text);
          break;
      }//switch

      // The direction line and _endRLine have to be ready before the End branch below uses
      // _endRLine.
      countDirectionPoint();
      ln = Vectmatr.vectDist3(_start.Triplet, _end.Triplet);
      // Example: both points at the same place gives ln = 0, which is replaced by 100, so the axis
      // points stay apart and the planes they define remain valid.
      if (Tolerances.CompareDistance(ln, 0.0))
      {
        ln = _delta;
      }
      eXdir.CopyFrom(_start);
      eXdir.X += ln;
      eXinv.CopyFrom(_start);
      eXinv.X -= ln;
      eYdir.CopyFrom(_start);
      eYdir.Y += ln;
      eYinv.CopyFrom(_start);
      eYinv.Y -= ln;
      eZdir.CopyFrom(_start);
      eZdir.Z += ln;
      eZinv.CopyFrom(_start);
      eZinv.Z -= ln;
      _sV.LoadData(_start);
      _eV.LoadData(_end);

      _sV.ApplyTform(TfView, false);
      _eV.ApplyTform(TfView, false);
      _sS.LoadData(_sV);
      _sS.ApplyTform(TfScreen, false);
      _sS.Z = 0.0;
      // The cursor goes through view and screen space with Z zeroed, and the first point is
      // subtracted, so _dirCrsrS starts as the 2D screen offset of the cursor.
      _dirCrsrS.LoadData(world);
      _dirCrsrS.ApplyTform(TfView, false);
      _dirCrsrS.ApplyTform(TfScreen, false);
      _dirCrsrS.Z = 0.0;
      _dirCrsrS.Sub(_sS);
      // The unnormalized offset is kept in _eS for the distance thresholds below.
      _eS.LoadData(_dirCrsrS);
      _dirCrsrS.Normalize();

      _oV.LoadData(Vectmatr.vect_zero);
      _xV.LoadData(Vectmatr.vect_Xdir);
      _yV.LoadData(Vectmatr.vect_Ydir);
      _zV.LoadData(Vectmatr.vect_Zdir);

      _xV.ApplyTform(TfView, false);
      _oV.ApplyTform(TfView, false);
      _yV.ApplyTform(TfView, false);
      _zV.ApplyTform(TfView, false);
      _oS.LoadData(_oV);
      _xS.LoadData(_xV);
      _yS.LoadData(_yV);
      _zS.LoadData(_zV);

      _oS.ApplyTform(TfScreen, false);
      _xS.ApplyTform(TfScreen, false);
      _yS.ApplyTform(TfScreen, false);
      _zS.ApplyTform(TfScreen, false);

      // Z is zeroed before subtracting, so each axis direction is its 2D projection on screen.
      _oS.Z = _xS.Z = _yS.Z = _zS.Z = 0.0;
      _xS.Sub(_oS);
      _yS.Sub(_oS);
      _zS.Sub(_oS);
      _xS.Normalize();
      _yS.Normalize();
      _zS.Normalize();

      switch (_state)
      {
        case EditChainState.Dir:
          // The orientation is picked only once the cursor is far enough from the first point in
          // screen X or Y; until then the state stays Dir.
          if (Math.Abs(_eS.X) > SearchAreaDouble || Math.Abs(_eS.Y) > SearchAreaDouble)
          {
            dim.LineOrientation ori = countDir();

            switch (ori)
            {
              case dim.LineOrientation.Deeps:
                initDeeps();
                break;

              case dim.LineOrientation.Horizontal:
                initHor();
                break;

              case dim.LineOrientation.Vertical:
                initVert();
                break;

              default:
                initAlign();
                break;
            }//swicth ori

            // A chosen orientation moves to End, which waits for the second point.
            setState(EditChainState.End);
          }

          return;
        case EditChainState.End:

          // With automatic direction, bringing the cursor back within the smaller threshold of the
          // first point returns to Dir, so the orientation can be picked again and can replace one
          // forced by a key.
          if (_dirAuto && Math.Abs(_eS.X) < SearchArea && Math.Abs(_eS.Y) < SearchArea)
          {
            clearMarkObjects();
            setState(EditChainState.Dir);
          }

          PointSnapped.CopyTo(_end);

          // Default text spot is the midpoint of the first point and the projected end.
          _text.Middle(_start, _endRLine);
          // View-space slope of the line. Example: sV (0,0) and eV (10,2) give 0.2, below the
          // constant, so the text moves up by dim_h; a steep or vertical line takes the other
          // branch and the text moves left by dim_h.
          double ang = (_sV.Y - _eV.Y) / (_sV.X - _eV.X);
          if (Math.Abs(ang) < drarebex.geom.Const.cosM_Pi_4)
          {
            _text.Y += _dimParam.dim_h;
          }
          else
          {
            _text.X -= _dimParam.dim_h;
          }

          break;

        case EditChainState.Text:
          PointSnapped.CopyTo(_text);
          break;
      }//switch

      // Candidates are refreshed first so that BasePoint reflects the current cursor.
      countTextPoints();
      // _t refers to the chosen candidate object itself, so the transform below changes that
      // entry; countTextPoints reloads it on the next call.
      _t = _txtPonts.BasePoint;
      _s.LoadData(_start);
      _e.LoadData(_end);
      _tP = (PointSizePlane)_t;

      _tV.LoadData(_text);

      _tV.ApplyTform(TfView, false);
      // On success all three points move into the local frame.
      _sizeTformTrue = countSizeTformAndPoints();
      if (_sizeTformTrue)
      {
        _s.ApplyTform(_sizeTform, false);
        _e.ApplyTform(_sizeTform, false);
        _t.ApplyTform(_sizeTform, false);
        // Flattening Z onto _s.Z puts start, end and text in one plane of the frame.
        _e.Z = _t.Z = _s.Z;
      }
    }//defineCoords

    /// <summary>
    /// Redraws the cross and, in End and Text, rebuilds the temporary preview at the snapped point.
    /// </summary>
    public override void drawCursor(int x, int y)
    {
      drawCursorBase(x, y);
      drawCross(x, y, true);

      switch (_state)
      {
        case EditChainState.Start:
          break;

        case EditChainState.End:

          if (_sizeTformTrue)
          {
            // _e is taken back out of the local frame so that the rubber line ends at the world
            // end point.
            _eSz.LoadData(_e);
            _eSz.ApplyTform(_sizeTform, true);

            // The rubber line from the cursor to the end is drawn only for the fixed orientations.
            if (_dir != dim.LineOrientation.al)
            {
              drawLine(PointSnappedScrX, PointSnappedScrY, _eSz.Triplet);
            }
          }

          // The previous preview is removed before a new one is drawn, so only one temporary
          // object exists at a time.
          clearMarkObjects();
          PointSnapped.CopyTo(_text);
          _dimentionDraw(true);
          // The preview is handed to the editor with _fantom as its transform; _fantom is null
          // until the End click creates it.
          setEditObject(_obj_size);
          setEditTransf((Tform)_fantom);
          // Clearing this ends the candidate skipping for the text point that the click just
          // entered.
          _firstTxtPoint = false;
          break;
        case EditChainState.Text:
          clearMarkObjects();
          PointSnapped.CopyTo(_text);
          _dimentionDraw(true);
          setEditObject(_obj_size);
          setEditTransf((Tform)_fantom);
          _firstTxtPoint = false;
          break;
      }//switch
    }//drawCursor

    /// <summary>
    /// Computes the two wing points of an arrowhead whose tip is at beg and which opens toward end.
    /// The two constants are used as a cosine and sine pair that rotates the unit direction one way
    /// for fst and the other way for sec.
    /// </summary>
    public virtual void _arrow(double[] beg, double[] end, double[] sec, double[] fst)
    {
      double cosin = 0.984808;
      double sinus = 0.173648;
      // Both wings start as copies of beg, so any coordinate not written below keeps beg's value.
      Vectmatr.vectCopy(fst, beg);
      Vectmatr.vectCopy(sec, beg);
      // Length is clamped to at least 0.001 so that the division below always has a nonzero
      // divisor.
      double Len = Vectmatr.vectDist2(beg, end);
      if (Len <= 0.001)
      {
        Len = 0.001;
      }

      double dirX = end[0] - beg[0];
      double dirY = end[1] - beg[1];
      // Components below 0.001 of the length are set to zero, so nearly axis-parallel lines give
      // exactly axis-parallel wings.
      if (Math.Abs(dirX) < 0.001 * Len)
      {
        dirX = 0.0;
      }
      else
      {
        dirX /= Len;
      }

      if (Math.Abs(dirY) < 0.001 * Len)
      {
        dirY = 0.0;
      }
      else
      {
        dirY /= Len;
      }

      // Wing length is chosen so that its projection on the line equals dimArr times scale.
      // Example: beg (0,0), end (10,0) and dimArr 3 give Len about 3.046, fst (3, 0.529) and sec
      // (3, -0.529).
      Len = _dimParam.dimArr * _screenScale / cosin;
      fst[0] = beg[0] + Len * (dirX * cosin - dirY * sinus);
      fst[1] = beg[1] + Len * (dirY * cosin + dirX * sinus);
      sec[0] = beg[0] + Len * (dirX * cosin + dirY * sinus);
      sec[1] = beg[1] + Len * (dirY * cosin - dirX * sinus);
      return;
    }//arrow

    /// <summary>
    /// Computes a slash through beg at 45 degrees to the line: fst and sec are mirror images
    /// through beg, each at distance dimArr times scale.
    /// </summary>
    public virtual void _tick(double[] beg, double[] end, double[] sec, double[] fst)
    {
      double cosin = drarebex.geom.Const.cosM_Pi_4;
      fst[2] = sec[2] = beg[2];
      double len = Vectmatr.vectDist2(beg, end);
      double dirX = (end[0] - beg[0]) / len;
      double dirY = (end[1] - beg[1]) / len;

      // Example: beg (0,0), end (10,0) and dimArr 3 give fst (2.12, 2.12) and sec (-2.12, -2.12).
      len = _dimParam.dimArr * _screenScale;
      fst[0] = beg[0] + len * (dirX * cosin - dirY * cosin);
      fst[1] = beg[1] + len * (dirY * cosin + dirX * cosin);
      sec[0] = beg[0] - len * (dirX * cosin - dirY * cosin);
      sec[1] = beg[1] - len * (dirY * cosin + dirX * cosin);
      return;
    }//tick

    /// <summary>
    /// With textStyle 1 the text angle comes from mth_angle_0 of t1 to t2; any other style uses
    /// angle 0.
    /// </summary>
    public virtual void setang(double[] t1, double[] t2)
    {
      if (_dimParam.textStyle == 1)
      {
        _dimDraw.calcang(_dimDraw.mth_angle_0(t1, t2));
      }
      else
      {
        _dimDraw.calcang(0.0);
      }
    }//setang

    /// <summary>
    /// Draws an end mark at bg pointing toward en, in integer screen coordinates: 0 is a closed
    /// arrow, 1 is an open arrow and 3 is a tick; 2, 4 and any other value draw nothing.
    /// </summary>
    public virtual void arr2grp(double[] bg, double[] en, int type)
    {
      if ((type == 4) || (type == 2))
      {
        return;
      }

      double[] fst = new double[3];
      double[] sec = new double[3];

      double[] ret = null;

      switch (type)
      {
        case 0:
        case 1:

          // The wings are symmetric, so the order of fst and sec only changes which side each
          // array holds.
          this._arrow(bg, en, fst, sec);
          ret = new double[9];
          Vectmatr.vectCopy(ret, fst, 0);
          Vectmatr.vectCopy(ret, bg, 3);
          Vectmatr.vectCopy(ret, sec, 6);
          this.drawLine((int)ret[0], (int)ret[1], (int)ret[3], (int)ret[4]);
          this.drawLine((int)ret[3], (int)ret[4], (int)ret[6], (int)ret[7]);

          // The closed arrow adds the base line between the two wing tips.
          if (type == 0)
          {
            this.drawLine((int)ret[0], (int)ret[1], (int)ret[6], (int)ret[7]);
          }
          break;

        case 3:
          ret = new double[6];
          this._tick(bg, en, fst, sec);
          Vectmatr.vectCopy(ret, fst, 0);
          Vectmatr.vectCopy(ret, sec, 3);
          this.drawLine((int)ret[0], (int)ret[1], (int)ret[3], (int)ret[4]);
          break;

        default:
          break;
      }//switch
      return;
    }//arr2grp

    /// <summary>
    /// Draws a linear dimension in screen coordinates from points top1 and top2, with the dimension
    /// line passing through top3. Four segments are built in dlt: two extension lines and the two
    /// parts of the dimension line. Where the line parts go, and which way the end marks face,
    /// depends on whether the text fits between the ends.
    /// </summary>
    public virtual void newDim(double[] top1, double[] top2, double[] top3, dim.LineOrientation typ)
    {
      // dlt[k][0] and dlt[k][1] are the ends of segment k: 0 and 1 are the extension lines from
      // top1 and top2, and 2 and 3 are the parts of the dimension line.
      double[][][] dlt = new double[4][][];
      int i, j;
      for (i = 0; i < 4; i++)
      {
        dlt[i] = new double[2][];
        for (j = 0; j < 2; j++)
        {
          dlt[i][j] = new double[3];
        }

      }

      double[] cen = new double[3];
      double frm = (frame_w * _screenScale) / 2.0;

      // drKm is the measured coordinate (0 for Horizontal, otherwise 1) and gnKm is the other one,
      // along which the extension lines run.
      int drKm = typ == dim.LineOrientation.Horizontal ? 0 : 1;
      int gnKm = typ == dim.LineOrientation.Horizontal ? 1 : 0;

      // Half the text frame along the measured coordinate; frame style 2 in Horizontal adds a
      // quarter of the frame height.
      double ramka = typ == dim.LineOrientation.Horizontal ? (frame_w * _screenScale) / 2 : (frame_h * _screenScale) / 2;
      if (_dimParam.dframe == 2 && typ == dim.LineOrientation.Horizontal)
      {
        ramka += ((frame_h * _screenScale) / 4);
      }

      // Offset from the text point to where an outside leader ends; with textStyle 1 it is minus
      // half the frame width.
      double dlt_vlk = _dimParam.textStyle == 1 ? -frm : ramka;
      double min = Math.Min(top1[drKm], top2[drKm]);
      double max = Math.Max(top1[drKm], top2[drKm]);

      // In this style the extension lines start dimEnd before the dimension line instead of at the
      // measured points.
      if (_dimParam.italiano)
      {
        dlt[0][0][drKm] = top1[drKm];
        dlt[1][0][drKm] = top2[drKm];
        double dlt1 = top1[gnKm] < top3[gnKm] ? -_dimParam.dimEnd * _screenScale : _dimParam.dimEnd * _screenScale;
        double dlt2 = top2[gnKm] < top3[gnKm] ? -_dimParam.dimEnd * _screenScale : _dimParam.dimEnd * _screenScale;

        dlt[0][0][gnKm] = top3[gnKm] + dlt1;
        dlt[1][0][gnKm] = top3[gnKm] + dlt2;
      }
      else
      {
        Vectmatr.vectCopy(dlt[0][0], top1);
        Vectmatr.vectCopy(dlt[1][0], top2);
      }

      // Each extension line ends dimEnd past top3 on the far side from its own point.
      dlt[0][1][drKm] = top1[drKm];
      dlt[1][1][drKm] = top2[drKm];
      double dlt3 = top1[gnKm] < top3[gnKm] ? _dimParam.dimEnd * _screenScale : -(_dimParam.dimEnd * _screenScale);
      double dlt4 = top2[gnKm] < top3[gnKm] ? _dimParam.dimEnd * _screenScale : -(_dimParam.dimEnd * _screenScale);
      dlt[0][1][gnKm] = top3[gnKm] + dlt3;
      dlt[1][1][gnKm] = top3[gnKm] + dlt4;
      Vectmatr.vectCopy(cen, top3);
      dlt[2][0][gnKm] = top3[gnKm];
      dlt[2][1][gnKm] = top3[gnKm];
      dlt[3][0][gnKm] = top3[gnKm];
      dlt[3][1][gnKm] = top3[gnKm];

      // Text lies between the ends with room for both marks. Example: Horizontal, top1 (0,0), top2
      // (100,0), top3 (50,20), dimArr 5 and frame_w 20 give the parts 0 to 40 and 100 to 60,
      // leaving a gap of 20 around the text.
      if (top3[drKm] > min + _dimParam.dimArr * _screenScale && top3[drKm] - frm < max - _dimParam.dimArr * _screenScale)
      {
        dlt[2][0][drKm] = min;
        dlt[3][0][drKm] = max;
        dlt[2][1][drKm] = top3[drKm];
        dlt[3][1][drKm] = top3[drKm];

        // With textStyle 1 the line is not broken around the text.
        if (_dimParam.textStyle != 1)
        {
          dlt[2][1][drKm] -= ramka;
          dlt[3][1][drKm] += ramka;
        }//textstyle

        arr2grp(dlt[2][0], dlt[2][1], _dimParam.arrow);
        arr2grp(dlt[3][0], dlt[3][1], _dimParam.arrow);

        // For ticks, each part runs past its extension line by the tick's projection on the line.
        if (_dimParam.arrow == 3)
        {
          dlt[3][0][drKm] += _dimParam.dimArr * _screenScale * drarebex.geom.Const.cosM_Pi_4;
          dlt[2][0][drKm] -= _dimParam.dimArr * _screenScale * drarebex.geom.Const.cosM_Pi_4;
        }//Arrow tick
      }
      else if (max - min < 3.0 * _dimParam.dimArr * _screenScale)
      {
        // The span is under three mark lengths, so the marks sit outside and point inward; cen is
        // top3 moved to max for the second mark.
        cen[drKm] = max;

        // Text on the min side: one part leads from min out to the text, and the other runs from
        // min to 1.5 mark lengths beyond max.
        if (top3[drKm] < min)
        {
          dlt[2][0][drKm] = min;
          dlt[3][0][drKm] = min;
          dlt[2][1][drKm] = top3[drKm] + dlt_vlk;
          dlt[3][1][drKm] = max + _dimParam.dimArr * _screenScale * 1.5;
          arr2grp(dlt[2][0], dlt[2][1], _dimParam.arrow);
          arr2grp(cen, dlt[3][1], _dimParam.arrow);
        }
        else
        {
          // Text on the max side mirrors the case above.
          dlt[2][0][drKm] = min - _dimParam.dimArr * _screenScale * 1.5;
          dlt[2][1][drKm] = min;
          dlt[3][1][drKm] = min;
          dlt[3][0][drKm] = top3[drKm] - dlt_vlk;
          arr2grp(dlt[2][1], dlt[2][0], _dimParam.arrow);
          arr2grp(cen, dlt[3][0], _dimParam.arrow);
        }
      }
      else if (top3[drKm] < min)
      {
        // Text beyond min: a leader from the text to min, and a full line from max to min with
        // marks at both ends facing inward.
        dlt[2][0][drKm] = top3[drKm] + dlt_vlk;
        dlt[2][1][drKm] = min;
        dlt[3][0][drKm] = max;
        dlt[3][1][drKm] = min;

        arr2grp(dlt[3][0], dlt[3][1], _dimParam.arrow);
        arr2grp(dlt[3][1], dlt[3][0], _dimParam.arrow);

        if (_dimParam.arrow == 3)
        {
          dlt[3][0][drKm] += _dimParam.dimArr * drarebex.geom.Const.cosM_Pi_4 * _screenScale;
        }
      }
      else
      {
        // Text beyond max: a full line from max to min with inward marks, and a leader from min to
        // the text.
        dlt[2][0][drKm] = max;
        dlt[2][1][drKm] = min;
        dlt[3][0][drKm] = max;
        dlt[3][1][drKm] = top3[drKm] - dlt_vlk;

        arr2grp(dlt[2][0], dlt[2][1], _dimParam.arrow);
        arr2grp(dlt[2][1], dlt[2][0], _dimParam.arrow);
        if (_dimParam.arrow == 3)
        {
          dlt[2][1][drKm] -= _dimParam.dimArr * drarebex.geom.Const.cosM_Pi_4 * _screenScale;
        }//Arrow tick
      }//else

      // All four segments are drawn with coordinates truncated to integers.
      for (int k = 0; k < 4; k++)
      {
        this.drawLine((int)dlt[k][0][0], (int)dlt[k][0][1], (int)dlt[k][1][0], (int)dlt[k][1][1]);
      }
    }//newDim

    /// <summary>
    /// Draws a segment between the first two coordinates of each vector, truncated to integers.
    /// </summary>
    private void vec2grp(double[] v1, double[] v2)
    {
      drawLine((int)v1[0], (int)v1[1], (int)v2[0], (int)v2[1]);
    }//vec2grp

    /// <summary>
    /// Brings an angle down to at most pi/2 by steps of pi. Example: 2.5 becomes about -0.64.
    /// Negative inputs are left unchanged.
    /// </summary>
    private void clcang(double a)
    {
      this.txta = a;

      while (this.txta > Math.PI)
      {
        this.txta -= Math.PI;
      }

      if (this.txta > Math.PI / 2)
      {
        this.txta -= Math.PI;
      }

      _csa = Math.Cos(this.txta);
      _sna = Math.Sin(this.txta);
    }//clcang

    /// <summary>
    /// Point at radius r and the given angle around c, truncated to integers.
    /// </summary>
    private void getCoor(double[] c, double angle, double r, int[] coor)
    {
      coor[0] = (int)(c[0] + (r * Math.Cos(angle)));
      coor[1] = (int)(c[1] + (r * Math.Sin(angle)));
    }//getCoor

    /// <summary>
    /// Steps back one stage: Start cancels the editor, Dir and End drop the first point, and Text
    /// returns to End.
    /// </summary>
    public override void onRButtonDw(int nFlags, double[] world)
    {
      if (_state == EditChainState.Start)
      {
        onExit(EditorResult.CANCEL);
      }
      else if (_state == EditChainState.End || _state == EditChainState.Dir)
      {
        setState(EditChainState.Start);
        clearMarkObjects();
      }
      else
      {
        setState(EditChainState.End);
        clearMarkObjects();
      }
    }//onRButtonDn

    /// <summary>
    /// Advances the chain. Dimension parameters are read again from the host on every click, and
    /// the host transform is reset to identity before any state is handled.
    /// </summary>
    public override void onLButtonDw(int nFlags, double[] world)
    {
      base.onLButtonDw(nFlags, world);
      _dimDraw.DimParam.readBCADParam();
      CyteRel.bCAD4.bCAD.setTformIdentity();

      if (_state == EditChainState.Start)
      {
        PointSnapped.CopyTo(_start);
        // The view transform at the first click seeds the frame until countSizeTform rebuilds it.
        _sizeTform.CopyFrom(TfView);
        if (_dirAuto)
        {
          setState(EditChainState.Dir);
        }
        else
        {
          setState(EditChainState.End);
        }
        return;
      }
      else if (_state == EditChainState.Dir)
      {
        return;
      }
      else if (_state == EditChainState.End)
      {
        double[] pt;

        double[] workArr = new double[3];
        pt = workArr;

        // The cursor is converted through TfView, and the result becomes the anchor of the
        // FantomMove that follows the cursor during text placement.
        Vectmatr.Vcopy(pt, world);
        bCAD.setTformByView();
        TfView.tformVector(pt, pt, true);

        _fantom = new FantomMove(pt);
        setEditTransf(_fantom);

        bCAD.setTformByView();

        Vectmatr.Vcopy(pt, world);

        // The measured value is formatted from start and end, with the drawing scale applied when
        // inscale is set.
        if (_dimParam.inscale)
        {
          _dimParam.mainDim = dim.DimensionDraw.getDimText(_start.Triplet, _end.Triplet, _dimParam.dimPrec, _dir, _dimParam.Scale);
        }
        else
        {
          _dimParam.mainDim = dim.DimensionDraw.getDimText(_start.Triplet, _end.Triplet, _dimParam.dimPrec, _dir);
        }


        // OK takes the edited value, the two tolerances and the dialog's Query flag; cancel
        // returns and stays in End.
        if (_query)
        {
          DimValueForm dlg = new DimValueForm(_dimParam.mainDim);
          DialogResult rzlt = ((bCAD)ctxt).ShowModalForm(dlg);
          if (rzlt == DialogResult.OK)
          {
            _query = dlg.Query;
            _dimParam.mainDim = dlg.MainDim;
            _dimParam.tolDw = dlg.DwDim;
            _dimParam.tolUp = dlg.UpDim;
          }
          else
          {
            return;
          }
        }//if _query
        // _firstTxtPoint lets the next candidate pass skip planes the view ray cannot reach.
        setState(EditChainState.Text);
        _firstTxtPoint = true;
        return;
      }//if _state == End

      else if (_state == EditChainState.Text)
      {
        // The final click swaps the preview for a permanent dimension, fixes it, and resets
        // _obj_size so that the new object is not deleted by the next preview.
        clearMarkObjects();
        _dimentionDraw(false);
        bCAD.fixState(0);
        _obj_size = -1;
        setState(EditChainState.Start);
      }
    }//onLButtonDw

    /// <summary>
    /// Escape removes the preview, the letter keys force an orientation, and Space cycles the text
    /// candidates (with Shift it goes backward); any other key goes to the base editor.
    /// </summary>
    public override void onChar(char nChar)
    {
      bCAD.toggleCursor(false);
      bool shift = win32.getKbdShiftPressed();
      switch (nChar)
      {
        case (char)27:
          clearMarkObjects();
          break;

        // Each orientation key also accepts the other character labels listed with it; the key
        // acts only in Dir or End and then moves to End.
        case 'H':
        case 'h':
        case 'Ð':
        case 'ð':
        case 'Р':
        case 'р':
          if (_state == EditChainState.Dir || _state == EditChainState.End)
          {
            initHor();
            setState(EditChainState.End);
          }
          break;

        case 'V':
        case 'v':
        case 'Ì':
        case 'ì':
        case 'М':
        case 'м':
          if (_state == EditChainState.Dir || _state == EditChainState.End)
          {
            initVert();
            setState(EditChainState.End);
          }
          break;

        case 'D':
        case 'd':
        case 'Â':
        case 'â':
        case 'В':
        case 'в':
          if (_state == EditChainState.Dir || _state == EditChainState.End)
          {
            initDeeps();
            setState(EditChainState.End);
          }
          break;

        case 'S':
        case 's':
        case 'Û':
        case 'û':
        case 'Ы':
        case 'ы':
          if (_state == EditChainState.Dir || _state == EditChainState.End)
          {
            initAlign();
            setState(EditChainState.End);
          }
          break;

        case ' ':
          if (shift)
          {
            _txtPonts.GoBasePointPred(true);
          }
          else
          {
            _txtPonts.GoBasePointNext(true);
          }
          break;
        default:
          base.onChar(nChar);
          break;

      }//switch

      // The cursor update and redraw are replayed so that the preview reflects the key at once.
      onMouseMove(KEYBOARD_FLAG, PointCursor.Triplet);
      drawCursor(PointSnappedScrX, PointSnappedScrY);
    }//onChar

    /// <summary>
    /// Keeps the FantomMove, once it exists, at the snapped point.
    /// </summary>
    public override void onMouseMove(int nFlags, double[] world)
    {
      base.onMouseMove(nFlags, world);
      if (_fantom != null)
      {
        _fantom.update(PointSnapped.Triplet);
        setEditTransf(_fantom);
      }
    }//onMouseMove

    /// <summary>
    /// Builds the direction line. In aligned mode _dirPt is end minus start; otherwise it keeps the
    /// axis set by the init method or by countSizeTformAndPointsVert. _endRLine is then _end
    /// projected onto the line from _start through _start + _dirPt, and it is copied into view and
    /// screen space.
    /// </summary>
    protected virtual void countDirectionPoint()
    {
      if (_dir == dim.LineOrientation.al)
      {
        _dirPt.LoadData(_end);
        _dirPt.Sub(_start);
      }
      _dirPtV.LoadData(_dirPt);
      _dirPtV.ApplyTform(TfView, false);
      _dirPtEnd.LoadData(_start);
      _dirPtEnd.Shift(_dirPt);
      _dirPtEndV.LoadData(_dirPtEnd);
      _dirPtEndV.ApplyTform(TfView, false);
      _endRLine.CountProjection(_end, _start, _dirPtEnd);
      _eRLV.LoadData(_endRLine);
      _eRLV.ApplyTform(TfView, false);
      _eRLS.LoadData(_eRLV);
      _eRLS.ApplyTform(TfScreen, false);
    }

    /// <summary>
    /// Picks the world axis whose screen direction is closest to the cursor direction, ignoring
    /// sign. This method always returns Horizontal, Vertical or Deeps, so aligned mode comes from
    /// the S key or the initial value. Example: cursor (1,0) with xS (1,0), yS (0,1) and zS
    /// (0.71,0.71) gives 1, 0 and 0.71, which is Horizontal.
    /// </summary>
    protected virtual dim.LineOrientation countDir()
    {
      dim.LineOrientation ori = dim.LineOrientation.al;
      double cosX = Vectmatr.getCos(_dirCrsrS.Triplet, _xS.Triplet);
      double cosY = Vectmatr.getCos(_dirCrsrS.Triplet, _yS.Triplet);
      double cosZ = Vectmatr.getCos(_dirCrsrS.Triplet, _zS.Triplet);

      cosX = Math.Abs(cosX);
      cosY = Math.Abs(cosY);
      cosZ = Math.Abs(cosZ);

      // Strict comparisons send ties to the later axis: equal X and Y resolve to Y or Z.
      if (cosX > cosY)
      {
        if (cosX > cosZ)
        {
          ori = dim.LineOrientation.Horizontal;
        }
        else
        {
          ori = dim.LineOrientation.Deeps;
        }
      }
      else if (cosY > cosZ)
      {
        ori = dim.LineOrientation.Vertical;
      }
      else
      {
        ori = dim.LineOrientation.Deeps;
      }

      return ori;
    }//countDir

    /// <summary>
    /// Chooses the frame builder for the current orientation; the choice made inside it depends on
    /// _tP.PlaneType.
    /// </summary>
    protected virtual bool countSizeTformAndPoints()
    {
      bool ret = false;

      switch (_dir)
      {
        case dim.LineOrientation.Deeps:
          ret = countSizeTformAndPointsDeeps();
          break;
        case dim.LineOrientation.Horizontal:
          ret = countSizeTformAndPointsHoriz();
          break;
        case dim.LineOrientation.Vertical:
          ret = countSizeTformAndPointsVert();
          break;
        default:
          ret = countSizeTformAndPointsAlign();
          break;
      }//switch

      return ret;
    }//countTFormIvenPoints

    /// <summary>
    /// Aligned frame: the X axis runs toward _end, and the Y axis points from the start-end line
    /// toward the text, using _t's offset from its projection on that line.
    /// </summary>
    protected virtual bool countSizeTformAndPointsAlign()
    {
      bool ret = false;
      // The first frame is needed only for its normal in _dirZ; ret is replaced by the second
      // call.
      ret = _sizeTform.CountTform(_start, _end, _t);

      _dirZ.X = _dirZ.Y = 0.0;
      _projTXT.CountProjection(_t, _start, _end);
      _dirTXT.LoadData(_t);
      _dirTXT.Sub(_projTXT);
      _dirTXT.Shift(_start);
      _dirZ.CountNormal(_sizeTform);
      _dirZ.Shift(_start);

      // Every plane type builds the same frame here.
      switch (_tP.PlaneType)
      {
        case SizePlaneEnum.Vertical:
        default:
          ret = countSizeTform(_end, _dirTXT, _dirZ);
          break;
        case SizePlaneEnum.FrontBack:
          ret = countSizeTform(_end, _dirTXT, _dirZ);
          break;
        case SizePlaneEnum.LeftRight:
          ret = countSizeTform(_end, _dirTXT, _dirZ);
          break;
      }//switch
      return ret;
    }//countSizeTformAndPointsAlign

    /// <summary>
    /// TopBottomX uses X, Y and Z as the frame axes; FrontBackX uses X, Z and minus Y.
    /// </summary>
    protected virtual bool countSizeTformAndPointsHoriz()
    {
      bool ret = false;
      switch (_tP.PlaneType)
      {
        case SizePlaneEnum.TopBottomX:
        default:
          ret = countSizeTform(eXdir, eYdir, eZdir);
          break;
        case SizePlaneEnum.FrontBackX:
          ret = countSizeTform(eXdir, eZdir, eYinv);
          break;
      }
      return ret;
    }//countSizeTformAndPointsHoriz

    /// <summary>
    /// TopBottomZ uses minus Z, Y and X; LeftRightZ uses minus Z, minus X and Y.
    /// </summary>
    protected virtual bool countSizeTformAndPointsDeeps()
    {
      bool ret = false;
      switch (_tP.PlaneType)
      {
        case SizePlaneEnum.TopBottomZ:
          ret = countSizeTform(eZinv, eYdir, eXdir);
          break;
        case SizePlaneEnum.LeftRightZ:
        default:
          ret = countSizeTform(eZinv, eXinv, eYdir);
          break;
      }
      return ret;
    }//countSizeTformAndPointsDeeps

    /// <summary>
    /// Vertical resets the direction to world Y and its view copy before choosing: LeftRightY uses
    /// X, Y and Z, and FrontBackY uses Z, Y and minus X.
    /// </summary>
    protected virtual bool countSizeTformAndPointsVert()
    {
      bool ret = false;
      _dirPt.LoadData(Vectmatr.vect_Ydir);
      _dirPtV.LoadData(_dirPt);
      _dirPtV.ApplyTform(TfView, false);
      switch (_tP.PlaneType)
      {
        case SizePlaneEnum.LeftRightY:
          ret = countSizeTform(eXdir, eYdir, eZdir);
          break;
        case SizePlaneEnum.FrontBackY:
        default:
          ret = countSizeTform(eZdir, eYdir, eXinv);
          break;
      }
      return ret;
    }//countSizeTformAndPointsVert

    /// <summary>
    /// Fills the candidate text points for the current orientation.
    /// </summary>
    protected virtual void countTextPoints()
    {
      switch (_dir)
      {
        case dim.LineOrientation.Deeps:
          countTextPointsDeeps();
          break;
        case dim.LineOrientation.Horizontal:
          countTextPointsHoriz();
          break;
        case dim.LineOrientation.Vertical:
          countTextPointsVert();
          break;
        default:
          countTextPointsAlign();
          break;
      }//switch
    }//countTextPoints

    /// <summary>
    /// Sets each candidate to the point where the view depth line through _text meets that
    /// candidate's plane: Front uses the XY plane through _start, and Horizont uses the XZ plane.
    /// </summary>
    protected virtual void countTextPointsHoriz()
    {
      // p2 is _text moved _delta along the view depth and converted back, so _text and p2 define
      // the viewing ray.
      Point p2 = new Point(_text);
      p2.ApplyTform(TfView, false);
      p2.Z += _delta;
      p2.ApplyTform(TfView, true);
      double[] itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, eXdir.Triplet, eYdir.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointFront.LoadData(itC);
      }
      else
      {
        // No intersection: the candidate falls back to _text, and on the first text point it is
        // skipped if it is the current base point.
        _txtPointFront.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 0)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC

      itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, eXdir.Triplet, eZdir.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointHorizont.LoadData(itC);
      }
      else
      {
        _txtPointHorizont.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 1)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC
    }//countTexyPointsHoriz

    /// <summary>
    /// Horizont uses the XZ plane through _start and Side uses the ZY plane; the skip indices
    /// follow the order in initDeeps.
    /// </summary>
    protected virtual void countTextPointsDeeps()
    {
      Point p2 = new Point(_text);
      p2.ApplyTform(TfView, false);
      p2.Z += _delta;
      p2.ApplyTform(TfView, true);
      double[] itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, eXdir.Triplet, eZdir.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointHorizont.LoadData(itC);
      }
      else
      {
        _txtPointHorizont.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 1)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC

      itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, eZdir.Triplet, eYdir.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointSide.LoadData(itC);
      }
      else
      {
        _txtPointSide.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 0)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC
    }//countTexyPointsDeeps

    /// <summary>
    /// Front uses the XY plane through _start and Side uses the ZY plane; the skip indices follow
    /// the order in initVert.
    /// </summary>
    protected virtual void countTextPointsVert()
    {
      Point p2 = new Point(_text);
      p2.ApplyTform(TfView, false);
      p2.Z += _delta;
      p2.ApplyTform(TfView, true);
      double[] itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, eXdir.Triplet, eYdir.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointFront.LoadData(itC);
      }
      else
      {
        _txtPointFront.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 0)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC

      itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, eZdir.Triplet, eYdir.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointSide.LoadData(itC);
      }
      else
      {
        _txtPointSide.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 1)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC

    }//countTextPointsVert

    /// <summary>
    /// Aligned candidates lie in planes that contain the start-end line and one world axis: Y for
    /// Vert, Z for Front and X for Side. _s serves here only as the second plane point, and
    /// defineCoords reloads it afterward.
    /// </summary>
    protected virtual void countTextPointsAlign()
    {
      Point p2 = new Point(_text);
      p2.ApplyTform(TfView, false);
      p2.Z += _delta;
      p2.ApplyTform(TfView, true);
      _s.LoadData(_start);
      _s.Y += _delta;

      double[] itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, _s.Triplet, _end.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointVert.LoadData(itC);
      }
      else
      {
        _txtPointVert.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 0)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC

      _s.LoadData(_start);
      _s.Z += _delta;
      itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, _s.Triplet, _end.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointFront.LoadData(itC);
      }
      else
      {
        _txtPointFront.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 1)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC

      _s.LoadData(_start);
      _s.X += _delta;
      itC = Math3D.calcPlaneLineIntersectionPoint(_start.Triplet, _s.Triplet, _end.Triplet, _text.Triplet, p2.Triplet);
      if (itC != null)
      {
        _txtPointSide.LoadData(itC);
      }
      else
      {
        _txtPointSide.LoadData(_text);
        if (_firstTxtPoint && _txtPonts.BasePointIndex == 2)
        {
          _txtPonts.GoBasePointNext(true);
        }
      }//if itC

    }//countTextPointsAlign

    /// <summary>
    /// Builds _sizeTform at _s with axes toward dirX and dirY, then turns it by pi so that in view
    /// space the Z point is not below the start's view Z and the X point is not left of the start's
    /// view X.
    /// </summary>
    protected virtual bool countSizeTform(Point dirX, Point dirY, Point dirZ)
    {
      bool ret = false;
      Point dirXV = new Point();
      Point dirYV = new Point();
      Point dirZV = new Point();

      dirXV.LoadData(dirX);
      dirXV.ApplyTform(TfView, false);
      dirYV.LoadData(dirY);
      dirYV.ApplyTform(TfView, false);
      dirZV.LoadData(dirZ);
      dirZV.ApplyTform(TfView, false);

      ret = _sizeTform.CountTform(_s, dirX, dirY);
      if (ret)
      {
        // Z behind: when X already points right, turning about X flips Y and Z; otherwise turning
        // about Y flips X and Z. Either way Z ends in front and X ends pointing right.
        if (dirZV.Z < _sV.Z)
        {
          if (dirXV.X >= _sV.X)
          {
            _sizeTform.RotateTform(_start, dirX, Math.PI);
          }
          else
          {
            _sizeTform.RotateTform(_start, dirY, Math.PI);
          }
        }//if dirZV.Z < _sV.Z
        else
        {
          // Z in front but X pointing left: turning about Z flips X and Y.
          if (!(dirXV.X >= _sV.X))
          {
            _sizeTform.RotateTform(_s, dirZ, Math.PI);
          }
        }//else
      }//if ret
      return ret;
    }//countSizeTform

    /// <summary>
    /// Replaces the previous object. The frame is set so that local coordinates are placed
    /// correctly, and preview objects are created as temporary; the temporary mode is then always
    /// switched off.
    /// </summary>
    private void _dimentionDraw(bool cursor)
    {
      bCAD.deleteObject(_obj_size);
      bCAD.setTform(_sizeTform);

      if (cursor)
      {
        bCAD.setTemp(true);
      }
      _obj_size = dimentionDraw(_s, _e, _t, cursor);
      bCAD.setTemp(false);
    }

    /// <summary>
    /// Creates the dimension through _dimDraw and returns its id. The measured text is recomputed
    /// only in End, so in Text the dialog's value stays. textOnly selects the text-only variants.
    /// </summary>
    protected virtual int dimentionDraw(Point start, Point end, Point text, bool textOnly)
    {
      int ret = -1;
      switch (_dir)
      {
        // Depth is drawn as Horizontal because its frame's X axis runs along world Z.
        case dim.LineOrientation.Deeps:
          if (_state == EditChainState.End)
          {
            _dimParam.mainDim = _dimDraw.getDimText(start.Triplet, end.Triplet, dim.LineOrientation.Horizontal);
          }
          if (textOnly)
          {
            ret = _dimDraw.newDimText(end.Triplet, text.Triplet, dim.LineOrientation.Horizontal);
          }
          else
          {
            ret = _dimDraw.newDim(start.Triplet, end.Triplet, text.Triplet, dim.LineOrientation.Horizontal);
          }
          break;

        case dim.LineOrientation.Horizontal:
        case dim.LineOrientation.Vertical:
          if (_state == EditChainState.End)
          {
            _dimParam.mainDim = _dimDraw.getDimText(start.Triplet, end.Triplet, _dir);
          }
          if (textOnly)
          {
            ret = _dimDraw.newDimText(end.Triplet, text.Triplet, _dir);
          }
          else
          {
            ret = _dimDraw.newDim(start.Triplet, end.Triplet, text.Triplet, _dir);
          }
          break;

        // Aligned mode uses the sloped variants, which also take the start point.
        default:
          if (_state == EditChainState.End)
          {
            _dimParam.mainDim = _dimDraw.getDimText(start.Triplet, end.Triplet, _dir);
          }
          if (textOnly)
          {
            ret = _dimDraw.newSlopText(start.Triplet, end.Triplet, text.Triplet);
          }
          else
          {
            ret = _dimDraw.newSlop(start.Triplet, end.Triplet, text.Triplet);
          }
          break;
      }
      return ret;
    }//dimentionDraw

    /// <summary>
    /// Only an id above zero counts as an existing object, and it is reset after deletion so it is
    /// never deleted twice.
    /// </summary>
    public virtual void clearMarkObjects()
    {
      if (_obj_size > 0)
      {
        bCAD.deleteObject(_obj_size);
        _obj_size = -1;
      }
    }

    /// <summary>
    /// The preview is removed before the base editor exits.
    /// </summary>
    public override void onExit(EditorResult res)
    {
      clearMarkObjects();
      base.onExit(res);
    }

    /// <summary>
    /// The flow is Start, then Dir (with automatic direction), then End, then Text, then back to
    /// Start; the declaration order differs, so nothing should depend on the numeric values.
    /// </summary>
    protected internal enum EditChainState
    {
      Start, End, Text, Dir
    }
  }//class EditDimByViewBase
}//namespace CyteRel.Plugins.ESKD.Dimensions
