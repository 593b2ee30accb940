/*
 * Runs an interactive placement editor that moves a furniture binding, or an existing object list,
 * inside a room and drops it where the user clicks. onInit inserts a temporary copy and reads the
 * room and object bounds. It then works out which face or height the object may slide on, and
 * builds the candidate snap points from the rotated bounding box. Each mouse move runs
 * updatePoints, which projects the cursor into the room, clamps it per axis and, when allowed,
 * slides it against already placed objects. The resulting start and end points go into the shared
 * InsertTform, which drawCursor previews. A left click commits through insertObject; Space and
 * Ctrl+Space change the snap point, rotation or wall.
 */
namespace CyteRel.Plugins.Furniture.CPlacer {
  using drarebex.geom;
  using drarebex.geom.g3D;
  using drarebex.util;
  using drarebex.util.editor;
  using CyteRel.bCAD4;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using Win32Api;

  /// <summary>
  /// The editor has two phases, keyed by m_firstInsert. Before the first click, m_tmpObj is a
  /// temporary binding on the temporary layer. After it, m_tmpObj is the real binding, and each
  /// further click stamps a transformed copy of it.
  /// </summary>
  public class InsertEditorOld : CurEditor {
    /// <summary>
    /// Placement settings. PlacingType and RotateIndex are written back to it by rotateObject,
    /// changeRoomSide and the auto-orientation in updatePoints.
    /// </summary>
    private InsertObjectProperty m_insObj;
    private fo.Room m_room;
    /// <summary>
    /// Objects already in the room. They are used for collision sliding, and every insert appends
    /// one entry, built from the first id of the inserted set.
    /// </summary>
    private List<PlacerObject> m_plObj;

    /// <summary>
    /// Only read when an existing ObjectList is moved; insertObject passes it to
    /// ObjectList.transform.
    /// </summary>
    public bool Copy {
      get {
        return this.m_copy;
      }
      set {
        this.m_copy = value;
      }
    }

    /// <summary>
    /// Refreshed at the start of drawCursor from TfScreen and TfView, then used to turn room
    /// coordinates into screen pixels for all cursor drawing.
    /// </summary>
    private Tform TfScreenView = new Tform();

    /// <summary>
    /// Base point of the inserted binding, passed to insertBinding as its insertion point. It is
    /// set to null when an ObjectList is edited, and moved along with the object by
    /// moveBindingUnderRoom and setAfterTransformParamToInsTf.
    /// </summary>
    private double[] _bp = new double[] {0.0,0.0,-20000.0};
    /// <summary>
    /// Room position where the selected snap point will land. Null means there is no valid position
    /// yet: the box preview is drawn and a left click does nothing.
    /// </summary>
    private double[] _insPoint;
    /// <summary>
    /// NaN means no forced height. Any other value replaces the cursor's Y in updatePoints.
    /// </summary>
    private double _freeRoomLevel;

    /// <summary>
    /// Candidate snap points in rotated-bound coordinates, rebuilt by createSnapPoints. m_pointIdx
    /// picks the one used as the move's start point, and every bound conversion reads that entry.
    /// </summary>
    private double[][] m_points;
    private int m_pointIdx;
    /// <summary>
    /// Quarter-turn index 0..3, mirrored into m_tf and m_insObj.RotateIndex.
    /// </summary>
    private int m_rotateIdx;
    private bool m_canRotate;
    /// <summary>
    /// True until the first successful click. While true, the binding on screen is the temporary
    /// one, and onExit deletes it.
    /// </summary>
    private bool m_firstInsert;
    /// <summary>
    /// When true, the cursor position is checked against the room and slid along other placed
    /// objects, and wall modes offer only one face of snap points. It is forced true for room and
    /// move modes, and is !SnapByWall for walls.
    /// </summary>
    private bool m_allowPlacerObjects;

    /// <summary>
    /// Ids of the objects being dragged; the first id stands for the binding when it is deleted or
    /// registered.
    /// </summary>
    private int[] m_tmpObj;
    /// <summary>
    /// World bounds of m_tmpObj before rotation. They are the input to calculateBoundAfterRotate.
    /// </summary>
    private double[] m_wrdObjL;
    private double[] m_wrdObjH;

    /// <summary>
    /// Rotated bounds; m_objG holds the size per axis (high minus low).
    /// </summary>
    private double[] m_objL;
    private double[] m_objH;
    private double[] m_objG;
    /// <summary>
    /// Interior bounds of the room, filled by getWorldCoordBounds before any other step uses them.
    /// </summary>
    private double[] m_roomL;
    private double[] m_roomH;
    /// <summary>
    /// Cursor in room coordinates, after projection, fixed height and per-axis clamping.
    /// </summary>
    private double[] m_roomCursor = new double[3];
    /// <summary>
    /// Three corners of the room face or floor chosen in fillPlanePointsForWall. They are null in
    /// free-height room modes.
    /// </summary>
    private double[] m_plA;
    private double[] m_plB;
    private double[] m_plC;
    /// <summary>
    /// Orders the room projection points by coordinate 2 under TfView; see updatePoints.
    /// </summary>
    private ComarePointsByCoord m_pointComparator;

    /// <summary>
    /// Per-axis cursor limits. A NaN max pins that axis to its min, as castValueToInterval shows.
    /// </summary>
    private double m_xMin;
    private double m_xMax;
    private double m_yMin;
    private double m_yMax;
    private double m_zMin;
    private double m_zMax;
    /// <summary>
    /// Shared transform holding base point, rotation and start/end points. The editor framework
    /// draws and applies it.
    /// </summary>
    private InsertTform m_tf;
    private bool m_copy;

    /// <summary>
    /// Nothing is inserted or measured here; onInit does that, so bounds and m_tf are unset until
    /// it runs.
    /// </summary>
    public InsertEditorOld(bCADEditor ctxt, InsertObjectProperty obj, fo.Room room,
                           List<PlacerObject> plObj) : base(ctxt) {
      this.m_insObj = obj;
      this.m_room = room;
      this.m_plObj = plObj;
      m_canRotate = false;
      m_allowPlacerObjects = true;
      m_points = null;
      m_pointIdx = -1;
      _insPoint = null;
      m_objL = new double[3];
      m_objH = new double[3];
      m_objG = new double[3];
      m_plA = null;
      m_plB = null;
      m_plC = null;
      m_copy = false;
      m_pointComparator = new ComarePointsByCoord();
    }

