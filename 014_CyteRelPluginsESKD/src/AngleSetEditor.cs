using System;
using CyteRel.bCAD4;
using drarebex.geom;
using dim;
using drarebex;
using CyteRel.Plugins.ESKD.Dimensions;
using DimSettings = CyteRel.Plugins.ESKD.Dimensions.DimSettings;
using CyteRel.Plugins.ESKD.Properties;

namespace CyteRel.Plugins.ESKD
{
  public class AngleSetEditor : DimEditor
  {
    private AngleEditorState _state;

    private AngleForm _form;

    private double[] _center = new double[3];
    private double[] _begin = new double[3];
    private double[] _end = new double[3];

    private bool _first = true;
    private bool _quary = DimSettings.Default.AngleDimQuery;

    /// <summary>
    /// This is the off-screen point where the preview text group is built before it is moved to the
    /// cursor.
    /// </summary>
    double[] initBP = new double[] { -1000, -1000, 0 };

    internal double[] insert = new double[3];

    private enum AngleEditorState { Object, Text }

    #region SEPARATE POINTS METHODS FOR DimensionDialogTest HANDLE

    public virtual void setVertex(double[] c, double[] b, double[] e)
    {
      Vectmatr.vectCopy(_center, c);
      Vectmatr.vectCopy(_begin, b);
      Vectmatr.vectCopy(_end, e);
    }

    #endregion

    //-------------------------------------------------------------
    public AngleSetEditor(bCADEditor apiEditor, DimensionParam dm)
      : base(apiEditor)
    {
      OnExitToDo = drarebex.util.editor.OnExitBehaviour.CALL_ONINIT; //DEFAULT
      ctxt = apiEditor;
      setDimParam(dm);

      setStatusString(DimStrings.ID_SEL_ARC);
    }

    //-------------------------------------------------------------
    public override void onInit()
    {
      base.onInit();

      // This removes the temporary text group made by objectInit or drawCursor, so no preview is
      // left behind.
      if (_obj != -1) bCAD.deleteObject(_obj);
      _obj = -1;
      setStatusString(DimStrings.ID_SEL_ARC);

      _state = AngleEditorState.Object;

      setOnKeyboardAction(onKeybNone);
    }

    //-------------------------------------------------------------
    private void objectInit()
    {
      bCAD.setTformByView();

      double[] p = { -1000, -1000, 0 };

      DimensionDraw dd = new DimensionDraw(_dimParam);

      // Calculations - for angle it is parallel with desired angle
      dd.calcang(0);

      // Create it
      bCAD.setTemp(true);
      // The group is built at a fixed off-screen point and is then moved by the fantom transform
      // to follow the cursor.
      _obj = dd.text2grp(p, _dimParam.dframe);
      bCAD.setTemp(false);

      // Save hight and width for calculations and for size manipulation
      frame_w = dd.frame_w;
      // The frame sizes are kept so the text can be moved and resized later.
      frame_h = dd.frame_h;

      // Set current point (Cursor will drag it)
      var view = bCAD.getTform();
      // p is brought into view space with the inverse transform, so the fantom's start point
      // agrees with where the group was built.
      view.tformVector(p, p, true);
      _fantom = new drarebex.util.editor.FantomMove(p);
      setEditTransf(_fantom);
      setEditObjects(bCAD.analyseGroup(_obj));
    }

    //-------------------------------------------------------------
    private void createAngleDim()
    {
      double[] temp = new double[3];
      bCAD.setTformByView(); //Transformation object

      // Prepare points
      var tf = bCAD.getTform();
      //save view of points
      tf.tformVector(_center, _center);
      tf.tformVector(_begin, _begin);
      tf.tformVector(_end, _end);
      tf.tformVector(temp, insert);

      // All points are set to the center's z so the dimension lies flat in the arc's plane in view
      // space.
      _begin[2] = _end[2] = temp[2] = _center[2]; //make coordinates similar in z axis

      DimensionDraw dd = new DimensionDraw(_dimParam);
      // The current layer and context are saved before the dimension layer is set, then restored
      // after the dimension is created.
      drarebex.ContextSaver saved = new drarebex.ContextSaver();

      // Create layer for new window
      string dimensionLayer = Strings.IDS_DIMENSIONS;
      bCAD.createLayer(dimensionLayer);
      bCAD.setLayer(dimensionLayer, true, true);

      // Create dimension of the given size and direction
      dd.new_angle(_center, _begin, _end, temp);

      //restore context
      saved.revert();
      
      //Create View for new elements
      bCAD.fixState(0);
    }

