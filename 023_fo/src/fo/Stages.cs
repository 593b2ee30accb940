/*
 * Holds board-related constants and flag sets. BoardUpdateMaterial names six material groups
 * (core, face, back, edge, holes, form milling), each with an update flag and a set-to-null flag;
 * its static factories start from the all-true constructor and then clear some null flags.
 * BoardSideEnum numbers the two board sides, and BoardPlanes encodes the special drill planes as
 * negative numbers, with non-negative values read by getString as segment numbers.
 */
namespace fo
{
  public class BoardUpdateMaterial
  {
    public bool updateCoreMat;
    public bool updateFaceMat;
    public bool updateBackMat;
    public bool updateEdgeMat;
    public bool updateHolesMat;
    public bool updateFormMillingMat;

    public bool setCoreMatToNull;
    public bool setFaceMatToNull;
    public bool setBackMatToNull;
    public bool setEdgeMatToNull;
    public bool setHolesMatToNull;
    public bool setFormMillingMatToNull;


    /// <summary>
    /// The default is the widest setting, with every group updated and every set-to-null flag on;
    /// each factory below starts here and only turns null flags off.
    /// </summary>
    public BoardUpdateMaterial()
    {
      updateCoreMat = true;
      updateFaceMat = true;
      updateBackMat = true;
      updateEdgeMat = true;
      updateHolesMat = true;
      updateFormMillingMat = true;

      setCoreMatToNull = true;
      setFaceMatToNull = true;
      setBackMatToNull = true;
      setEdgeMatToNull = true;
      setHolesMatToNull = true;
      setFormMillingMatToNull = true;
    }

    /// <summary>
    /// Turns off only the core, face and back null flags, so edge, holes and form milling keep
    /// setXToNull true, unlike the other presets.
    /// </summary>
    static public BoardUpdateMaterial getInstanceForBoardHoleApp()
    {
      BoardUpdateMaterial ret = new BoardUpdateMaterial();

      ret.setCoreMatToNull = false;
      ret.setFaceMatToNull = false;
      ret.setBackMatToNull = false;

      return ret;
    }
    /// <summary>
    /// The creation, edge placer and DXF export presets produce identical flags: all updates on,
    /// all null flags off.
    /// </summary>
    static public BoardUpdateMaterial getInstanceForBoardCreationApp()
    {
      BoardUpdateMaterial ret = new BoardUpdateMaterial();

      ret.setCoreMatToNull = false;
      ret.setFaceMatToNull = false;
      ret.setBackMatToNull = false;

      ret.setEdgeMatToNull = false;
      ret.setHolesMatToNull = false;
      ret.setFormMillingMatToNull = false;

      return ret;
    }
    static public BoardUpdateMaterial getInstanceForEdgePlacerApp()
    {
      BoardUpdateMaterial ret = new BoardUpdateMaterial();
      ret.setCoreMatToNull = false;
      ret.setFaceMatToNull = false;
      ret.setBackMatToNull = false;

      ret.setEdgeMatToNull = false;
      ret.setHolesMatToNull = false;
      ret.setFormMillingMatToNull = false;
      return ret;
    }

    static public BoardUpdateMaterial getInstanceForExportDxf()
    {
      BoardUpdateMaterial ret = new BoardUpdateMaterial();

      ret.setCoreMatToNull = false;
      ret.setFaceMatToNull = false;
      ret.setBackMatToNull = false;

      ret.setEdgeMatToNull = false;
      ret.setHolesMatToNull = false;
      ret.setFormMillingMatToNull = false;

      return ret;
    }
  }
  public class BoardSideEnum
  {
    public const int FACE = 1;
    public const int BACK = 2;
    // The names the holes editor's controls give the two sides.
    public const int Face = FACE, FacePlane = FACE;
    public const int Back = BACK, BackPlane = BACK;
    /// <summary>
    /// True only for 1 or 2; for example, 0 and 3 both fail.
    /// </summary>
    public static bool valid(int val)
    {
      return FACE <= val && BACK >= val;
    }
  }
  public class BoardPlanes
  {
    public const int notDefined = -3;
    public const int PlaneFront = -2;
    /// <summary>
    /// Evaluates to -1, so the three special planes are -3, -2 and -1, which leaves zero and above
    /// free for segment numbers.
    /// </summary>
    public const int PlaneBack = PlaneFront + 1;
    public static string getString(int dp)
    {
      string ret = string.Empty;
      // Anything below -3, such as -5, is reported as not yet defined; -3 itself is handled by the
      // switch.
      if (dp < notDefined)
        ret = "drill not defined yet";
      else
      {
        switch (dp)
        {
          case notDefined:
            ret += "not defined";
            break;
          case PlaneBack:
            ret = "in back plane";
            break;
          case PlaneFront:
            ret = "in forvard plane";
            break;
          // Reached for every dp of zero or above, which is read as a segment index; for example,
          // 4 gives text ending in "=4".
          default:
            ret = "in butt, segment nomber=" + dp;
            break;
        }
      }
      return ret;
    }
  };
}