    /// <summary>
    /// Chooses the room face the object moves on and the forced height. It needs m_roomL and
    /// m_roomH, so it runs after getWorldCoordBounds.
    /// </summary>
    private void fillPlanePointsForWall() {
      //---- перемещаем по ширине (вдоль оси У),
      //---- по длине (вдоль оси Х) или по высоте (вдоль оси Z)
      _freeRoomLevel = double.NaN;
      if (m_insObj.PlacingType == PlacingTypeEnum.PLACING_INSIDE_ROOM ||
          m_insObj.PlacingType == PlacingTypeEnum.PLACING_ROOM_AUTO) {
        //---- устанавливаем уровень высоты
        if (m_insObj.SnapType == SnapTypeEnum.SNAP_FREE) {
          // With free snapping inside the room there is no plane and no forced level, so the
          // cursor keeps its own Y, clamped to the room height.
          m_plA = m_plB = m_plC = null;
          return;
        }
      }
      switch (m_insObj.PlacingType) {
        case PlacingTypeEnum.PLACING_INSIDE_ROOM:
        case PlacingTypeEnum.PLACING_ROOM_AUTO: {
          //---- перемещем, начиная от F1 и далее по Н и V
          m_plA = new double[] {
              m_roomL[0], m_roomL[1], m_roomL[2]};
          m_plB = new double[] {
              m_roomL[0], m_roomL[1], m_roomH[2]};
          m_plC = new double[] {
              m_roomH[0], m_roomL[1], m_roomL[2]};
          // Only room modes force a height. For example, SNAP_FLOOR sets the level to m_roomL[1],
          // so every cursor Y becomes the floor height. Unlisted snap types leave NaN.
          switch (m_insObj.SnapType) {
            case SnapTypeEnum.SNAP_FLOOR:
              _freeRoomLevel = m_roomL[1];
              break;
            case SnapTypeEnum.SNAP_BOTTOM_SUSPENSION:
              _freeRoomLevel = m_room.BottomLevel;
              break;
            case SnapTypeEnum.SNAP_TOP_SUSPENSION:
              _freeRoomLevel = m_room.TopLevel;
              break;
            case SnapTypeEnum.SNAP_CEILING:
              _freeRoomLevel = m_roomH[1];
              break;
            case SnapTypeEnum.SNAP_DEFINED:
              _freeRoomLevel = m_insObj.SnapLevel;
              break;
            default:
              break;
          }
        }
          break;
        // Wall modes leave _freeRoomLevel as NaN; their height is limited only by m_yMin and
        // m_yMax.
        case PlacingTypeEnum.PLACING_FAR_WALL: {
          //---- перемещем, начиная от F1 и далее по Н и Z
          m_plA = new double[] {
              m_roomL[0], m_roomL[1], m_roomL[2]};
          m_plB = new double[] {
              m_roomH[0], m_roomL[1], m_roomL[2]};
          m_plC = new double[] {
              m_roomL[0], m_roomH[1], m_roomL[2]};
        }
          break;
        case PlacingTypeEnum.PLACING_NEAR_WALL: {
          //---- перемещем, начиная от F1 и далее по V и Z
          m_plA = new double[] {
              m_roomL[0], m_roomL[1], m_roomH[2]};
          m_plB = new double[] {
              m_roomH[0], m_roomL[1], m_roomH[2]};
          m_plC = new double[] {
              m_roomL[0], m_roomH[1], m_roomH[2]};
        }
          break;
        case PlacingTypeEnum.PLACING_RIGHT_WALL: {
          //---- перемещем, начиная от F6 и далее по Y и Z
          m_plA = new double[] {
              m_roomH[0], m_roomL[1], m_roomL[2]};
          m_plB = new double[] {
              m_roomH[0], m_roomL[1], m_roomH[2]};
          m_plC = new double[] {
              m_roomH[0], m_roomH[1], m_roomL[2]};
        }
          break;
        case PlacingTypeEnum.PLACING_LEFT_WALL: {
          //---- перемещем, начиная от левой грани и далее
          m_plA = new double[] {
              m_roomL[0], m_roomL[1], m_roomL[2]};
          m_plB = new double[] {
              m_roomL[0], m_roomL[1], m_roomH[2]};
          m_plC = new double[] {
              m_roomL[0], m_roomH[1], m_roomL[2]};
        }
          break;
      }
    }

    /// <summary>
    /// Rotate indices 0..3 stand for quarter turns; wall modes fix the index to face that wall, and
    /// height modes and the plain move mode keep the one saved in the object properties.
    /// </summary>
    private void setRotateIndexForWall() {
      switch (m_insObj.PlacingType) {
        case PlacingTypeEnum.PLACING_INSIDE_ROOM:
        case PlacingTypeEnum.PLACING_MOVE:
        case PlacingTypeEnum.PLACING_ROOM_AUTO:
          m_rotateIdx = m_insObj.RotateIndex;
          break;
        case PlacingTypeEnum.PLACING_FAR_WALL:
          m_rotateIdx = 0;
          break;
        case PlacingTypeEnum.PLACING_NEAR_WALL:
          m_rotateIdx = 2;
          break;
        case PlacingTypeEnum.PLACING_RIGHT_WALL:
          m_rotateIdx = 3;
          break;
        case PlacingTypeEnum.PLACING_LEFT_WALL:
          m_rotateIdx = 1;
          break;
        // Any other placing type throws, so an unknown constant stops onInit or changeRoomSide.
        default: throw new ApplicationException("Unknown PlacingTypeEnum constant");
      }
    }

    /// <summary>
    /// Sets m_tmpObj. With an ObjectList it only takes the list's ids and clears the base point and
    /// rotation. Otherwise it inserts the component at _bp on a chosen layer.
    /// </summary>
    private void insertBinding(bool temp) {
      // Editing existing objects: nothing is inserted, and a null _bp later disables base-point
      // snapping and the side rectangles.
      if (m_insObj.ObjectList != null) {
        _bp = null;
        m_rotateIdx = 0;
        m_tmpObj = m_insObj.ObjectList.getAllItemsID();
        return;
      }
      setRotateIndexForWall();
      //---- вставляем компонент
      string tmpLayer;
      if (temp) {
        tmpLayer = foStrings.ID_STR_TEMPORARY_LAYER;
      } else {
        // The permanent layer is the second element of the component's tree path; a path with one
        // element falls back to the root component layer.
        string[] path = FurBnd.BindingUtil.getFullNodePath((System.Windows.Forms.TreeNode)m_insObj.getComponentry());
        if (path.Length > 1) {
          tmpLayer = path[1];
        } else {
          tmpLayer = foStrings.ID_STR_ROOT_CMP_LAYER;
        }
      }
      bCAD.createLayer(tmpLayer);
      bCAD.setLayer(tmpLayer, true, true);
      Tform tf = new Tform();
      m_tmpObj = FurBnd.BindingUtil.insertBinding(ctxt, m_insObj.getComponentry(), _bp, tf,
                                                  64, false, -1, -1);
      // After a temporary insert, the current layer goes back to "default", and the temporary
      // layer's setLayer flags are cleared.
      if (temp) {
        bCAD.setLayer("default", true, true);
        bCAD.setLayer(tmpLayer, false, false);
      }
    }

    /// <summary>
    /// Centres the binding over the room in X and Z and drops it so its top sits at Y = -5. For
    /// example, with room X 0..3000 and object X 100..700, the X shift is 0 - 100 + (3000 - 600)/2
    /// = 1100. The object then spans 1200..1800, centred on 1500.
    /// </summary>
    private void moveBindingUnderRoom() {
      double[] low = new double[3];
      double[] high = new double[3];
      bCAD.getObjectsBound(m_tmpObj, low, high, false);
      Tform tf = new Tform();
      tf.shift(
               m_roomL[0] - low[0] +
               (m_roomH[0] - m_roomL[0] - high[0] + low[0]) / 2.0,
               -5.0 - high[1],
               m_roomL[2] - low[2] +
               (m_roomH[2] - m_roomL[2] - high[2] + low[2]) / 2.0
               );
      bCAD.transform(m_tmpObj, (int[])null, false, tf);
      // _bp gets the same shift, so the base point stays attached to the moved binding.
      tf.tformVector(_bp, _bp, false);
    }