    //-------------------------------------------------------------
    private void getPoints(ELARC arc)
    {
      //calculate matrix
      var match_Matr = new Tform();
      // The shift moves the arc center to the origin, so the rotations below turn about the arc
      // center.
      match_Matr.shift(-arc.center[0], -arc.center[1], -arc.center[2]);

      // Change for row calculations
      double[] center = new double[3];
      match_Matr.tformVector(center, arc.center);

      //Get analog of dirX and dirZ from bCAD arc
      double[] X = new double[3];
      match_Matr.tformVector(X, arc.X_axis);
      double[] Y = new double[3];
      match_Matr.tformVector(Y, arc.Y_axis);

      //Get analog of dirY from bCAD arc
      double[] BtoA = new double[3];
      // The normal of the arc plane is built from the arc's X and Y axes. It is used to rotate the
      // arc into a flat XY position, so begin and end can be found with 2D rotation.
      Tform.calcNormal(BtoA, Y, center, X); //Get normal vector...

      //rotate points for planar arc
      double[] rotation = new double[16];
      Tform.matrNmatr(rotation, center, BtoA[0], BtoA[1], BtoA[2], true);

      Tform.matrMatrix(match_Matr.dir, match_Matr.dir, rotation);
      Tform.matrNmatr(rotation, center, BtoA[0], BtoA[1], BtoA[2], false);

      //bugfix trans form matrices
      Tform.matrMatrix(match_Matr.inv, rotation, match_Matr.inv);

      // rotating to initial position for angle caclulation
      match_Matr.tformVector(center, arc.center);
      match_Matr.tformVector(X, arc.X_axis);

      //Catch start points
      double cosA = Math.Cos(arc.b_angle);
      double sinA = Math.Sin(arc.b_angle);

      Vectmatr.vectCopy(_begin, center);

      //get start points by angles calculations
      _begin[0] = center[0] + (X[0] - center[0]) * cosA - (X[1] - center[1]) * sinA;
      _begin[1] = center[1] + (X[1] - center[1]) * cosA + (X[0] - center[0]) * sinA;

      //Catch end points
      cosA = Math.Cos(arc.e_angle);
      sinA = Math.Sin(arc.e_angle);

      Vectmatr.vectCopy(_end, center);

      //get end points by angles calculations
      _end[0] = center[0] + (X[0] - center[0]) * cosA - (X[1] - center[1]) * sinA;
      _end[1] = center[1] + (X[1] - center[1]) * cosA + (X[0] - center[0]) * sinA;

      //Get angles from points
      double b_angle = arc.b_angle;
      double e_angle = arc.e_angle;

      while (b_angle > e_angle) e_angle += mth_2pi;

      // Midpoint of the arc's sweep, taken after e_angle was raised above b_angle so the arc
      // crossing zero still gives a point on the arc. Example: b=350°, e=10° becomes e=370°,
      // mid=360°.
      double md_angle = b_angle + (e_angle - b_angle) / 2; //Point calculation

      cosA = Math.Cos(md_angle);
      sinA = Math.Sin(md_angle);

      //Calculation of central point (btwn begin and end)
      double[] md_pointArc = new double[3];
      md_pointArc[0] = center[0] + (X[0] - center[0]) * cosA - (X[1] - center[1]) * sinA;
      md_pointArc[1] = center[1] + (X[1] - center[1]) * cosA + (X[0] - center[0]) * sinA;
      md_pointArc[2] = 0;

      //Set coordinates in the right order
      Vectmatr.vectCopy(_center, arc.center);     //Points get info

      // Begin, end and midpoint are mapped back to world space with the inverse transform.
      match_Matr.tformVector(_begin, _begin, true);
      match_Matr.tformVector(_end, _end, true);
      match_Matr.tformVector(md_pointArc, md_pointArc, true);

      //calculate matrix
      bCAD.setTformByView();
      match_Matr = bCAD.getTform();

      match_Matr.tformVector(center, _center); //center = center arc
      match_Matr.tformVector(X, _begin); //X = begin arc
      match_Matr.tformVector(Y, _end); //Y = end arc
      match_Matr.tformVector(md_pointArc, md_pointArc); //md_pointArc = central point arc

      //Get abs angles and if b_angle > arc.e_angle, catch a new begin and end point
      b_angle = DimensionConst.getAbsoluteAngle(X[0], X[1], center[0], center[1]);
      e_angle = DimensionConst.getAbsoluteAngle(Y[0], Y[1], center[0], center[1]);
      md_angle = DimensionConst.getAbsoluteAngle(md_pointArc[0], md_pointArc[1], center[0], center[1]);

      // Angles are made relative to begin and wrapped into [0, 2π) so the midpoint and end can be
      // compared as sweep lengths from begin.
      md_angle -= b_angle;
      if (md_angle < 0) md_angle += mth_2pi;

      e_angle -= b_angle;
      if (e_angle < 0) e_angle += mth_2pi;

      // If the midpoint lies outside the begin-to-end sweep measured counter-clockwise in view
      // space, the view reversed the arc's direction, so begin and end are swapped to keep the
      // dimension on the arc's own side.
      if (md_angle > e_angle)
      {
        //swap
        Vectmatr.vectCopy(center, _begin);
        Vectmatr.vectCopy(_begin, _end);
        Vectmatr.vectCopy(_end, center); //swap begin and fin point
      }
    }