    /// <summary>
    /// Reads the room bounds, then measures the object. The move under the room only happens on the
    /// first insert, and comes before measuring so the bounds describe the moved binding.
    /// </summary>
    private void getWorldCoordBounds() {
      m_roomL = new double[3];
      m_roomH = new double[3];
      this.m_room.getInternalBounds(m_roomL, m_roomH);
      if (this._bp != null && m_firstInsert) {
        moveBindingUnderRoom();
      }
      m_wrdObjL = new double[3];
      m_wrdObjH = new double[3];
      PlacerObject.get3DObjectsBound(m_tmpObj, m_wrdObjL, m_wrdObjH, true);
    }

    /// <summary>
    /// Sets m_canRotate, m_allowPlacerObjects and the six cursor limits from PlacingType and
    /// SnapType. It must run before createSnapPoints, which reads m_allowPlacerObjects.
    /// </summary>
    private void calculateMoveBorderValue() {
      m_canRotate = false;
      m_allowPlacerObjects = !m_insObj.SnapByWall;
      switch (m_insObj.PlacingType) {
        case PlacingTypeEnum.PLACING_INSIDE_ROOM:
        case PlacingTypeEnum.PLACING_ROOM_AUTO:
          m_canRotate = true;
          // Room modes differ from PLACING_MOVE only by allowing rotation, so they fall through to
          // its limits.
          goto case PlacingTypeEnum.PLACING_MOVE;
        case PlacingTypeEnum.PLACING_MOVE: {
            m_allowPlacerObjects = true;
            m_xMin = m_roomL[0];
            m_xMax = m_roomH[0];
            m_zMin = m_roomL[2];
            m_zMax = m_roomH[2];
          }
          break;
        // Wall modes pin the axis across the wall (NaN max) to that wall's room coordinate and let
        // the other horizontal axis range over the room.
        case PlacingTypeEnum.PLACING_FAR_WALL: {
          m_xMin = m_roomL[0];
          m_xMax = m_roomH[0];
          m_zMin = m_roomL[2];
          m_zMax = double.NaN;
        }
          break;
        case PlacingTypeEnum.PLACING_NEAR_WALL: {
          m_xMin = m_roomL[0];
          m_xMax = m_roomH[0];
          m_zMin = m_roomH[2];
          m_zMax = double.NaN;
        }
          break;
        case PlacingTypeEnum.PLACING_RIGHT_WALL: {
          m_xMin = m_roomH[0];
          m_xMax = double.NaN;
          m_zMin = m_roomL[2];
          m_zMax = m_roomH[2];
        }
          break;
        case PlacingTypeEnum.PLACING_LEFT_WALL: {
          m_xMin = m_roomL[0];
          m_xMax = double.NaN;
          m_zMin = m_roomL[2];
          m_zMax = m_roomH[2];
        }
          break;
        default: throw new ApplicationException("Unknown PlacingTypeEnum constant");
      }
      // SNAP_FLOOR uses 0.0, not m_roomL[1], as its level. Snap types not listed here keep the
      // limits from an earlier call.
      switch (m_insObj.SnapType) {
        case SnapTypeEnum.SNAP_FLOOR:
          m_yMin = 0.0;
          m_yMax = double.NaN;
          break;
        case SnapTypeEnum.SNAP_BOTTOM_SUSPENSION:
          m_yMin = m_room.BottomLevel;
          m_yMax = double.NaN;
          break;
        case SnapTypeEnum.SNAP_TOP_SUSPENSION:
          m_yMin = m_room.TopLevel;
          m_yMax = double.NaN;
          break;
        case SnapTypeEnum.SNAP_CEILING:
          m_yMin = m_roomH[1];
          m_yMax = double.NaN;
          break;
        case SnapTypeEnum.SNAP_FREE:
          m_yMin = m_roomL[1];
          m_yMax = m_roomH[1];
          break;
        case SnapTypeEnum.SNAP_DEFINED:
          m_yMin = m_insObj.SnapLevel;
          m_yMax = double.NaN;
          break;
      }
    }

    /// <summary>
    /// Draws two room-spanning lines through the cursor on the active plane: X and Z at cursor
    /// height for room modes, X and Y at cursor depth for front and back walls, and Z and Y at
    /// cursor X for side walls.
    /// </summary>
    private void drawCursorCross() {
      double[] p1 = new double[3], p2 = new double[3], p3 = new double[3], p4 = new double[3];
      switch (m_insObj.PlacingType) {
        case PlacingTypeEnum.PLACING_INSIDE_ROOM:
        case PlacingTypeEnum.PLACING_MOVE:
        case PlacingTypeEnum.PLACING_ROOM_AUTO: {
          p1[0] = m_roomL[0];
          p2[0] = m_roomH[0];
          p1[2] = p2[2] = m_roomCursor[2];
          p3[2] = m_roomL[2];
          p4[2] = m_roomH[2];
          p3[0] = p4[0] = m_roomCursor[0];
          p1[1] = p2[1] = p3[1] = p4[1] = m_roomCursor[1];
        }
          break;
        case PlacingTypeEnum.PLACING_FAR_WALL: {
          p1[0] = m_roomL[0];
          p2[0] = m_roomH[0];
          p1[1] = p2[1] = m_roomCursor[1];
          p3[1] = m_roomL[1];
          p4[1] = m_roomH[1];
          p3[0] = p4[0] = m_roomCursor[0];
          p1[2] = p2[2] = p3[2] = p4[2] = m_roomCursor[2];
        }
          break;
        case PlacingTypeEnum.PLACING_NEAR_WALL: {
          p1[0] = m_roomL[0];
          p2[0] = m_roomH[0];
          p1[1] = p2[1] = m_roomCursor[1];
          p3[1] = m_roomL[1];
          p4[1] = m_roomH[1];
          p3[0] = p4[0] = m_roomCursor[0];
          p1[2] = p2[2] = p3[2] = p4[2] = m_roomCursor[2];
        }
          break;
        case PlacingTypeEnum.PLACING_RIGHT_WALL:
        case PlacingTypeEnum.PLACING_LEFT_WALL: {
          p1[2] = m_roomL[2];
          p2[2] = m_roomH[2];
          p1[1] = p2[1] = m_roomCursor[1];
          p3[1] = m_roomL[1];
          p4[1] = m_roomH[1];
          p3[2] = p4[2] = m_roomCursor[2];
          p1[0] = p2[0] = p3[0] = p4[0] = m_roomCursor[0];
        }
          break;
        default: throw new ApplicationException("Unknown PlacingTypeEnum constant");
      }
      // Points become screen coordinates in place and are truncated to ints for drawLine.
      TfScreenView.tformVector(p1, p1);
      TfScreenView.tformVector(p2, p2);
      TfScreenView.tformVector(p3, p3);
      TfScreenView.tformVector(p4, p4);
      drawLine((int)p1[0], (int)p1[1], (int)p2[0], (int)p2[1]);
      drawLine((int)p3[0], (int)p3[1], (int)p4[0], (int)p4[1]);
    }

    /// <summary>
    /// Clamps one cursor coordinate so the object, hung from the selected snap point, stays in
    /// range. start and end are the object's low and high faces relative to that point.
    /// </summary>
    private double castValueToInterval(double min, double max, double value, int coordIdx) {
      double start = m_objL[coordIdx] - m_points[m_pointIdx][coordIdx];
      double end = start + m_objG[coordIdx];
      // Pinned axis: the value is min, shifted only when placer objects are allowed and the object
      // fits in the room. For example, on the far wall with min 0, a snap point on the object's
      // high Z face gives start = -500 for depth 500. The result is 500, so the back face touches
      // the wall.
      if (Double.IsNaN(max)) {
        if (m_allowPlacerObjects) {
          if (m_objH[coordIdx] - m_objL[coordIdx] > m_roomH[coordIdx] - m_roomL[coordIdx]) {
            return min;
          } else if (min + start < m_roomL[coordIdx]) {
            return m_roomL[coordIdx] - start;
          } else if (min + end > m_roomH[coordIdx]) {
            return m_roomH[coordIdx] - end;
          }
          return min;
        }
        return min;
      } else if (value + start <= min) {
        return min - start;
      } else if (value + end >= max) {
        return max - end;
      }
      return value;
    }

    /// <summary>
    /// Appends dashes from start to end into the four coordinate streams; the caller draws them all
    /// at once.
    /// </summary>
    private void drawDashedLines(double[] start, double[] end, int dashLen, bool startLine,
                                 SupportClass.MemoryStream x0, SupportClass.MemoryStream y0,
                                 SupportClass.MemoryStream x1, SupportClass.MemoryStream y1) {
      // Copying end's Z into start makes the 3D distance a distance in the screen plane. This
      // writes into the caller's vertex array.
      start[2] = end[2];
      double dist = Vectmatr.vectDist3(start, end);
      double angle = ContBase.ContUtil.getAbsoluteAngle(start[0], start[1], end[0], end[1]);
      double cos = Math.Cos(angle);
      double sin = Math.Sin(angle);
      // startLine picks whether the line opens with a dash or a gap. For distance 23 and dash 5, a
      // dash-first line gets 0-5 and 10-15; the last partial dash is dropped.
      int s = (startLine ? 0 : dashLen), e = s + dashLen;
      while (e < dist) {
        double _x0 = start[0] + cos * s;
        double _y0 = start[1] + sin * s;
        double _x1 = start[0] + cos * e;
        double _y1 = start[1] + sin * e;
        x0.WriteInt((int)_x0);
        y0.WriteInt((int)_y0);
        x1.WriteInt((int)_x1);
        y1.WriteInt((int)_y1);
        s = e + dashLen;
        e = s + dashLen;
      }
    }

    /// <summary>
    /// Moves a bound coordinate by insPoint minus the selected snap point, giving its position when
    /// that snap point sits at insPoint.
    /// </summary>
    private void convertWordBndCoordToRoom(double[] coord, double[] insPoint) {
      coord[0] -= (m_points[m_pointIdx][0] - insPoint[0]);
      coord[1] -= (m_points[m_pointIdx][1] - insPoint[1]);
      coord[2] -= (m_points[m_pointIdx][2] - insPoint[2]);
    }

    /// <summary>
    /// Uses the live cursor rather than _insPoint, so the box preview follows the cursor even
    /// without a valid position.
    /// </summary>
    private void convertWordBndCoordToScreen(double[] coord) {
      convertWordBndCoordToRoom(coord, this.m_roomCursor);
      TfScreenView.tformVector(coord, coord);
    }

    private void convertWordBndCoordsToScreen(double[][] coord) {
      for (int i = 0; i < coord.Length; i++) {
        convertWordBndCoordToScreen(coord[i]);
      }
    }

    /// <summary>
    /// Writes the object's rectangle on axes idx1 and idx2 in the corner order low-low, high-low,
    /// high-high, low-high. After the move to _insPoint, the third axis is flattened onto the room
    /// face at idx3Val.
    /// </summary>
    private void getSideFloor_LHHL_LLHH(double[][] coord, int idx1, int idx2, int idx3,
                                        double idx3Val) {
      coord[0][idx1] = m_objL[idx1];
      coord[0][idx2] = m_objL[idx2];
      coord[1][idx1] = m_objH[idx1];
      coord[1][idx2] = m_objL[idx2];
      coord[2][idx1] = m_objH[idx1];
      coord[2][idx2] = m_objH[idx2];
      coord[3][idx1] = m_objL[idx1];
      coord[3][idx2] = m_objH[idx2];
      // The third axis may hold leftovers from an earlier call; it is overwritten after the shift,
      // so they have no effect. _insPoint must be non-null here.
      for (int i = 0; i < coord.Length; i++) {
        convertWordBndCoordToRoom(coord[i], _insPoint);
        coord[i][idx3] = idx3Val;
        TfScreenView.tformVector(coord[i], coord[i]);
      }
    }

    /// <summary>
    /// The floor, far wall, left wall and right wall sit at m_roomL[1], m_roomL[2], m_roomL[0] and
    /// m_roomH[0]; there is no near-wall projection.
    /// </summary>
    private void getFloorBndRect(double[][] coord) {
      getSideFloor_LHHL_LLHH(coord, 0, 2, 1, m_roomL[1]);
    }

    private void getFarSideBndRect(double[][] coord) {
      getSideFloor_LHHL_LLHH(coord, 0, 1, 2, m_roomL[2]);
    }

    private void getLeftSideBndRect(double[][] coord) {
      getSideFloor_LHHL_LLHH(coord, 1, 2, 0, m_roomL[0]);
    }

    private void getRightSideBndRect(double[][] coord) {
      getSideFloor_LHHL_LLHH(coord, 1, 2, 0, m_roomH[0]);
    }

    /// <summary>
    /// Adds the edges of a closed polygon: one segment per vertex, the last wrapping back to the
    /// first. It needs at least one vertex.
    /// </summary>
    private void writeLines(double[][] vert, List<int> x0, List<int> y0, List<int> x1,
                            List<int> y1) {
      for (int i = 0; i < vert.Length - 1; i++) {
        x0.Add((int)vert[i][0]);
        y0.Add((int)vert[i][1]);
        x1.Add((int)vert[i + 1][0]);
        y1.Add((int)vert[i + 1][1]);
      }
      x0.Add((int)vert[vert.Length - 1][0]);
      y0.Add((int)vert[vert.Length - 1][1]);
      x1.Add((int)vert[0][0]);
      y1.Add((int)vert[0][1]);
    }