    //-------------------------------------------------------------
    private void getDim()
    {
      // The stored object is read as an arc. _obj holds a pick made with pickElarc.
      ELARC arc = (ELARC)WIRE.attach((bCAD)ctxt, _obj, WIRE.attach_info);
      getPoints(arc);

      // Get Degree value
      double b = arc.b_angle;
      double e = arc.e_angle;

      double angle = 0;
      // A full circle gives 2π regardless of its stored angles. Otherwise a begin past the end
      // wraps, e.g. b=5.5, e=0.5 gives 2π-5.0.
      if ((arc.ela_type & ELARC.ela_complete) > 0) // if arc is full circle
        angle = mth_2pi;
      else if (b > e) //if b_angle > e_angle
        angle = mth_2pi - (b - e);
      else
        angle = Math.Abs(e - b);

      double dim = angle * 180 / Math.PI; // Degrees
      // Truncation, not rounding: 45.999° shows as 45° 59', never as 46° 00'.
      int iDim = (int)dim;

      _dimParam.mainDim = iDim + "\x00B0 "; // Add degree angle

      dim = (dim - iDim) * 60; // Minutes: im-angle -> minutes/60'
      iDim = (int)dim;

      string angleMinutes = iDim + "'";
      // A length of 2 means a single digit plus the apostrophe, so "5'" becomes "05'"; two-digit
      // minutes are left as they are.
      if (angleMinutes.Length == 2)
          angleMinutes = "0" + angleMinutes; // Add 0 if only 1 symmbol

      _dimParam.mainDim += angleMinutes; // Main dimension calculation

      // Tolerances are cleared for every new arc, so values entered for the previous dimension are
      // not carried over.
      _dimParam.tolUp = string.Empty; // Upper tolerance text
      _dimParam.tolDw = string.Empty; // Lower tolerance text
    }

    //-------------------------------------------------------------
    public override bool Setup()
    {
      // Prepare form and dim params for it
      _form = new AngleForm();
      _form.prepareAngleDim(_dimParam.mainDim);

      // Show form and wait user
      var dr = ((bCAD)ctxt).ShowModalForm(_form);

      // if result ok - Create dimension by anw and user parameters
      if (dr == System.Windows.Forms.DialogResult.OK)
      {
        //Fill data
        _dimParam.mainDim = _form.MainAngle;
        _dimParam.tolUp = _form.UpText;
        _dimParam.tolDw = _form.DwText;
        //Save query state
        _quary = _form.Query;
      }

      return dr == System.Windows.Forms.DialogResult.OK;
    }