    /// <summary>
    /// Shows where the placed object's outline falls on the floor, the far wall and any existing
    /// side walls, in a single drawLines call.
    /// </summary>
    private void drawSideRectangles() {
      double[][] vert = new double[4][];
      for (int i = 0; i < 4; i++) {
        vert[i] = new double[3];
      }
      List<int> x0 = new List<int>(), y0 = new List<int>();
      List<int> x1 = new List<int>(), y1 = new List<int>();
      getFloorBndRect(vert);
      writeLines(vert, x0, y0, x1, y1);
      getFarSideBndRect(vert);
      writeLines(vert, x0, y0, x1, y1);
      if (m_room.HaveLeftWall) {
        getLeftSideBndRect(vert);
        writeLines(vert, x0, y0, x1, y1);
      }
      if (m_room.HaveRightWall) {
        getRightSideBndRect(vert);
        writeLines(vert, x0, y0, x1, y1);
      }
      int[] _x0 = x0.ToArray();
      int[] _y0 = y0.ToArray();
      int[] _x1 = x1.ToArray();
      int[] _y1 = y1.ToArray();
      drawLines(_x0, _y0, _x1, _y1);
    }

    /// <summary>
    /// Dashed preview of the rotated box at the cursor, used while there is no valid insertion
    /// point. It draws the 12 edges with 5-pixel dashes and the 12 face diagonals with 9-pixel
    /// dashes.
    /// </summary>
    private void drawBoundBox() {
      double[][] verts;
      double[][] coord = new double[][] {
          new double[] {
              m_objL[0], m_objL[1], m_objL[2]}, new double[] {
              m_objH[0], m_objL[1], m_objL[2]}, new double[] {
              m_objH[0], m_objH[1], m_objL[2]}, new double[] {
              m_objL[0], m_objH[1], m_objL[2]}, new double[] {
              m_objL[0], m_objL[1], m_objH[2]}, new double[] {
              m_objH[0], m_objL[1], m_objH[2]}, new double[] {
              m_objH[0], m_objH[1], m_objH[2]}, new double[] {
              m_objL[0], m_objH[1], m_objH[2]}};
      verts = coord;
      this.convertWordBndCoordsToScreen(verts);
      SupportClass.MemoryStream x0, y0, x1, y1;
      x0 = new SupportClass.MemoryStream();
      y0 = new SupportClass.MemoryStream();
      x1 = new SupportClass.MemoryStream();
      y1 = new SupportClass.MemoryStream();
      drawDashedLines(verts[0], verts[1], 5, true, x0, y0, x1, y1);
      drawDashedLines(verts[1], verts[2], 5, true, x0, y0, x1, y1);
      drawDashedLines(verts[2], verts[3], 5, true, x0, y0, x1, y1);
      drawDashedLines(verts[3], verts[0], 5, true, x0, y0, x1, y1);
      drawDashedLines(verts[4], verts[5], 5, false, x0, y0, x1, y1);
      drawDashedLines(verts[5], verts[6], 5, false, x0, y0, x1, y1);
      drawDashedLines(verts[6], verts[7], 5, false, x0, y0, x1, y1);
      drawDashedLines(verts[7], verts[4], 5, false, x0, y0, x1, y1);
      drawDashedLines(verts[0], verts[4], 5, true, x0, y0, x1, y1);
      drawDashedLines(verts[1], verts[5], 5, false, x0, y0, x1, y1);
      drawDashedLines(verts[2], verts[6], 5, false, x0, y0, x1, y1);
      drawDashedLines(verts[3], verts[7], 5, true, x0, y0, x1, y1);
      drawDashedLines(verts[0], verts[2], 9, true, x0, y0, x1, y1);
      drawDashedLines(verts[1], verts[3], 9, true, x0, y0, x1, y1);
      drawDashedLines(verts[4], verts[6], 9, false, x0, y0, x1, y1);
      drawDashedLines(verts[5], verts[7], 9, false, x0, y0, x1, y1);
      drawDashedLines(verts[0], verts[7], 9, true, x0, y0, x1, y1);
      drawDashedLines(verts[3], verts[4], 9, true, x0, y0, x1, y1);
      drawDashedLines(verts[0], verts[5], 9, true, x0, y0, x1, y1);
      drawDashedLines(verts[1], verts[4], 9, true, x0, y0, x1, y1);
      drawDashedLines(verts[1], verts[6], 9, false, x0, y0, x1, y1);
      drawDashedLines(verts[2], verts[5], 9, false, x0, y0, x1, y1);
      drawDashedLines(verts[2], verts[7], 9, false, x0, y0, x1, y1);
      drawDashedLines(verts[3], verts[6], 9, false, x0, y0, x1, y1);
      int[] _x0 = fo.FurUtil.getInts(x0);
      int[] _y0 = fo.FurUtil.getInts(y0);
      int[] _x1 = fo.FurUtil.getInts(x1);
      int[] _y1 = fo.FurUtil.getInts(y1);
      drawLines(_x0, _y0, _x1, _y1);
    }

    /// <summary>
    /// A manual turn changes ROOM_AUTO to INSIDE_ROOM; otherwise updatePoints would replace the
    /// chosen rotation on the next move. The index wraps 3 to 0, and snap points are rebuilt
    /// because the rotated bound changes.
    /// </summary>
    private void rotateObject() {
      if (m_insObj.PlacingType == PlacingTypeEnum.PLACING_ROOM_AUTO) {
        m_insObj.PlacingType = PlacingTypeEnum.PLACING_INSIDE_ROOM;
      }
      m_rotateIdx++;
      if (m_rotateIdx == 4) {
        m_rotateIdx = 0;
      }
      m_tf.setRotateIdx(m_rotateIdx);
      this.m_insObj.RotateIndex = m_rotateIdx;
      createSnapPoints();
    }

    /// <summary>
    /// Steps to the next wall and recomputes everything tied to it. Borders come before snap
    /// points, which read m_allowPlacerObjects, and the rotation reaches m_tf before
    /// createSnapPoints reads its RotateTform.
    /// </summary>
    private void changeRoomSide() {
      m_insObj.PlacingType = PlacerUtil.getNextRoomSideConst(m_insObj.PlacingType);
      this.fillPlanePointsForWall();
      this.calculateMoveBorderValue();
      this.setRotateIndexForWall();
      this.m_tf.setRotateIdx(this.m_rotateIdx);
      this.createSnapPoints();
    }

    /// <summary>
    /// Adds the binding's base point to the snap list and returns its index. A point that matches
    /// an existing corner reuses that index; otherwise the point goes first at index 0. With no
    /// base point it returns 0.
    /// </summary>
    private int addBasePoint(ArrayList vec, int ignoredIndex) {
      if (_bp != null) {
        double[] bp = new double[3] {
            _bp[0], _bp[1], _bp[2]}
        , point;
        for (int i = 0; i < vec.Count; i++) {
          point = (double[])vec[i];
          // In wall modes the axis across the wall is taken from each candidate, so matching
          // ignores depth. All four wall-face points share that coordinate, so an inserted base
          // point lies on their face.
          if (ignoredIndex >= 0) {
            bp[ignoredIndex] = point[ignoredIndex];
          }
          if (fo.FurUtil.vertEquals(bp, point)) {
            return i;
          }
        }
        vec.Insert(0, bp);
      }
      return 0;
    }