    //-------------------------------------------------------------
    public override void onLButtonDw(int nFlags, double[] world)
    {
      applyObjectSnap(nFlags, world);
      base.onLButtonDw(nFlags, world);

      // if selecting angle size arc to create dimension on it
      if (_state == AngleEditorState.Object)
      {
        // try select arc
        var obj = bCAD.getObject(world, bCAD.pickElarc, false);
        if (obj == null || obj.Length == 0) return; // if selected is not arc - return
        _obj = obj[0];

        // prepare angle value
        getDim();

        //if first or query state is open -> call setup
        if (_first || _quary) { _first = false; Setup(); }

        // init editor options as per dim text needed to modify
        objectInit();

        // Set state, status string is text prompt coordinates
        setStatusString(DimStrings.ID_TEXT_COORD);
        _state = AngleEditorState.Text;
        setOnKeyboardAction(onKeybVertex);

        return;
      }
      // In the Text state a left click is the placement point for the dimension text.
      Vectmatr.Vcopy(insert, world);

      // Создаем размер угла
      createAngleDim();
      // The editor resets to arc selection after each dimension, so several can be placed in a
      // row.
      onInit(); //Все по новой..
    }

    //-------------------------------------------------------------
    public override void onRButtonDw(int nFlags, double[] world)
    {
      // In the Text state, right click drops the current arc and returns to selection. Only in the
      // Object state does it leave the editor.
      if (_state == AngleEditorState.Text)
      {
        onInit();
        return;
      }

      onExit(drarebex.util.editor.EditorResult.CANCEL);
    }

    //-------------------------------------------------------------
    public override void onMouseWheel(int nFlags, short zDelta, double[] world)
    {
      // A wheel with no Shift or Ctrl zooms, so the cursor is re-sent at its last point instead of
      // the point under the wheel.
      bool zoom = ((nFlags & SHIFT_FLAG) == 0 &&
                   (nFlags & CONTROL_FLAG) == 0);

      if (zoom)
      {
        //Work only for move cursor (correct x9 and kb scale changing)
        base.onMouseMove(nFlags, _movePoint);
        return;
      }

      base.onMouseMove(nFlags, world);
    }

    //-------------------------------------------------------------
    public override void drawCursor(int x, int y)
    {
      // State 0 is Object, meaning nothing is picked yet, so only a marker is drawn.
      if (_state == 0)
      {
        base.drawMarker(x, y);
        return;
      }

      _screenScale = TfScreen.dir[0];

      //Convert and view points
      double[] dCenter = new double[3];
      TfView.tformVector(dCenter, _center);
      TfScreen.tformVector(dCenter, dCenter);

      double[] dBegin = new double[3];
      TfView.tformVector(dBegin, _begin);
      TfScreen.tformVector(dBegin, dBegin);

      double[] dEnd = new double[3];
      TfView.tformVector(dEnd, _end);
      TfScreen.tformVector(dEnd, dEnd);

      double[] sn = new double[3]; //snap point
      TfView.tformVector(sn, PointSnapped.Triplet);
      TfScreen.tformVector(sn, sn);

      // Calculatе arrows, text baseline and elements of angle size
      new_angle(dCenter, dBegin, dEnd, sn); // that sets _sna and _csa

      // When the text style is 0 the text is only moved, not rebuilt. Otherwise the group is
      // rebuilt each frame at the angle of txta.
      if (_dimParam.textStyle == 0)
        _fantom.update(PointSnapped.Triplet);
      else
      {
        DimensionDraw dd = new DimensionDraw(_dimParam);

        // Text is paralleled with angle
        dd.calcang(txta);

        // Create temporary angle
        if (_obj != -1) bCAD.deleteObject(_obj);

        bCAD.setTemp(true);
        _obj = dd.text2grp(initBP, _dimParam.dframe);
        bCAD.setTemp(false);

        // Add into bCAD
        setEditObjects(bCAD.analyseGroup(_obj));

        //update text moving and bring to snap point
        _fantom.update(PointSnapped.Triplet, _csa, _sna);
      }

      // Set to docad
      setEditTransf(_fantom);

      //correct screen point
      base.drawCursor(x, y);
    }
  }

  //-----------------------------------------------------------
}