    /// <summary>
    /// Rotates the world corners with m_tf's rotation and sorts each axis. A quarter turn can leave
    /// the "low" corner higher: rotated X values 600 and 0 give m_objL[0] = 0, m_objH[0] = 600 and
    /// m_objG[0] = 600.
    /// </summary>
    private void calculateBoundAfterRotate() {
      Tform rotateTf = m_tf.RotateTform;
      double[] newObjL = new double[3], newObjH = new double[3];
      rotateTf.tformVector(newObjL, m_wrdObjL, false);
      rotateTf.tformVector(newObjH, m_wrdObjH, false);
      for (int i = 0; i < m_objG.Length; i++) {
        m_objL[i] = Math.Min(newObjL[i], newObjH[i]);
        m_objH[i] = Math.Max(newObjL[i], newObjH[i]);
        m_objG[i] = m_objH[i] - m_objL[i];
      }
    }

    /// <summary>
    /// Rebuilds m_points for the current placing type and rotation and returns the base point's
    /// index. Room modes offer all 8 box corners.
    /// </summary>
    private int createSnapPoints() {
      int idx = 0;
      this.calculateBoundAfterRotate();
      int constant = m_insObj.PlacingType;
      ArrayList vec = ArrayList.Synchronized(new ArrayList(10));
      switch (constant) {
        case PlacingTypeEnum.PLACING_MOVE:
        case PlacingTypeEnum.PLACING_ROOM_AUTO:
        case PlacingTypeEnum.PLACING_INSIDE_ROOM: {
          vec.Add(new double[] {
              m_objL[0], m_objL[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objL[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objH[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objH[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objL[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objL[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objH[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objH[1], m_objH[2]
          });
          idx = this.addBasePoint(vec, -1);
        }
          break;
        // Wall modes list first the 4 corners of the face that touches that wall. The opposite
        // face is added only when placer objects are off; otherwise only the base point is added.
        case PlacingTypeEnum.PLACING_FAR_WALL: {
          vec.Add(new double[] {
              m_objL[0], m_objL[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objL[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objH[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objH[1], m_objL[2]
          });
          if (m_allowPlacerObjects) {
            idx = this.addBasePoint(vec, 2);
          } else {
            vec.Add(new double[] {
                m_objL[0], m_objL[1], m_objH[2]
            });
            vec.Add(new double[] {
                m_objH[0], m_objL[1], m_objH[2]
            });
            vec.Add(new double[] {
                m_objH[0], m_objH[1], m_objH[2]
            });
            vec.Add(new double[] {
                m_objL[0], m_objH[1], m_objH[2]
            });
            idx = this.addBasePoint(vec, -1);
          }
        }
          break;
        case PlacingTypeEnum.PLACING_NEAR_WALL: {
          vec.Add(new double[] {
              m_objL[0], m_objL[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objL[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objH[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objH[1], m_objH[2]
          });
          if (m_allowPlacerObjects) {
            idx = this.addBasePoint(vec, 2);
          } else {
            vec.Add(new double[] {
                m_objL[0], m_objL[1], m_objL[2]
            });
            vec.Add(new double[] {
                m_objH[0], m_objL[1], m_objL[2]
            });
            vec.Add(new double[] {
                m_objH[0], m_objH[1], m_objL[2]
            });
            vec.Add(new double[] {
                m_objL[0], m_objH[1], m_objL[2]
            });
            idx = this.addBasePoint(vec, -1);
          }
        }
          break;
        case PlacingTypeEnum.PLACING_RIGHT_WALL: {
          vec.Add(new double[] {
              m_objH[0], m_objL[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objL[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objH[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objH[0], m_objH[1], m_objL[2]
          });
          if (m_allowPlacerObjects) {
            idx = this.addBasePoint(vec, 0);
          } else {
            vec.Add(new double[] {
                m_objL[0], m_objL[1], m_objL[2]
            });
            vec.Add(new double[] {
                m_objL[0], m_objL[1], m_objH[2]
            });
            vec.Add(new double[] {
                m_objL[0], m_objH[1], m_objH[2]
            });
            vec.Add(new double[] {
                m_objL[0], m_objH[1], m_objL[2]
            });
            idx = this.addBasePoint(vec, -1);
          }
        }
          break;
        case PlacingTypeEnum.PLACING_LEFT_WALL: {
          vec.Add(new double[] {
              m_objL[0], m_objL[1], m_objL[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objL[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objH[1], m_objH[2]
          });
          vec.Add(new double[] {
              m_objL[0], m_objH[1], m_objL[2]
          });
          if (m_allowPlacerObjects) {
            idx = this.addBasePoint(vec, 0);
          } else {
            vec.Add(new double[] {
                m_objH[0], m_objL[1], m_objL[2]
            });
            vec.Add(new double[] {
                m_objH[0], m_objL[1], m_objH[2]
            });
            vec.Add(new double[] {
                m_objH[0], m_objH[1], m_objH[2]
            });
            vec.Add(new double[] {
                m_objH[0], m_objH[1], m_objL[2]
            });
            idx = this.addBasePoint(vec, -1);
          }
        }
          break;
        default: throw new ApplicationException("Unknown PlacingTypeEnum constant");
      }
      // Replaces the snap list without touching m_pointIdx.
      m_points = new double[vec.Count][];
      vec.CopyTo(m_points);
      return idx;
    }

    /// <summary>
    /// Each face of the box may stick out of the room by up to the furniture tolerance before it
    /// counts as outside.
    /// </summary>
    private bool isInsideRoom(double[] l, double[] h) {
      for (int i = 0; i < l.Length; i++) {
        double temp = l[i] - m_roomL[i];
        if (temp < 0 && Math.Abs(temp) > fo.FurnitureObject.tolerance) {
          return false;
        }
        temp = m_roomH[i] - h[i];
        if (temp < 0 && Math.Abs(temp) > fo.FurnitureObject.tolerance) {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Box bounds when the selected snap point sits at coord; the high corner is the low corner
    /// plus the size.
    /// </summary>
    private void getObjectBoundByCoord(double[] coord, double[] low, double[] high) {
      low[0] = coord[0] + m_objL[0] - m_points[m_pointIdx][0];
      low[1] = coord[1] + m_objL[1] - m_points[m_pointIdx][1];
      low[2] = coord[2] + m_objL[2] - m_points[m_pointIdx][2];
      high[0] = low[0] + m_objG[0];
      high[1] = low[1] + m_objG[1];
      high[2] = low[2] + m_objG[2];
    }

    /// <summary>
    /// Moves _insPoint along one axis toward the cursor, stopping against the nearest placed object
    /// in that direction. Positions are compared as PlacerUtil.toInt values.
    /// </summary>
    private void calculateInsertCoord(int idx, double[] low, double[] high,
                                      NearestObjectTypeEnum constH,
                                      NearestObjectTypeEnum constL) {
      int cursorPos = PlacerUtil.toInt(m_roomCursor[idx]);
      int oldInsPos = PlacerUtil.toInt(_insPoint[idx]);
      // No cursor movement on this axis keeps the previous position.
      if (cursorPos == oldInsPos) {
        return;
      }
      PlacerObject nearestObj = null;
      int tmpDist, hi = PlacerUtil.toInt(high[idx]), lo = PlacerUtil.toInt(low[idx]);
      double[] bound;
      if (cursorPos > oldInsPos) {
        nearestObj = PlacerObjectsList.getNearestObjectTo(m_plObj, low, high, constH);
        if (nearestObj == null) {
          _insPoint[idx] = m_roomCursor[idx];
          return;
        }
        // Example: insertion at 1000, high face 100 beyond it, cursor 1300, obstacle low bound
        // 1350. Since 1350 is not above 1400, the result is 1250, so the high face touches 1350.
        // An obstacle at 1500 lets it follow the cursor to 1300.
        double delta = (high[idx] - _insPoint[idx]);
        tmpDist = hi - oldInsPos;
        bound = nearestObj.LowBound;
        int lowPoint = PlacerUtil.toInt(bound[idx]);
        _insPoint[idx] = (lowPoint > (cursorPos + tmpDist)) ? m_roomCursor[idx] :
                         (bound[idx] - delta);
      } else {
        nearestObj = PlacerObjectsList.getNearestObjectTo(m_plObj, low, high, constL);
        if (nearestObj == null) {
          _insPoint[idx] = m_roomCursor[idx];
          return;
        }
        // Example: insertion at 1000, low face 50 below it, cursor 700, obstacle high bound 680.
        // Since 680 is above 650, the result is 730, so the low face rests on 680.
        double delta = (low[idx] - _insPoint[idx]);
        tmpDist = lo - oldInsPos;
        bound = nearestObj.HighBound;
        int highPoint = PlacerUtil.toInt(bound[idx]);
        _insPoint[idx] = (highPoint > (cursorPos + tmpDist)) ? (bound[idx] - delta) :
                         m_roomCursor[idx];
      }
    }

    /// <summary>
    /// Turns m_roomCursor into _insPoint and hands the move to m_tf. A null end point means "no
    /// valid target" and leaves the preview at the start point.
    /// </summary>
    private void calculateInsertPoint() {
      if (m_allowPlacerObjects) {
        double[] low = new double[3], high = new double[3];
        this.getObjectBoundByCoord(m_roomCursor, low, high);
        // A box outside the room keeps the previous _insPoint and only clears the end point.
        if (!this.isInsideRoom(low, high)) {
          //---- перемещение объекта за границы комнаты запрещено
          m_tf.setStartEndPoint(m_points[m_pointIdx], null);
          return;
        }
        // On collision with no earlier position there is nothing to slide from, so placement is
        // refused.
        if (PlacerObjectsList.HaveIntersectionWith(m_plObj, low, high)) {
          if (this._insPoint == null) {
            m_tf.setStartEndPoint(m_points[m_pointIdx], null);
            return;
          }
          // Axes are resolved X, Y, Z in turn, and the bounds are recomputed after each, so later
          // axes see the updated position.
          double[] _low = new double[3], _high = new double[3];
          this.getObjectBoundByCoord(_insPoint, _low, _high);
          calculateInsertCoord(0, _low, _high, NearestObjectTypeEnum.NEAREST_RIGHT,
                               NearestObjectTypeEnum.NEAREST_LEFT);
          this.getObjectBoundByCoord(_insPoint, _low, _high);
          calculateInsertCoord(1, _low, _high, NearestObjectTypeEnum.NEAREST_TOP,
                               NearestObjectTypeEnum.NEAREST_BOTTOM);
          this.getObjectBoundByCoord(_insPoint, _low, _high);
          calculateInsertCoord(2, _low, _high, NearestObjectTypeEnum.NEAREST_NEAR,
                               NearestObjectTypeEnum.NEAREST_FAR);
        } else {
          _insPoint = new double[] {
              m_roomCursor[0], m_roomCursor[1], m_roomCursor[2]};
        }
      } else {
        _insPoint = new double[] {
            m_roomCursor[0], m_roomCursor[1], m_roomCursor[2]};
      }
      m_tf.setStartEndPoint(m_points[m_pointIdx], _insPoint);
    }

    /// <summary>
    /// Recomputes the cursor for the current mouse position, using PointSnapped rather than the
    /// world argument.
    /// </summary>
    private void updatePoints(double[] world) {
      m_roomCursor = this.PointSnapped.ToTriplet();
      m_room.calcPointProjections(this.PointSnapped, this.TfView, _freeRoomLevel, false);
      if (m_room.ProjPontsSet.Count > 0) {
        m_pointComparator.CompareTform = this.TfView;
        m_pointComparator.InverseTform = false;
        m_pointComparator.CoordIndex = 2;
        // After sorting by view coordinate 2, the last projection, the one with the largest value,
        // is taken.
        m_room.ProjPontsSet.Sort(m_pointComparator);
        fo.RoomPoint _point = (fo.RoomPoint)m_room.ProjPontsSet[m_room.ProjPontsSet.Count - 1];
        //---- если поймали точку с принудительным поворотом - чтобы его ориентация была лицом наружу комнаты
        if (m_insObj.PlacingType == PlacingTypeEnum.PLACING_ROOM_AUTO) {
          // In ROOM_AUTO the hit wall decides the turn: back 0, left 1, front 2, right 3. Other
          // elements keep the previous index. Snap points are rebuilt on every move.
          switch (_point.Element) {
            case fo.RoomElement.WallBack: m_rotateIdx = 0; break;
            case fo.RoomElement.WallLeft: m_rotateIdx = 1; break;
            case fo.RoomElement.WallFront: m_rotateIdx = 2; break;
            case fo.RoomElement.WallRight: m_rotateIdx = 3; break;
          }
          m_tf.setRotateIdx(m_rotateIdx);
          this.m_insObj.RotateIndex = m_rotateIdx;
          this.createSnapPoints();
        }
        m_roomCursor = _point.ToTriplet();
      }
      // A forced level overrides the projected height before clamping, so the clamp can still move
      // it.
      if (!double.IsNaN(_freeRoomLevel)) {
        m_roomCursor[1] = _freeRoomLevel;
      }
      // Clamping uses the selected snap point's offsets, so m_pointIdx must be valid here.
      m_roomCursor[0] = this.castValueToInterval(this.m_xMin, this.m_xMax,
                                                 this.m_roomCursor[0], 0);
      m_roomCursor[1] = this.castValueToInterval(this.m_yMin, this.m_yMax,
                                                 this.m_roomCursor[1], 1);
      m_roomCursor[2] = this.castValueToInterval(this.m_zMin, this.m_zMax,
                                                 this.m_roomCursor[2], 2);
      this.calculateInsertPoint();
    }

    /// <summary>
    /// Moves _bp by the pending transform, so the real binding's base point matches where the
    /// temporary one was dragged. The rotation index is then reapplied.
    /// </summary>
    private void setAfterTransformParamToInsTf(Tform genTf) {
      genTf.tformVector(_bp, _bp, false);
      m_tf.setBasePoint(_bp);
      // For example, index 3 gives a start angle of -3π/2.
      m_tf.StartAngle = -Math.PI / 2.0 * m_rotateIdx;
      m_tf.setRotateIdx(m_rotateIdx);
    }

    /// <summary>
    /// Commits the current move. genTf is taken before the temporary binding is replaced, so it
    /// still describes the drag.
    /// </summary>
    private void insertObject() {
      Tform genTf = m_tf.getGeneralizedTform();
      if (m_insObj.ObjectList == null) {
        // The first click swaps the temporary binding for one on its permanent layer at the same
        // _bp, then moves it in place with genTf.
        if (m_firstInsert) {
          bCAD.deleteObject(m_tmpObj[0]);
          bCAD.deleteLayer(foStrings.ID_STR_TEMPORARY_LAYER);
          this.insertBinding(false);
          setAfterTransformParamToInsTf(genTf);
        }
        if (m_firstInsert) {
          //---- этот блок будет выполняться только при первой вставке объекта
          bCAD.transform(m_tmpObj, m_tmpObj, false, genTf);
          m_plObj.Add(new PlacerObject(m_tmpObj[0]));
          m_firstInsert = false;
        } else {
          // Later clicks leave m_tmpObj as the dragged source and write transformed copies into
          // new ids.
          int[] interIds = new int[m_tmpObj.Length];
          bCAD.transform(m_tmpObj, interIds, true, genTf);
          //---- добавляем в список вставленых объектов
          m_plObj.Add(new PlacerObject(interIds[0]));
        }
        // After each insert the bounds and snap points are rebuilt from the moved object. Clearing
        // _insPoint makes the next position start from the cursor.
        bCAD.fixState(0);
        this.setEditObjects(m_tmpObj);
        this.getWorldCoordBounds();
        this.createSnapPoints();
        _insPoint = null;
        this.updatePoints(this.PointSnapped.ToTriplet());
      } else {
        // An existing object list is transformed once, with or without copying, and the editor
        // ends.
        m_insObj.ObjectList.transform(genTf, m_copy);
        bCAD.fixState(0);
        this.onOk();
      }
    }

    /// <summary>
    /// Loads the current view and screen transforms and combines them with tformTform.
    /// </summary>
    private void getTforms() {
      bCAD.getViewTform(this.TfView);
      bCAD.getScreenTform(this.TfScreen);
      TfScreen.tformTform(this.TfScreen, this.TfView);
    }

    /// <summary>
    /// The order matters: the binding must exist before it is measured, and the room bounds come
    /// before planes and borders. m_tf must exist before createSnapPoints reads its rotation. The
    /// starting snap point is the base point's index.
    /// </summary>
    public override void onInit() {
      this.m_firstInsert = true;
      this.insertBinding(true);
      this.getWorldCoordBounds();
      this.fillPlanePointsForWall();
      this.calculateMoveBorderValue();
      m_pointIdx = 0;
      if (m_insObj.PlacingType == PlacingTypeEnum.PLACING_INSIDE_ROOM) {
        setStatusString(foStrings.ID_MSG_INS_POINT + foStrings.ID_MSG_ROTATE);
      } else if (m_insObj.PlacingType == PlacingTypeEnum.PLACING_ROOM_AUTO) {
        setStatusString(foStrings.ID_MSG_INS_POINT + foStrings.ID_MSG_ROTATE);
      } else if (PlacerUtil.isSideConstant(m_insObj.PlacingType)) {
        setStatusString(foStrings.ID_MSG_INS_POINT + foStrings.ID_MSG_CHANGE_WALL);
      } else {
        setStatusString(foStrings.ID_MSG_INS_POINT);
      }
      m_tf = new InsertTform();
      if (_bp != null) {
        m_tf.setBasePoint(_bp);
      }
      m_tf.setRotateIdx(m_rotateIdx);
      m_pointIdx = createSnapPoints();
      // No end point yet, so nothing moves until the first mouse event.
      m_tf.setStartEndPoint(m_points[m_pointIdx], null);
      setOnKeyboardAction(Editor.onKeybVertex);
      setEditObjects(m_tmpObj);
      setEditTransf(m_tf);
      setCursor(PluginCursors.IDC_ARROW);
    }

    /// <summary>
    /// The framework updates PointSnapped first; updatePoints then reads it.
    /// </summary>
    public override void onMouseMove(int nFlags, double[] world) {
      base.onMouseMove(nFlags, world);
      updatePoints(PointSnapped.ToTriplet());
    }

    /// <summary>
    /// Object snap and the base handler run before the position is recomputed, so the click uses
    /// the snapped point.
    /// </summary>
    public override void onLButtonDw(int nFlags, double[] world) {
      this.applyObjectSnap(nFlags, world);
      base.onLButtonDw(nFlags, world);
      this.updatePoints(world);
      // With no valid insertion point, the click is ignored.
      if (_insPoint == null) {
        return;
      }
      insertObject();
    }

    /// <summary>
    /// A right click finishes the session as OK; onExit still removes the temporary binding if
    /// nothing was placed.
    /// </summary>
    public override void onRButtonDw(int nFlags, double[] world) {
      onExit(EditorResult.OK);
    }

    /// <summary>
    /// Esc cancels. Space steps through snap points, wrapping to 0; Ctrl+Space rotates in room
    /// modes or switches wall in side modes.
    /// </summary>
    public override void onChar(char nChar) {
      if (nChar == 27) {
        onExit(EditorResult.Cancel);
      } else if (nChar == 32) {
        // With the key state as a signed 16-bit value, the high bit marks Ctrl as held, and
        // shifting it right by 15 gives -1.
        if (User32.GetKeyState((int)User32.VK_CONTROL) >> 15 == -1) {
          if (m_canRotate) {
            rotateObject();
          } else if (PlacerUtil.isSideConstant(m_insObj.PlacingType)) {
            this.changeRoomSide();
          }
        } else {
          m_pointIdx++;
          if (m_pointIdx == m_points.Length) {
            m_pointIdx = 0;
          }
        }
        // Clearing _insPoint makes the collision slide restart from the cursor under the new snap
        // point or orientation.
        _insPoint = null;
        updatePoints(PointSnapped.ToTriplet());
      }
    }

    /// <summary>
    /// Before the first placement the temporary binding and its layer still exist and are removed
    /// here. After the first click the real binding stays.
    /// </summary>
    public override void onExit(EditorResult res) {
      if (m_insObj.ObjectList == null && m_firstInsert) {
        bCAD.deleteObject(m_tmpObj[0]);
        bCAD.deleteLayer(foStrings.ID_STR_TEMPORARY_LAYER);
      }
      base.onExit(res);
    }

    /// <summary>
    /// TfScreenView is refreshed first, because every helper below projects with it.
    /// </summary>
    public override void drawCursor(int x, int y) {
      TfScreen.tformTform(TfScreenView, TfView);
      this.drawCursorCross();
      // Without a valid position the rotated box is drawn at the cursor. With one, and a base
      // point, its outline is drawn on the room faces.
      if (_insPoint == null) {
        this.drawBoundBox();
      } else if (_bp != null) {
        this.drawSideRectangles();
      }
      this.drawMarker(x, y);
      // Hands the combined transform to the framework, which shows the dragged objects at their
      // pending position.
      this.setEditTransf(m_tf.getGeneralizedTform());
      base.drawCursor(x, y);
    }
  }
}
