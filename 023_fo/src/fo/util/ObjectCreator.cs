/*
 * Collects furniture objects from a bCAD drawing by kind: simple, figured and bent boards,
 * profiles, step-cylinder and fastening-angle bindings, user bindings and commented objects. It
 * wraps them in model objects and fills shared material, assortment and operation lists from the
 * material and binding banks. Callers set the bank data and the Create/Fill switches, then call
 * createObjects or createEstimateBndObjects. These clear the lists, fill the eight-slot ID array
 * m_objID (optionally breaking user bindings into their parts) and build each enabled kind from
 * it, with the operation list last. Results are read back through properties, and a few helpers
 * price or list the boards inside one binding.
 */
using System;
using fo.bnd;
using bCAD_Controls;

namespace fo.util {

/// <summary>
/// Создатель объекта, т.е. компонента для работы с объектом.
/// </summary>
public class ObjectCreator
{
// Константы типов приложений - используются при работе в одном проекте,
// но запуске разными приложениями
  public const int APP_MODE_COMMON   = 1;  // common
  public const int APP_MODE_ESTIMATE = 2;  // estimate report
  public const int APP_MODE_REPORT   = 3;  // detail report


  /// <summary>
  /// Selection modes passed as objType to getObjID and getCommentObjects: all, visible or selected.
  /// The switch statements match them one at a time rather than as combined bits, so any other
  /// value, OBJ_TYPE_UNDEF_STAT included, yields null ID arrays.
  /// </summary>
  public const int OBJ_TYPE_UNDEF_STAT = - 1;
  public const int OBJ_TYPE_ALL        = (1 <<  0);
  public const int OBJ_TYPE_VIS        = (1 <<  1);
  public const int OBJ_TYPE_SEL        = (1 <<  2);
  /// <summary>
  /// Slot indexes into the eight-entry ID array from initObjectArray and into the per-kind lists
  /// used while taking bindings apart; fillEstimateParBnd and createCommentObjectsBaseOnly address
  /// the same slots by literal numbers.
  /// </summary>
  public const int IDX_SMP_BOARD  =   0;
  public const int IDX_FIG_BOARD  =   1;
  public const int IDX_BENT_BOARD =   2;
  public const int IDX_USR_BND    =   3;
  public const int IDX_PROFILE    =   4;
  public const int IDX_AXIS_SYM   =   5;
  public const int IDX_FAST_ANG   =   6;
  public const int IDX_COMM_OBJ   =   7;

  private bool _checkName = true;
  /// <summary>
  /// Editor context handed to every createObjectsFromArray call and to each board and binding
  /// constructor.
  /// </summary>
  private CyteRel.bCAD4.bCADEditor m_ctxt;
  private int m_appType;
  /// <summary>
  /// Material bank. getNode picks a branch, and the callers here use 0 for core, 1 for face, back
  /// and sheet-like edges, 2 for edges, 3 for profile material, 4 for profile cover and 5 for
  /// profile assortment.
  /// </summary>
  private fo.material.MatTreeNode m_materialTree;
  /// <summary>
  /// Binding bank whose per-kind lists (dowel, woodScrew, hole, fAngleA and the rest)
  /// correctBinding searches by name.
  /// </summary>
  private SimpleBnd.Binding m_binding;
  /// <summary>
  /// Bank trees for user bindings: m_aTree serves bindings whose ComponentryType is false and
  /// m_cTree those where it is true.
  /// </summary>
  private fo.bnd.BindingTreeNode m_aTree;
  private fo.bnd.BindingTreeNode m_cTree;
  /// <summary>
  /// Passed to the StepCilinder and FasteningAngle conversions to CommonBinding.
  /// </summary>
  private fo.material.ListMat m_currency;

  /// <summary>
  /// IDs per kind, one slot per IDX_ constant; a slot is null when that kind was not gathered or
  /// nothing was found. createObjectID or createEstimateBndObjects must fill it before the
  /// object-building code reads it.
  /// </summary>
  private int[][] m_objID;

  private SmpBoard[] m_smpBoard;
  private FigBoard[] m_figBoard;
  private BentBoard[] m_bentBoard;
  /// <summary>
  /// Raw user bindings loaded by createUserBnd or grown by addUserBnd; split into m_cmpBndSrc and
  /// m_usrBndSrc by ComponentryType and converted into m_cmpBnd and m_usrBnd.
  /// </summary>
  public fo.bnd.UserBinding[] _userBnd;
  private fo.bnd.UserBinding[] m_cmpBndSrc;
  private fo.bnd.UserBinding[] m_usrBndSrc;
  private CommonBinding[] m_cmpBnd;
  private CommonBinding[] m_usrBnd;
  private Profile[] m_profile;
  private CommonBinding[] m_axisSym;
  private CommonBinding[] m_fastAng;
  private CommentedObject[] m_commObj;
  //list of object ID without boards ID, profiles, all binding objects
  private System.Collections.Generic.List<CommentedObject> m_commObjBaseOnly;

  /// <summary>
  /// Material tallies, one item per distinct material. setMaterialProp files each board or profile
  /// material into one of them and points the material at the item's bank properties, so equal
  /// materials share one property object.
  /// </summary>
  private ItemsMaterialsList m_coreList;
  private ItemsMaterialsList m_faceList;
  private ItemsMaterialsList m_backList;
  private ItemsMaterialsList m_planeList;
  private ItemsMaterialsList m_edgeList;
  private ItemsMaterialsList m_accList;
  private ItemsMaterialsList m_profList;
  private ItemsMaterialsList m_profCovList;
  private ProfAList m_paList;
  private fo.material.ListMat m_opList;

  /// <summary>
  /// Stop list used by splitGroup when stopSolid is set.
  /// </summary>
  private System.Guid[] stopSolidGuid = new System.Guid[] {drarebex.sys.StdGuids.UserBindingSolidGuid};

  /// <summary>
  /// When set, getObjectID breaks user bindings into their parts before objects are built; see
  /// getObjIDWithDisassembly.
  /// </summary>
  private bool m_disassembly;
  private bool _processing;
  private bool _allDifferent;

  private bool m_createBoards;
  private bool m_createProfiles;
  private bool m_createCommentObjects;
  private bool m_createBinding;
  private bool m_createHoleObj;
  private bool m_createAccMat;
  private bool m_createOp;
  /// <summary>
  /// Switches getObjID to the plain all, visible or selected queries, which take no stop list.
  /// </summary>
  private bool m_createAllMebelObj;

  public System.Collections.Generic.List<CommentedObject> CommObjBaseOnly {
    get { return m_commObjBaseOnly; }
  }
  /// <summary>
  /// Starts with no bank data, no objects, empty tallies, common application mode and every build
  /// switch on except the all-objects query. Until setBankData is called, the bank lookups find
  /// nothing, so objects keep their own stored values.
  /// </summary>
  public ObjectCreator(CyteRel.bCAD4.bCADEditor ctxt)
  {
    m_ctxt = ctxt;

    m_materialTree = null;
    m_binding      = null;
    m_aTree        = null;
    m_cTree        = null;
    m_currency     = null;

    m_objID        = null;

    m_smpBoard     = null;
    m_figBoard     = null;
    m_bentBoard    = null;
    m_cmpBndSrc    = null;
    m_usrBndSrc    = null;
    m_cmpBnd       = null;
    m_usrBnd       = null;
    m_profile      = null;
    m_axisSym      = null;
    m_fastAng      = null;
    m_commObj      = null;

    m_coreList     = new ItemsMaterialsList();
    m_faceList     = new ItemsMaterialsList();
    m_backList     = new ItemsMaterialsList();
    m_planeList    = new ItemsMaterialsList();
    m_edgeList     = new ItemsMaterialsList();
    m_accList      = new ItemsMaterialsList();
    m_profList     = new ItemsMaterialsList();
    m_profCovList  = new ItemsMaterialsList();
    m_paList       = new ProfAList();
    m_opList       = new fo.material.ListMat();

    m_disassembly  = false;

    m_createBoards             = true;
    m_createProfiles           = true;
    m_createCommentObjects     = true;
    m_createBinding            = true;
    m_createHoleObj            = true;
    m_createAccMat             = true;
    m_createOp                 = true;

    m_createAllMebelObj        = false;

    m_appType     = APP_MODE_COMMON;
  }

  /// <summary>
  /// Takes over the source's editor, bank references, switches and application mode. It starts with
  /// its own empty tallies and no gathered IDs or objects; CheckName and AllDifferent keep their
  /// defaults.
  /// </summary>
  public ObjectCreator(ObjectCreator oc) : this(oc.m_ctxt)
  {
      this.m_materialTree = oc.m_materialTree;
      this.m_binding      = oc.m_binding;
      this.m_aTree        = oc.m_aTree;
      this.m_cTree        = oc.m_cTree;
      this.m_currency     = oc.m_currency;

      this.m_disassembly         = oc.m_disassembly;
      this._processing           = oc._processing;

      this.m_createBoards             = oc.m_createBoards;
      this.m_createProfiles           = oc.m_createProfiles;
      this.m_createCommentObjects     = oc.m_createCommentObjects;
      this.m_createBinding            = oc.m_createBinding;
      this.m_createHoleObj            = oc.m_createHoleObj;
      this.m_createAccMat             = oc.m_createAccMat;
      this.m_createOp                 = oc.m_createOp;
      this.m_appType                  = oc.m_appType;
      this.m_createAllMebelObj        = oc.m_createAllMebelObj;
  }

  /// <summary>
  /// Sets all bank references at once; the one-argument overload below replaces only the material
  /// tree and leaves the binding banks as they were.
  /// </summary>
  public virtual void setBankData
    (fo.material.ListMat currency, fo.material.MatTreeNode materialTree, SimpleBnd.Binding binding, fo.bnd.BindingTreeNode aTree, fo.bnd.BindingTreeNode cTree) {
    m_currency     = currency;
    m_materialTree = materialTree;
    m_binding      = binding;
    m_aTree        = aTree;
    m_cTree        = cTree;
  }

  public void setBankData(fo.material.MatTreeNode materialTree)
  {
    m_materialTree = materialTree;
  }

  public int ApplicationType { set { m_appType = value; } }
  public bool CheckName {
    get { return _checkName; }
    set { _checkName = value; }
  }
  public bool Disassembly {
    get {  return m_disassembly; }
    set { m_disassembly = value; }
  }
  public bool Processing {
    get {  return _processing; }
    set { _processing = value; }
  }
  public bool AllDifferent {
    get { return _allDifferent; }
    set { _allDifferent = value; }
  }
  /// <summary>
  /// These switches are read by getObjIDWithoutDisassembly, setUnneededToNull and
  /// createFurnitureUniqueObjects; a disabled kind gets a null ID slot and no objects.
  /// </summary>
  public bool CreateBoardsObjects { set { m_createBoards = value; } }
  public bool CreateProfilesObjects { set { m_createProfiles = value; } }
  public bool CreateCommentObjects { set { m_createCommentObjects = value; } }
  public bool CreateBindingObjects { set { m_createBinding = value; } }
  /// <summary>
  /// Controls whether type-256 step cylinders are converted and matched against the hole bank list.
  /// getObjectID clears it whenever binding objects are off, and it stays cleared until set again
  /// here.
  /// </summary>
  public bool CreateHolesObjects { set { m_createHoleObj = value; } }

  /// <summary>
  /// FillAccessoryMaterials lets bank lookups add accessory materials to AccessoryMaterialList;
  /// FillOperations lets createFurnitureUniqueObjects and collectSolidObjectOperations fill
  /// OperationList.
  /// </summary>
  public bool FillAccessoryMaterials { set { m_createAccMat = value; } }
  public bool FillOperations { set { m_createOp = value; } }

  public bool CreateAllMebelObjects { set { m_createAllMebelObj = value; } }

  public SmpBoard[] SmpBoards  { get { return m_smpBoard; } }
  public FigBoard[] FigBoards  { get { return m_figBoard; } }
  public BentBoard[] BentBoards { get { return m_bentBoard; } }

  public CommonBinding[] ComponentryBinding { get { return m_cmpBnd; } }
  public CommonBinding[] ArbitraryBinding   { get { return m_usrBnd; } }

  public fo.bnd.UserBinding[] ComponentryBindingSource { get { return m_cmpBndSrc; } }
  public fo.bnd.UserBinding[] ArbitraryBindingSource   { get { return m_usrBndSrc; } }
  public Profile[] Profiles { get { return m_profile; } set {m_profile = value;} }
  public CommonBinding[] AxisSymmetricBinding { get { return m_axisSym; } }
  public virtual CommonBinding[] getFasteningAngles() { return m_fastAng; }
  public virtual CommentedObject[] getCommentObjects() { return m_commObj; }

  public ItemsMaterialsList CoreMaterialList { get { return m_coreList;    } }
  public ItemsMaterialsList FaceMaterialList { get { return m_faceList;    } }
  public ItemsMaterialsList BackMaterialList { get { return m_backList;    } }
  public ItemsMaterialsList PlaneMaterialList { get { return m_planeList;  } }
  public ItemsMaterialsList EdgeMaterialList { get { return m_edgeList;    } }
  public ItemsMaterialsList AccessoryMaterialList { get { return m_accList;} }
  public ItemsMaterialsList ProfileMaterialList { get { return m_profList; } }
  public ItemsMaterialsList ProfileCoverMaterialList { get { return m_profCovList; } }

  public ProfAList ProfileAssortmentList { get { return m_paList; } }
  public fo.material.ListMat OperationList { get { return m_opList; } }

  /// <summary>
  /// Returns one slot of m_objID, so createObjectID or one of the create methods must have run
  /// first; a null slot means no IDs of that kind.
  /// </summary>
  public virtual int[] getObjectsID(int objType) { return m_objID[objType]; }

  /// <summary>
  /// Gathers the IDs for the selection mode and, when sort is set, orders each slot with QSort; it
  /// neither builds objects nor clears the tallies.
  /// </summary>
  public virtual void createObjectID(int objType, bool useDataBank, bool sort)
  {
      m_objID = getObjectID(objType, useDataBank);
      if (sort)
      {
          QSort q = new QSort();
          for (int i = 0; i < m_objID.Length; ++i)
          {
              q.sort(m_objID[i]);
          }
      }
  }

  /// <summary>
  /// Full rebuild: the tallies are emptied so that counts from an earlier run do not carry over,
  /// then sorted IDs are gathered and every enabled kind is built from them with or without bank
  /// data.
  /// </summary>
  public virtual void createObjects(int objType, bool useDataBank)
  {
    clearAllLists();

    createObjectID(objType, useDataBank, true);
    createFurnitureUniqueObjects(useDataBank);
  }

  /// <summary>
  /// Builds the objects found inside one user binding instead of a drawing selection. Starting from
  /// eight empty slots, fillEstimateParBnd walks the binding's group recursively into per-kind
  /// lists. The binding arrays are then cleared so that createUserBnd rebuilds them from the
  /// collected IDs, and disabled kinds are nulled before building with bank data.
  /// </summary>
  public virtual void createEstimateBndObjects(fo.bnd.UserBinding bnd)
  {
    m_objID = initObjectArray();

    clearAllLists();

    System.Collections.Generic.List<System.Collections.Generic.List<int>> storage = createObjectLists(m_objID);
    fillEstimateParBnd(bnd.ObjID, bnd, storage);

    _userBnd  = null;
    m_cmpBnd  = null;
    m_usrBnd  = null;
    m_objID   = createIntObjects(storage);
    setUnneededToNull(m_objID);

    createFurnitureUniqueObjects(true);
  }

  /// <summary>
  /// Lists every screw, fastening-angle and user-binding ID for the selection mode. The all-objects
  /// switch is forced on for the three queries, so getObjID takes its plain path and the stop list
  /// built here is not passed on; the caller's setting is put back afterwards.
  /// </summary>
  public virtual int[] getUsedBindingID(int objType)
  {
    bool old = m_createAllMebelObj;
    m_createAllMebelObj = true;

    System.Guid[] stopGuid = new System.Guid[] {drarebex.sys.StdGuids.UserBindingSolidGuid};

    int[] scrIDs  = getObjID(objType, drarebex.sys.StdGuids.ScrewGuid, stopGuid);
    int[] anglIDs = getObjID(objType, drarebex.sys.StdGuids.FasteningAngleGuid, stopGuid);
    int[] bndIDs  = getObjID(objType, drarebex.sys.StdGuids.UserBindingGuid, stopGuid);

    m_createAllMebelObj = old;

    return FurUtil.appendArrays(scrIDs, anglIDs, bndIDs);
  }

  /// <summary>
  /// For each board that has straight sawcuts, walks the chain through Next. Where a sawcut's lines
  /// can be expressed against the board's main contour, three coordinates are copied between the
  /// sawcut's start and end points and the first and last begin-point entries. A null board array
  /// does nothing.
  /// </summary>
  private void patchBoardsSawcuts(BoardObject[] boards)
  {
      if (boards == null)
      {
          return;
      }
      for (int boardIt = 0; boardIt < boards.Length; ++boardIt)
      {
          BoardObject board = boards[boardIt];
          if (board._ss1 != null)
          {
              double[][] bCont = new double[1][];
              bCont[0] = board.getBoardContour().MainContour.getShape();
              double[][] linesBegPoints = null;
              double[][] linesEndPoints = null;
              double[][] linesNormals = null;
              StraightSawcut ss = board._ss1;
              while (ss != null)
              {
                  // The chain is advanced before continue; otherwise a sawcut whose lines cannot
                  // be computed would be revisited forever.
                  if (!ss.getLinesInBoardCoordSystem(bCont, ref linesBegPoints, ref linesEndPoints, ref linesNormals)) { ss = ss.Next; continue; }
                  int lastIt = linesBegPoints.Length - 1;
                  drarebex.geom.Vectmatr.vectCopy(ss._startPoint, linesBegPoints[0], 0, 0, 3);
                  drarebex.geom.Vectmatr.vectCopy(ss._endPoint, linesBegPoints[lastIt], 0, 3, 3);
                  ss = ss.Next;
              }
          }
      }
  }

  /// <summary>
  /// Resets every result array, then builds the enabled kinds from m_objID. The order matters:
  /// boards, profiles and bindings fill the tallies and binding arrays that createOperationList
  /// reads last, and the base-only comment list needs m_commObj from the step just before it. With
  /// comment objects off, m_commObjBaseOnly keeps its previous value.
  /// </summary>
  private void createFurnitureUniqueObjects(bool useDataBank) {
    m_smpBoard  = null;
    m_figBoard  = null;
    m_bentBoard = null;

    m_profile   = null;
    m_commObj   = null;
    m_cmpBnd    = null;
    m_usrBnd    = null;
    m_axisSym   = null;
    m_fastAng   = null;

    if (m_createBoards) {
      createSmpBoards(m_objID[IDX_SMP_BOARD], useDataBank);
      createFigBoards(m_objID[IDX_FIG_BOARD], useDataBank);
      createBentBoards(m_objID[IDX_BENT_BOARD], useDataBank);
      // Only simple and figured boards get their sawcuts patched.
      patchBoardsSawcuts(m_smpBoard);
      patchBoardsSawcuts(m_figBoard);
    }
    if (m_createProfiles) {
      createProfile(m_objID[IDX_PROFILE], useDataBank);
    }
    if (m_createBinding) {
      createAxisSym(m_objID[IDX_AXIS_SYM], useDataBank);
      createFastAng(m_objID[IDX_FAST_ANG], useDataBank);
      createUserBnd(m_objID[IDX_USR_BND],   useDataBank);
    }
    if (m_createCommentObjects) {
      createCommentObjects(m_objID[IDX_COMM_OBJ]);
      createCommentObjectsBaseOnly();
    }
    if (m_createOp) createOperationList();
  }

  /// <summary>
  /// Needed before each run because setMaterialProp and the accessory and operation helpers only
  /// ever add to these lists.
  /// </summary>
  private void clearAllLists() {
    m_coreList.removeAll();
    m_faceList.removeAll();
    m_backList.removeAll();
    m_planeList.removeAll();
    m_edgeList.removeAll();
    m_accList.removeAll();
    m_profList.removeAll();
    m_profCovList.removeAll();
    m_paList.removeAll();
    m_opList.removeAll();
  }
  
  /// <summary>
  /// Looks the binding up by name along a path that starts with the tree node's own name. For a
  /// binding path {"A","B"} under a node named "Root", the search path is {"Root","A","B"}; a null
  /// path gives {"Root"}. On a hit the binding takes the bank data, gets its own path put back, is
  /// flagged FromBank and takes the entry's currency property. A null node or a miss leaves it
  /// unchanged.
  /// </summary>
  private void setUserBindingProp(fo.bnd.UserBinding ub, fo.bnd.BindingTreeNode node) {
    if (node == null) return;
  
    string[] p = ub.getPath();

    int n = p == null ? 0 : p.Length;
    string[] path = new string[n+1];
    
    for (int i = 0; i < n; i++){
      path[i+1] = p[i];
    }
    path[0] = node.Name;

    fo.bnd.BindingTreeNode test = node.find(ub.Name, path);

    if (test != null) {
      ub.copyFrom(test.Data);
      ub.setPath(p);
      ub.FromBank = true;
      ub.CurencyProp = test.Data.CurencyProp;
    }
  }

  /// <summary>
  /// A null array does nothing; each entry is looked up on its own.
  /// </summary>
  private void setUserBindingProp(fo.bnd.UserBinding[] ub, fo.bnd.BindingTreeNode node) {
    if (ub != null) {
		for (int i = 0; i < ub.Length; i++){
        setUserBindingProp(ub[i], node);
      }
    }
  }

  /// <summary>
  /// Converts each user binding to a CommonBinding, stores its ID and applies its markup; for
  /// example, price 100 with extra 0.2 becomes 100 × 1.2 = 120. An exception from any entry
  /// discards the whole result and returns null, and an empty input also gives null.
  /// </summary>
  private CommonBinding[] getCommonBinding(fo.bnd.UserBinding[] ub) {
    if (ub == null) return null;

    try {

      System.Collections.Generic.List<CommonBinding> cBnd = new System.Collections.Generic.List<CommonBinding>();
      for (int i = 0; i < ub.Length; i++){
        CommonBinding bnd = ub[i].getCommonBinding();
        bnd.StoreID();
        bnd.price = bnd.price * (1.0 + bnd.extra);

		 cBnd.Add(bnd);
      }
      return cBnd.Count == 0 ? null : cBnd.ToArray();
    } catch (System.Exception) {
      return null;
    }
  }

  /// <summary>
  /// Converts step cylinders with the current currency and leaves out type-256 ones unless hole
  /// objects are enabled. No markup is applied here; correctBinding handles price later. A null
  /// array or any exception yields null, as does a result with no entries.
  /// </summary>
  private CommonBinding[] getCommonBinding(StepCilinder[] sc) {
    try {
		
      System.Collections.Generic.List<CommonBinding> cBnd = new System.Collections.Generic.List<CommonBinding>();

      for (int i = 0; i < sc.Length; i++){
        if (m_createHoleObj || sc[i].StepCilinderType != 256) {
          CommonBinding bnd = sc[i].getCommonBinding(m_currency);
          bnd.StoreID();
          cBnd.Add(bnd);
        }
      }
      return cBnd.Count == 0 ? null : cBnd.ToArray();
    } catch (System.Exception) {
      return null;
    }
  }

  /// <summary>
  /// Keeps one entry per angle in input order, which createFastAng relies on when it pairs results
  /// with angles by index.
  /// </summary>
  private CommonBinding[] getCommonBinding(FasteningAngle[] fa) {
    try {
		
      System.Collections.Generic.List<CommonBinding>  cBnd = new System.Collections.Generic.List<CommonBinding>();

      for (int i = 0; i < fa.Length; i++){
        CommonBinding bnd = fa[i].getCommonBinding(m_currency);
        bnd.StoreID();
        cBnd.Add(bnd);
      }
      return cBnd.Count == 0 ? null : cBnd.ToArray();
    } catch (System.Exception) {
      return null;
    }
  }

  /// <summary>
  /// Returns the first entry whose Name equals what.Name. A null list, a null entry or name, or no
  /// match all give null through the catch or the empty result.
  /// </summary>
  private CommonBinding findCommonBinding(CommonBinding[] where, CommonBinding what){
    CommonBinding cb;

    try {
      cb = null;
      for (int i = 0; i < where.Length; i++){
        if (where[i].Name.Equals(what.Name)) {
          cb = where[i];
          break;
        }
      }
    } catch (System.Exception) {
      cb = null;
    }

    return cb;
  }

  /// <summary>
  /// Replaces a step-cylinder binding's data with the bank entry from the list chosen by its type
  /// code. Any other type searches dowel, woodScrew, cork, cSunkScrew, cylScrew and sHoldA in that
  /// order and takes the first hit, never the hole list. Lookup errors count as no match.
  /// </summary>
  private void correctBinding(CommonBinding bnd, StepCilinder sc) {
    CommonBinding cb = null;
    
    try {
      switch (sc._type) {
        case 4:
          cb = findCommonBinding(m_binding.dowel, bnd);
        break;
        case 8:
          cb = findCommonBinding(m_binding.woodScrew, bnd);
        break;
        case 16:
          cb = findCommonBinding(m_binding.cork, bnd);
        break;
        case 32:
          cb = findCommonBinding(m_binding.cSunkScrew, bnd);
        break;
        case 64:
          cb = findCommonBinding(m_binding.cylScrew, bnd);
        break;
        case 128:
          cb = findCommonBinding(m_binding.sHoldA, bnd);
        break;
        case 256:
          if (m_createHoleObj) cb = findCommonBinding(m_binding.hole, bnd);
          else cb = null;
        break;
        default:
          if ((cb = findCommonBinding(m_binding.dowel, bnd)) == null) 
          if ((cb = findCommonBinding(m_binding.woodScrew, bnd)) == null) 
          if ((cb = findCommonBinding(m_binding.cork, bnd)) == null) 
          if ((cb = findCommonBinding(m_binding.cSunkScrew, bnd)) == null) 
          if ((cb = findCommonBinding(m_binding.cylScrew, bnd)) == null) 
          cb = findCommonBinding(m_binding.sHoldA, bnd);
        break;
      }
    } catch (System.Exception) {
    }

    // The creator is kept across copyFrom so the binding still points at its drawing object. The
    // price becomes price × (1 + extra) / 100; for example, 250 with extra 0.2 gives 3.0. Without
    // a bank match the price is still divided by 100.
    if (cb != null) {
      FurnitureObject creator = bnd.creator;
      bnd.copyFrom(cb);
      bnd.creator = creator;
      bnd.price = bnd.price * (1.0 + bnd.extra) / 100.00;
      bnd.existInBank = true;
      bnd.StoreID();
    } else {
      bnd.price = bnd.price / 100.00;
    }
  }

  /// <summary>
  /// Type 0 searches fAngleA and type 1 fAngleB; any other type finds nothing. Prices are then
  /// handled as in the step-cylinder overload.
  /// </summary>
  private void correctBinding(CommonBinding bnd, FasteningAngle fa)
  {
    CommonBinding cb = null;

    try {
      switch (fa.getFasteningAngleType()) {
        case 0:
          cb = findCommonBinding(m_binding.fAngleA, bnd);
          break;
        case 1:
          cb = findCommonBinding(m_binding.fAngleB, bnd);
          break;
      }
    } catch (System.Exception) {
    }

    if (cb != null) {
      FurnitureObject creator = bnd.creator;
      bnd.copyFrom(cb);
      bnd.creator = creator;
      bnd.price = bnd.price * (1.0 + bnd.extra) / 100.00;
      bnd.existInBank = true;
    } else {
      bnd.price = bnd.price / 100.00;
    }
  }

  /// <summary>
  /// Adds each operation to OperationList once by name, skipping entries without an operation. Its
  /// count and price sums are zeroed even when the name is already listed, so each call restarts
  /// that operation object's tally. A null or empty list does nothing.
  /// </summary>
  private void addOperationToList(System.Collections.Generic.List<fo.material.AccOperationProp> vec) {
    if (vec == null || vec.Count == 0) return;
      
    for (int i = 0; i < vec.Count; i++){
      fo.material.OperationProp op = vec[i].operation;
      if (op != null) {
        op.countSum = 0.00;
        op.priceSum = 0.00;
        if (m_opList.findObject(op.Name) == null) {
          m_opList.addItem(op, false, false);
        }
      }
    }

  }

  /// <summary>
  /// Collects the operations of every tallied material whose bank properties are set.
  /// </summary>
  private void addOperationToList(ItemsMaterialsList list) {
    if (list.isEmpty) return;
    System.Collections.Generic.List<ItemsMaterial> mv = list.List;

    for (int i = 0; i < mv.Count; i++){
      ItemsMaterial im = mv[i];
      Material mat = im._material;

      if (mat != null && mat.m_matProp != null) {
        addOperationToList(mat.m_matProp.operation);
      }
    }
  }

  /// <summary>
  /// Collects the operations of every assortment that has bank data.
  /// </summary>
  private void addOperationToList(ProfAList list) {
    if (list.Empty) return;

    foreach (ProfileAssortment pa in list.getArray()) {
      if (pa.Assortment != null) {
        addOperationToList(pa.Assortment.Operation);
      }
    }
  }

  private void addOperationToList(CommonBinding[] bnd) {
    if (bnd == null) return;
    
    for (int i = 0; i < bnd.Length; i++){
      addOperationToList(bnd[i].getOperations());
    }
  }
  
  /// <summary>
  /// Public entry for operations of solid user bindings; null entries and bindings that are not
  /// solid are skipped, and nothing is collected while FillOperations is off.
  /// </summary>
  public void addSolidOperationToList(System.Collections.Generic.List<fo.bnd.UserBinding> bnd) {
    if (bnd == null || bnd.Count == 0) {
      return;
    }
    
    for (int i = 0; i < bnd.Count; i++){
      fo.bnd.UserBinding ub = bnd[i];
      if (ub != null && ub.SolidObject) {
        collectSolidObjectOperations(ub);        
      }
    }
  }
  
  /// <summary>
  /// Reads the tallies and binding arrays built earlier in the run, so it must come after them;
  /// null binding arrays are skipped.
  /// </summary>
  public void createOperationList() {
    addOperationToList(m_coreList);
    addOperationToList(m_planeList);
    addOperationToList(m_edgeList);
    addOperationToList(m_accList);
    addOperationToList(m_profList);
    addOperationToList(m_profCovList);
    addOperationToList(m_paList);
    addOperationToList(m_cmpBnd);
    addOperationToList(m_usrBnd);
    addOperationToList(m_axisSym);
    addOperationToList(m_fastAng);
  }

  /// <summary>
  /// Wraps each accessory entry in a new Material with its path and zeroes the material's sums. It
  /// adds the material to AccessoryMaterialList only when no equal item is there yet. The list must
  /// not be null; the MaterialProp overload checks that first.
  /// </summary>
  private void addAccessoryMatToList(System.Collections.Generic.List<fo.material.AccMaterialProp> vec) {
    for (int i = 0; i < vec.Count; i++){
      fo.material.AccMaterialProp accMProp = vec[i];
      Material mat = new Material(accMProp.material, accMProp.path);

      if (mat.m_matProp != null) {
        mat.m_matProp.countSum = 0.00;
        mat.m_matProp.priceSum = 0.00;
      }

      if (m_accList.findItem(mat) == null) {
        m_accList.addMaterial(mat, false, -1);
      }
    }  
  }

  private void addAccessoryMatToList(fo.material.Assortment a) {
    if (a == null) return;
    addAccessoryMatToList(a.AccessoryMat);
  }

  private void addAccessoryMatToList(fo.material.MaterialProp mProp) {
    if (mProp == null || mProp.accessoryMat == null) return;

    addAccessoryMatToList(mProp.accessoryMat);
  }
  
  /// <summary>
  /// Finds the material's node under the given material-tree branch and gives the material that
  /// node's bank properties, adding its accessory materials when enabled. The material stays
  /// unchanged with no tree, with a null material, or when the lookup misses or throws.
  /// </summary>
  private void applyMaterial(Material material, int matType) {
    if (material == null || m_materialTree == null) {
      return;
    }

    fo.material.MatTreeNode itAcc = null;

    try {
      itAcc = fo.material.MaterialUtil.getMatTreeNode(material, m_materialTree.getNode(matType));
    } catch (System.Exception) {
      itAcc = null;
    }

    if (itAcc != null) {
      material.m_matProp = (fo.material.MaterialProp)itAcc.Data;
      if (m_createAccMat) {
        addAccessoryMatToList(material.m_matProp);
      }
    }
  }

  /// <summary>
  /// Files a material into a tally and ties it to the tally item. The material gets bank properties
  /// first. If no equal item is listed, a new one is made, given bank properties and added with the
  /// owning object's ID. The material then takes the item's property object, so equal materials
  /// share one, copies its price, and the shared sums are zeroed for later counting. A null
  /// material does nothing.
  /// </summary>
  private void setMaterialProp(int id, Material material, ItemsMaterialsList list, int matType)
  {
    if (material == null) {
        return;
    }

    applyMaterial(material, matType);

    ItemsMaterial item = null;

    if (!list.isEmpty) {
      item = list.findItem(material);
    }

    if (item == null) {
      item = new ItemsMaterial(material);
      applyMaterial(item._material, matType);
      list.addMaterial(item._material, false, id);
    }

    material.m_matProp = item._material.m_matProp;

    if (material.m_matProp != null) {
      material.m_price = material.m_matProp.price;
      material.m_matProp.priceSum = 0.00;
      material.m_matProp.countSum = 0.00;
    }
  }
  
  /// <summary>
  /// Groups profiles by assortment in paList. A new entry records the profile ID, gets bank data by
  /// path and name from branch matType, and is added; a repeated assortment only records the ID.
  /// The profile's own assortment then takes the entry's bank data with sums zeroed and gets every
  /// ID recorded so far. If profiles 7, 8 and 9 share one, profile 9's list gains 7, 8 and 9.
  /// </summary>
  private void setAssortment(Profile prof, ProfAList paList, int matType) {
    if (prof == null) return;

    ProfileAssortment pa = prof.profileAssortment;
    if (pa == null) return;


    int id   = prof.ObjID;
    ProfileAssortment item = null;

    if (!paList.Empty) {
      item = paList.findItem(pa);
    }
    if (item == null) {

      item = new ProfileAssortment(pa);
      item._objID.Add(id);

      fo.material.MatTreeNode test = null;

      try {
        test = fo.material.MatTreeNode.getMaterialTreeNode(item.getPath(), item.ToString(), m_materialTree.getNode(matType)); 
      } catch (System.Exception) {
        test = null;
      }

      if (test != null) {
        item.Assortment = (fo.material.Assortment)test.Data;

        if (m_createAccMat) {
          addAccessoryMatToList(item.Assortment);
        }
      }
      paList.addProfileAssortment(item, false);
    } else {
      item._objID.Add(id);
    }
 
    if (item.Assortment != null) {

      pa.Assortment = item.Assortment;
      pa.Assortment.countSum = 0.00;
      pa.Assortment.priceSum = 0.00;
    }
    pa._objID.AddRange(item._objID);
  }

  /// <summary>
  /// Files an edge's material into a tally. Materials without bank data but with a path are first
  /// looked up by path and name in branch 1, then in branch 2. With bank data the measure unit
  /// decides: unit 2 goes to the face or back tally when it is the very face or back material
  /// object of the board, else to edges; 1 and 4 go to edges, 35 and 41 to faces, and any other
  /// unit is not filed.
  /// </summary>
  private void addEdgeMaterial(Edge curr, BoardObject bo) {
    if (curr == null || curr._material == null) {
        return;
    }

	int id = bo.ObjID;

    if (!curr._material.HaveBankData && curr._material.m_path != null) {
      fo.material.MatTreeNode test = null;

      try {
         test = fo.material.MatTreeNode.getMaterialTreeNode(curr._material.m_path, curr._material.m_name, m_materialTree.getNode(1)); 
         if (test == null) {
            test = fo.material.MatTreeNode.getMaterialTreeNode(curr._material.m_path, curr._material.m_name, m_materialTree.getNode(2)); 
         }
      } catch (System.Exception) {
        test = null;
      }
      if (test != null) {
         curr._material.m_matProp = (fo.material.MaterialProp)test.Data;
      }
    }

    if (curr._material.HaveBankData) {
      if (curr._material.MeassureUnit == 2) {
        if (object.ReferenceEquals(curr._material, bo.FaceMaterial)) {
          setMaterialProp(id, curr._material, m_faceList, 1);
        } else if (object.ReferenceEquals(curr._material, bo.BackMaterial)) {
          setMaterialProp(id, curr._material, m_backList, 1);
        } else {
          setMaterialProp(id, curr._material, m_edgeList, 2);
        }
      } else if (curr._material.MeassureUnit == 1 || 
                 curr._material.MeassureUnit == 4 ) {
          setMaterialProp(id, curr._material, m_edgeList, 2);
        
      } else if (curr._material.MeassureUnit == 35 ||
                 curr._material.MeassureUnit == 41  ) {
          setMaterialProp(id, curr._material, m_faceList, 1);
      }
    } else {
      // Without bank data, membership decides. A material already in the face tally is refreshed
      // there. One in the back tally then goes there; otherwise material_type 2 or 0 sends it to
      // edges and any other type to faces.
      if (m_faceList.findItem(curr._material) != null) {
        setMaterialProp(id, curr._material, m_faceList, 1);
      }
      
      if (m_backList.findItem(curr._material) != null) {
        setMaterialProp(id, curr._material, m_backList, 1);
      } else if (curr.material_type == 2) {
        setMaterialProp(id, curr._material, m_edgeList, 2);
      } else if (curr.material_type == 0) {
        setMaterialProp(id, curr._material, m_edgeList, 2);
      } else  {
        setMaterialProp(id, curr._material, m_faceList, 1);
      }
    }
  }

  /// <summary>
  /// Ties a board's core, face and back materials to their tallies and also adds face and back to
  /// the plane list. It then files the materials of the board edges, of each form milling and of
  /// every hole's edges.
  /// </summary>
  private void setBoardObjectMat(BoardObject bo) {
    int id = bo.ObjID;
    
    setMaterialProp(id, bo.materialCore, m_coreList, 0);
    setMaterialProp(id, bo.materialFace, m_faceList, 1);
    setMaterialProp(id, bo.materialBack, m_backList, 1);

    m_planeList.addMaterial(bo.materialFace);
    m_planeList.addMaterial(bo.materialBack);

    Edge[] e = bo.BoardEdges;

    foreach (Edge curr in e) {
      addEdgeMaterial(curr, bo);
    }
    
    // Each milling needs the board thickness before its edge is built. _onlyPlane is cleared only
    // around getEdge and then restored, and the milling's material is put on the produced edge
    // before it is filed. Millings without material or edge are skipped.
    for (FormMilling fm = bo.formMilling; fm!=null; fm = fm.Next) {
      fm.Edge.setBoardThickness(bo._thickness);
      Material fmMat = fm.getMaterial();
      if (fmMat == null) continue;
      
      bool old_onlyPlane = fm.Edge._onlyPlane;
      fm.Edge._onlyPlane = false;
      
      Edge ed = fm.Edge.getEdge();
      fm.Edge._onlyPlane = old_onlyPlane;
      
      if (ed == null) continue;
      ed._material = fmMat;
      
      addEdgeMaterial(ed, bo);
    }

    // hole edges
    if (bo._holes != null) {

      // Hole edges are filed exactly like board edges, against the same board ID.
      for (int i = 0; i < bo._holes.Length; i++){
        BoardHole bh = bo._holes[i];
         for (int j = 0; j < bh._edge.Length; j++){
           Edge curr = bh._edge[j];
           
           addEdgeMaterial(curr, bo);
         }
      }
    }
  }

  /// <summary>
  /// Material work happens only for bank runs; without useDataBank the boards keep their stored
  /// materials and no tally is filled.
  /// </summary>
  private void createBoardMaterial(BoardObject[] board, bool useDataBank) {
    if (useDataBank && board != null) {
      for (int i = 0; i < board.Length; i++){
        setBoardObjectMat(board[i]);
      }
    }
  }

  /// <summary>
  /// Each board kind is built from its IDs in the editor context and, in bank runs, has its
  /// materials filed.
  /// </summary>
  public void createSmpBoards(int[] id, bool useDataBank) {
    m_smpBoard = SmpBoard.createObjectsFromArray(m_ctxt, id);
    createBoardMaterial(m_smpBoard, useDataBank);
  }

  public void createFigBoards(int[] id, bool useDataBank) {
    m_figBoard = FigBoard.createObjectsFromArray(m_ctxt, id);
    createBoardMaterial(m_figBoard, useDataBank);
  }

  public void createBentBoards(int[] id, bool useDataBank) {
    m_bentBoard = BentBoard.createObjectsFromArray(m_ctxt, id);
    createBoardMaterial(m_bentBoard, useDataBank);
  }

  /// <summary>
  /// Splits bindings by ComponentryType into the two given lists; every entry must be non-null.
  /// </summary>
  private void fillVectorByUsrBnd(fo.bnd.UserBinding[] uBnd, System.Collections.Generic.List<fo.bnd.UserBinding> usrVec, System.Collections.Generic.List<fo.bnd.UserBinding> cmpVec) {

    for (int i = 0; i < uBnd.Length; i++){
      fo.bnd.UserBinding bnd = uBnd[i];
      
      if (bnd.ComponentryType) {
        cmpVec.Add(bnd);
      } else {
        usrVec.Add(bnd);
      }
    }
  }

  /// <summary>
  /// Appends one binding and rebuilds both split arrays and both CommonBinding arrays from the
  /// whole set. Each call therefore redoes the bank lookups and conversion for every binding held.
  /// A null binding changes nothing.
  /// </summary>
  public void addUserBnd(fo.bnd.UserBinding userBnd, bool useDataBank)
  {
    if (userBnd == null) {
        return;
    }

    System.Collections.Generic.List<fo.bnd.UserBinding> v = new System.Collections.Generic.List<fo.bnd.UserBinding>();
    if (_userBnd != null) {
      v.AddRange(_userBnd);
    }

    v.Add(userBnd);
    _userBnd = v.ToArray();

    if (_userBnd != null) {
      System.Collections.Generic.List<fo.bnd.UserBinding> cmpBnd = new System.Collections.Generic.List<fo.bnd.UserBinding>();
      System.Collections.Generic.List<fo.bnd.UserBinding> usrBnd = new System.Collections.Generic.List<fo.bnd.UserBinding>();

      fillVectorByUsrBnd(_userBnd, usrBnd, cmpBnd);
      m_cmpBndSrc = cmpBnd.Count == 0 ? null : cmpBnd.ToArray();
      m_usrBndSrc = usrBnd.Count == 0 ? null : usrBnd.ToArray();
    }

    if (useDataBank && _userBnd != null) {
      setUserBindingProp(m_usrBndSrc, m_aTree);
      setUserBindingProp(m_cmpBndSrc, m_cTree);
    }
    
    m_usrBnd = getCommonBinding(m_usrBndSrc);
    m_cmpBnd = getCommonBinding(m_cmpBndSrc);
  }

  /// <summary>
  /// Loads user bindings for the IDs and splits them by ComponentryType, storing empty halves as
  /// null. In bank runs it applies data from m_aTree or m_cTree, then converts both halves to
  /// CommonBinding arrays.
  /// </summary>
  public void createUserBnd(int[] id, bool useDataBank)
  {
    _userBnd = fo.bnd.UserBinding.createObjectsFromArray(m_ctxt, id);

    if (_userBnd != null) {
      System.Collections.Generic.List<fo.bnd.UserBinding> cmpBnd = new System.Collections.Generic.List<fo.bnd.UserBinding>();
      System.Collections.Generic.List<fo.bnd.UserBinding> usrBnd = new System.Collections.Generic.List<fo.bnd.UserBinding>();

      fillVectorByUsrBnd(_userBnd, usrBnd, cmpBnd);
      m_cmpBndSrc = cmpBnd.Count == 0 ? null : cmpBnd.ToArray();
      m_usrBndSrc = usrBnd.Count == 0 ? null : usrBnd.ToArray();
    }

    if (useDataBank && _userBnd != null) {
      setUserBindingProp(m_usrBndSrc, m_aTree);
      setUserBindingProp(m_cmpBndSrc, m_cTree);
    }

    m_usrBnd = getCommonBinding(m_usrBndSrc);
    m_cmpBnd = getCommonBinding(m_cmpBndSrc);
  }

  /// <summary>
  /// Drops only the split source arrays; the converted CommonBinding arrays stay.
  /// </summary>
  public virtual void clearBndSrc(){
    m_cmpBndSrc = null;
    m_usrBndSrc = null;
  }

  /// <summary>
  /// In bank runs each profile files its material under branch 3, its assortment under branch 5 and
  /// its cover material under branch 4.
  /// </summary>
  public void createProfile(int[] ids, bool useDataBank)
  {    
    m_profile = Profile.createObjectsFromArray(m_ctxt, ids);
    if (useDataBank && m_profile != null) {
      for (int i = 0; i < m_profile.Length; i++){
        Profile prof = m_profile[i];
        int id = prof.m_objID;
        setMaterialProp(id, prof.ProfileMaterial, m_profList, 3);

        setAssortment(prof, m_paList, 5);
        
        setMaterialProp(id, prof.CoverMaterial, m_profCovList, 4);
      }
    }
  }

  /// <summary>
  /// Converts step cylinders, then in bank runs replaces each result with its bank entry. The
  /// cylinder is taken back from the CommonBinding's creator rather than by index, since hole
  /// filtering can make the result shorter than the input. A null load leaves m_axisSym null.
  /// </summary>
  public void createAxisSym(int[] id, bool useDataBank)
  {
    StepCilinder[] sc = StepCilinder.createObjectsFromArray(m_ctxt, id);
    if (sc == null) return;

    m_axisSym = getCommonBinding(sc);
    if (useDataBank && m_axisSym != null) {
      for (int i = 0; i < m_axisSym.Length; i++){
        correctBinding(m_axisSym[i], (StepCilinder)m_axisSym[i].creator);
      }
    }
  }

  /// <summary>
  /// Results and angles are paired by index, which holds because the angle conversion keeps one
  /// entry per angle in order or returns null.
  /// </summary>
  public void createFastAng(int[] id, bool useDataBank)
  {
    FasteningAngle[] fa  = FasteningAngle.createObjectsFromArray(m_ctxt, id);
    if (fa == null) return;

    m_fastAng = getCommonBinding(fa);
    if (useDataBank && m_fastAng != null) {
      for (int i = 0; i < m_fastAng.Length; i++){
        correctBinding(m_fastAng[i], fa[i]);
      }
    }
  }

  /// <summary>
  /// One CommentedObject per ID, carrying the object's kind text from bCAD; null IDs give a null
  /// array.
  /// </summary>
  private void createCommentObjects(int[] id)
  {
    if(id == null)
    {
        m_commObj = null;
        return;
    }
    m_commObj = new CommentedObject[id.Length];
    
    for(int i=0;i<id.Length;i++)
    {
        m_commObj[i]=new CommentedObject(CyteRel.bCAD4.bCAD.getObjectKind(id[i]),id[i]);
    }
  }
  
  /// <summary>
  /// Keeps only commented objects whose IDs are in none of the board, profile, step-cylinder, angle
  /// or user-binding slots, so it must run after m_objID is filled. With commented IDs {10, 11, 12}
  /// and 11 among the simple boards, the list holds the objects for 10 and 12. An empty or null
  /// m_commObj gives null.
  /// </summary>
  private void createCommentObjectsBaseOnly()
  {
    //доски профиля крепежи все объекты с фурнитурой не нужны
    if (m_commObj != null && m_commObj.Length > 0)
    {
        System.Collections.Generic.List<int> objsToDel = new System.Collections.Generic.List<int>();
        if (m_objID[0] != null && m_objID[0].Length > 0)//smpBoards
        {
            objsToDel.AddRange(m_objID[0]);
        }
        if (m_objID[1] != null && m_objID[1].Length > 0)//figBoards
        {
            objsToDel.AddRange(m_objID[1]);
        }
        if (m_objID[2] != null && m_objID[2].Length > 0)//BentBoards
        {
            objsToDel.AddRange(m_objID[2]);
        }
        if (m_objID[4] != null && m_objID[4].Length > 0)//Profiles
        {
            objsToDel.AddRange(m_objID[4]);
        }
        if (m_objID[5] != null && m_objID[5].Length > 0)//AxisSym
        {
            objsToDel.AddRange(m_objID[5]);
        }
        if (m_objID[6] != null && m_objID[6].Length > 0)//FastAng
        {
            objsToDel.AddRange(m_objID[6]);
        }
        if (m_objID[3] != null && m_objID[3].Length > 0)//UserBindings
        {
            objsToDel.AddRange(m_objID[3]);
        }
        m_commObjBaseOnly = new System.Collections.Generic.List<CommentedObject>(m_commObj.Length);
        for (int j = 0; j < m_commObj.Length; j++)
        {
            if (!objsToDel.Contains(m_commObj[j].ObjID))
            {
                m_commObjBaseOnly.Add(m_commObj[j]);
            }
        }
    }
    else
    {
        m_commObjBaseOnly = null;
    }
  }

  /// <summary>
  /// Returns IDs of objects with the given GUID for the selection mode. With the all-objects switch
  /// on, the plain queries run and stopGUID is ignored; otherwise getGUIDObjects gets the stop
  /// list. An unknown mode gives null.
  /// </summary>
  private int[] getObjID(int objType, System.Guid objGUID, System.Guid[] stopGUID) {
    int[] vis = null;

	if (m_createAllMebelObj){

    switch (objType) {
    case OBJ_TYPE_ALL:
      vis = CyteRel.bCAD4.bCAD.getAllObjects(false, objGUID);
       break;
    case OBJ_TYPE_VIS:
      vis = CyteRel.bCAD4.bCAD.getAllObjects(true, objGUID);
      break;
    case OBJ_TYPE_SEL:
      vis = CyteRel.bCAD4.bCAD.getSelectedObjects(objGUID);
      break;

    }
       return vis;
		}

	System.Guid[] objGUID1 = new System.Guid[] {objGUID};
    switch (objType) {
    case OBJ_TYPE_ALL:
      vis = CyteRel.bCAD4.bCAD.getGUIDObjects(false, false, objGUID1, stopGUID);
       break;
    case OBJ_TYPE_VIS:
      vis = CyteRel.bCAD4.bCAD.getGUIDObjects(true, false, objGUID1, stopGUID);
      break;
    case OBJ_TYPE_SEL:
      vis = CyteRel.bCAD4.bCAD.getGUIDObjects(true, true, objGUID1, stopGUID);
      break;

    }

    return vis;
  }

  /// <summary>
  /// Queries commented objects, passing the listed GUID set, for the selection mode. The first two
  /// flags follow the same all, visible and selected pattern as getObjID, and an unknown mode gives
  /// null.
  /// </summary>
  private int[] getCommentObjects(int objType) {

		System.Guid[] gNeed = new System.Guid[] {
				  drarebex.sys.StdGuids.BoardBasepointsGuid,			// точка создания доски
				  drarebex.sys.StdGuids.BoardTypeGuid,				// доска
				  drarebex.sys.StdGuids.ScrewBasepointsGuid,			// точка создания крепежа
				  drarebex.sys.StdGuids.FasteningAngleAxisGuid,		// ось уголка
				  drarebex.sys.StdGuids.UserBindingGuid,				// привязка
				  drarebex.sys.StdGuids.ProfilesAxisGuid,			// ось профиля
				  drarebex.sys.StdGuids.RoomGuid,					// атрибуты комнаты

    };
	int[] vis = null;

    switch (objType) {
    case OBJ_TYPE_ALL:
      vis = CyteRel.bCAD4.bCAD.getAllCommentObjects(false, false, false, gNeed);
       break;
    case OBJ_TYPE_VIS:
      vis = CyteRel.bCAD4.bCAD.getAllCommentObjects(true, false, false, gNeed);
      break;
    case OBJ_TYPE_SEL:
      vis = CyteRel.bCAD4.bCAD.getAllCommentObjects(true, true, false, gNeed);
      break;
    }

    return vis;
  }

  /// <summary>
  /// Walks a binding's group for estimate runs, filing part IDs into storage slots. A binding that
  /// is solid, a group object, or does not allow a parent object is not opened; when bnd is null,
  /// only the group test applies.
  /// </summary>
  private void fillEstimateParBnd(int grID, fo.bnd.UserBinding bnd,
      System.Collections.Generic.List<System.Collections.Generic.List<int>> storage) {
    if (bnd != null) {
      if (bnd.SolidObject || bnd.GroupObject) {
        return;
      }
      if (!bnd.AllowParentObject) {
        return;
      }
    }
    // Only groups are opened. analyseGroup, given an empty GUID and the solid stop list, returns
    // the contents to classify.
    if (CyteRel.bCAD4.bCAD.getObjectType(grID) != CyteRel.bCAD4.bCAD.typeGroup) {
      return;
		}
    System.Guid[] stopGUID1 = new System.Guid[] {drarebex.sys.StdGuids.UserBindingSolidGuid};
    int[] IDs = CyteRel.bCAD4.bCAD.analyseGroup(grID, System.Guid.Empty, true, stopGUID1);
    if (IDs == null || IDs.Length == 0) {
      return;
    }
    for (int i = 0; i < IDs.Length; i++) {
      int id = IDs[i];
      // Kinds are tried in this fixed order and each ID lands in at most one slot. A nested user
      // binding gets bank data, is recorded and is opened in turn, so a solid one is recorded but
      // kept whole. Other groups are opened without a binding.
      if (StepCilinder.isThisType(id)) {
        storage[5].Add(id);
      } else if (FasteningAngle.isThisType(id)) {
        storage[6].Add(id);
      } else if (Profile.isThisType(id)) {
        storage[4].Add(id);
      } else if (SmpBoard.isThisType(id)) {
        storage[0].Add(id);
      } else if (FigBoard.isThisType(id)) {
        storage[1].Add(id);
      } else if (BentBoard.isThisType(id)) {
        storage[2].Add (id);
      } else if (fo.bnd.UserBinding.isUserBinding(id)) {
        fo.bnd.UserBinding ub = new fo.bnd.UserBinding();
        ub.fromBCAD(id);
        if (ub.ComponentryType) {
          setUserBindingProp(ub, m_cTree);
        } else {
          setUserBindingProp(ub, m_aTree);
        }
        storage[3].Add(id);
        fillEstimateParBnd(id, ub, storage);
      } else if (CyteRel.bCAD4.bCAD.getObjectType(id) == CyteRel.bCAD4.bCAD.typeGroup) {
        fillEstimateParBnd(id, null, storage);
      }
    }
  }

  /// <summary>
  /// Appends the IDs of the objects matching test inside the group, skipping any already present.
  /// When stopSolid is set, the solid stop list is passed to analyseGroup. A null result adds
  /// nothing.
  /// </summary>
  private void splitGroup(int grID, System.Collections.Generic.List<int> IDs, System.Guid test, bool stopSolid) {
    int[] bndIDs;
    
    if (stopSolid) {
      bndIDs = CyteRel.bCAD4.bCAD.analyseGroup(grID, test, true, stopSolidGuid);
    } else {
      bndIDs = CyteRel.bCAD4.bCAD.analyseGroup(grID, test, true);
    }
    
    if (bndIDs == null) return;
    
    for (int i = 0; i < bndIDs.Length; i++){
      if (!IDs.Contains(bndIDs[i])) {
        IDs.Add(bndIDs[i]);
      }
    }
  }

  /// <summary>
  /// Adds addSum to the count of each accessory material of the property and one to the count of
  /// each operation. addBoardOperation passes the board area times 1e-6 for sheet materials, e.g.
  /// 1,500,000 becomes 1.5, and each edge's _a value for edge materials.
  /// </summary>
  private void addOperation(fo.material.MaterialProp prop, double addSum) {
    if (prop == null) return;

    if (prop.accessoryMat != null) {
        for (int i = 0; i < prop.accessoryMat.Count; i++){
        fo.material.AccMaterialProp accMProp = prop.accessoryMat[i];
        if (accMProp.material != null) {
          accMProp.material.countSum += addSum;
        }
      }
    }
    if (prop.operation != null) {
      System.Collections.Generic.List<fo.material.AccOperationProp> vec;
      
      vec = prop.operation;
      for (int i = 0; i < vec.Count; i++){
        vec[i].operation.countSum += 1.0;
      }
    }
  }

  private void addBoardOperation(BoardObject bo) {
    double s = bo.culcSquare();
    s *= 1e-6;

    addOperation(bo.materialCore.m_matProp,    s);
    if (bo.materialFace != null) addOperation(bo.materialFace.m_matProp, s);
    if (bo.materialBack != null) addOperation(bo.materialBack.m_matProp, s);
    
    Edge[] e = bo._edge;

    if (e != null) {
      for (int i = 0; i < e.Length; i++){
        Edge curr = e[i];
        
        if (curr._material != null) {
          // An edge whose material has no bank properties passes a null property, so addOperation
          // adds nothing for it.
          double c=0.00;
          fo.material.MaterialProp mProp =  curr._material.m_matProp;
          if (mProp !=null){c = mProp._a;}
          addOperation(curr._material.m_matProp, c);
        }
      }
    }
  }

  /// <summary>
  /// Ties the board's sheet materials to the given tally, not the main ones, then adds the board's
  /// accessory and operation counts.
  /// </summary>
  private void collectBoardOperations(BoardObject bo, ItemsMaterialsList list) {
    int id = bo.ObjID;
    setMaterialProp(id, bo.materialCore, list, 0);
    setMaterialProp(id, bo.materialFace, list, 1);
    setMaterialProp(id, bo.materialBack, list, 1);

    addBoardOperation(bo);
  }

  /// <summary>
  /// Counts materials and operations inside a solid user binding without adding its parts to the
  /// object arrays. Profiles are filed into the main profile tallies. Boards go through a private
  /// tally whose operations are merged into OperationList. Step cylinders and angles are converted,
  /// bank-corrected and add one to each operation's count, and nested user bindings only get bank
  /// data. Nothing happens while FillOperations is off.
  /// </summary>
  private void collectSolidObjectOperations(fo.bnd.UserBinding bnd) {
    if (!m_createOp) return;

    System.Collections.Generic.List<int> IDs = new System.Collections.Generic.List<int>();
    // Here the profiles are gathered without the solid stop list.
    splitGroup(bnd.ObjID, IDs, drarebex.sys.StdGuids.ProfilesGuid, false);
	if (IDs.Count > 0) {
		Profile[] p = Profile.createObjectsFromArray(m_ctxt, IDs.ToArray());
		if (p != null) {
		  for (int i = 0; i < p.Length; i++){
			Profile prof = p[i];
			int id = prof.m_objID;
			setMaterialProp(id, prof.ProfileMaterial, m_profList, 3);
				setAssortment(prof, m_paList, 5);
			setMaterialProp(id, prof.CoverMaterial, m_profCovList, 4);
		  }
		}
	}
	
	IDs.Clear();
    // All three board kinds are gathered into one ID list and loaded through the private tally, so
    // their core, face and back materials do not enter the main sheet tallies.
    splitGroup(bnd.ObjID, IDs, drarebex.sys.StdGuids.SimpleBoardGuid, false);
    splitGroup(bnd.ObjID, IDs, drarebex.sys.StdGuids.FiguredBoardGuid, false);
    splitGroup(bnd.ObjID, IDs, drarebex.sys.StdGuids.BentBoardGuid, false);

    // а теперь перебираем заново собранный пак
	ItemsMaterialsList _coreFaceBackList = new ItemsMaterialsList();
    for (int i = 0; i < IDs.Count; i++){
      BoardObject b = null;
      int id = IDs[i];
      
      if (SmpBoard.isThisType(id)) {
        SmpBoard sb = new SmpBoard(m_ctxt);
        if (sb.fromBCAD(id)) {
          b = sb;
        }
      } else if (FigBoard.isThisType(id)) {
        FigBoard fb = new FigBoard(m_ctxt);
        if (fb.fromBCAD(id)) {
          b = fb;
        }
      } else if (BentBoard.isThisType(id)) {
        BentBoard eb = new BentBoard(m_ctxt);
        if (eb.fromBCAD(id)) {
          b = eb;
        }
      }
      
      if (b != null) {
        collectBoardOperations(b, _coreFaceBackList);
      }
    }
	addOperationToList(_coreFaceBackList);
    
    IDs.Clear();
    splitGroup(bnd.ObjID, IDs, drarebex.sys.StdGuids.UserBindingGuid, false);
    splitGroup(bnd.ObjID, IDs, drarebex.sys.StdGuids.ScrewGuid, false);
    splitGroup(bnd.ObjID, IDs, drarebex.sys.StdGuids.FasteningAngleGuid, false);
    
    for (int i = 0; i < IDs.Count; i++){
      int id = IDs[i];
      
      if (StepCilinder.isThisType(id)) {
        StepCilinder sc = new StepCilinder(m_ctxt);
        
        if (sc.fromBCAD(id)) {
          StepCilinder[] scy = {sc};

          CommonBinding[] cb = getCommonBinding(scy);

          if (cb != null) {
            for (int j = 0; j < cb.Length; j++){
              CommonBinding bnd1 = cb[j];
              correctBinding(bnd1, (StepCilinder)bnd1.creator);
              System.Collections.Generic.List<fo.material.AccOperationProp> vec = bnd1.getOperations();
              
              // addOperationToList sets countSum back to 0 on every operation it adds, so the counts
              // are taken first and written back, one higher, afterwards.
              double[] counts = new double[vec.Count];
              for (int k = 0; k < vec.Count; k++){
                fo.material.OperationProp op = vec[k].operation;
                // Example: an operation already in OperationList with count 3 is written back as
                // 4, while one not yet listed starts at 1.
                counts[k] = (m_opList.findObject(op.Name) != null ? op.countSum : 0.00) + 1.0;
              }
              addOperationToList(vec);
              for (int k = 0; k < vec.Count; k++){
                vec[k].operation.countSum = counts[k];
              }
            }
          }
        }
      } else if (FasteningAngle.isThisType(id)) {
        FasteningAngle fa = new FasteningAngle(m_ctxt);
        
        if (fa.fromBCAD(id)) {
          FasteningAngle[] fay = {fa};
          
          CommonBinding[] cb = getCommonBinding(fay);
        
          if (cb != null) {
            for (int j = 0; j < cb.Length; j++){
              CommonBinding bnd1 = cb[j];
              correctBinding(bnd1, (FasteningAngle)bnd1.creator);
              System.Collections.Generic.List<fo.material.AccOperationProp> vec = bnd1.getOperations();
              
              double[] counts = new double[vec.Count];
              for (int k = 0; k < vec.Count; k++){
                fo.material.OperationProp op = vec[k].operation;
                counts[k] = (m_opList.findObject(op.Name) != null ? op.countSum : 0.00) + 1.0;
              }
              addOperationToList(vec);
              for (int k = 0; k < vec.Count; k++){
                vec[k].operation.countSum = counts[k];
              }
            }
          }
        }
      } else if (SmpBoard.isThisType(id)) {
        SmpBoard sb = new SmpBoard(m_ctxt);
        if (sb.fromBCAD(id)) {
        }
      } else if (FigBoard.isThisType(id)) {
        FigBoard fb = new FigBoard(m_ctxt);
        if (fb.fromBCAD(id)) {
        }
      } else if (BentBoard.isThisType(id)) {
        BentBoard eb = new BentBoard(m_ctxt);
        if (eb.fromBCAD(id)) {
        }
      } else if (fo.bnd.UserBinding.isUserBinding(id)) {
        fo.bnd.UserBinding ub = new fo.bnd.UserBinding();
        ub.fromBCAD(id);
        if (ub.ComponentryType) {
          setUserBindingProp(ub, m_cTree);
        } else {
          setUserBindingProp(ub, m_aTree);
        }
      }
    }
  }

  /// <summary>
  /// Breaks a user binding or plain group into parts and files their IDs into storage slots. It
  /// returns false for a solid binding, which stays whole (its operations are collected in bank
  /// runs), and true otherwise. A non-group ID, or a group holding none of the searched kinds, is
  /// left as it is. When parts are found, the binding's own ID leaves the user-binding slot and
  /// each part is added once to its slot.
  /// </summary>
  private bool disassemblyUserBnd(int grID, fo.bnd.UserBinding bnd,
          System.Collections.Generic.List<System.Collections.Generic.List<int>> storage, bool useDataBank) {
    if (bnd != null && bnd.SolidObject) {
      if (useDataBank) {
        collectSolidObjectOperations(bnd);
      }
      return false;
    }
    if (CyteRel.bCAD4.bCAD.getObjectType(grID) != CyteRel.bCAD4.bCAD.typeGroup) {
      return true;
    }
    

      System.Collections.Generic.List<int> IDs = new System.Collections.Generic.List<int>();
      
      splitGroup(grID, IDs, drarebex.sys.StdGuids.SimpleBoardGuid  , true);
      splitGroup(grID, IDs, drarebex.sys.StdGuids.FiguredBoardGuid , true);
      splitGroup(grID, IDs, drarebex.sys.StdGuids.BentBoardGuid    , true);
      splitGroup(grID, IDs, drarebex.sys.StdGuids.UserBindingGuid  , true);
      splitGroup(grID, IDs, drarebex.sys.StdGuids.ScrewGuid        , true);
      splitGroup(grID, IDs, drarebex.sys.StdGuids.FasteningAngleGuid, true);
      splitGroup(grID, IDs, drarebex.sys.StdGuids.ProfilesGuid     , true);
      
      if (IDs.Count == 0) {
        return true;
      }

      if (bnd != null && storage[IDX_USR_BND].Contains(bnd.ObjID)) {
        storage[IDX_USR_BND].Remove(bnd.ObjID);
      }


      for (int i = 0; i < IDs.Count; i++) {
        int id = IDs[i];
        
        if (StepCilinder.isThisType(id)) {
          if (!storage[IDX_AXIS_SYM].Contains(id)) {
            storage[IDX_AXIS_SYM].Add(id);
          }
        } else if (FasteningAngle.isThisType(id)) {
          if (!storage[IDX_FAST_ANG].Contains(id)) {
            storage[IDX_FAST_ANG].Add(id);
          }
        } else if (Profile.isThisType(id)) {
          if (!storage[IDX_PROFILE].Contains(id)) {
            storage[IDX_PROFILE].Add(id);
          }
        } else if (SmpBoard.isThisType(id)) {
          if (!storage[IDX_SMP_BOARD].Contains(id)) {
            storage[IDX_SMP_BOARD].Add(id);
          }
        } else if (FigBoard.isThisType(id)) {
          if (!storage[IDX_FIG_BOARD].Contains(id)) {
            storage[IDX_FIG_BOARD].Add(id);
          }
        } else if (BentBoard.isThisType(id)) {
          if (!storage[IDX_BENT_BOARD].Contains(id)) {
            storage[IDX_BENT_BOARD].Add(id);
          }
        } else if (fo.bnd.UserBinding.isUserBinding(id)) {
          fo.bnd.UserBinding ub = new fo.bnd.UserBinding();
          ub.fromBCAD(id);
          if (useDataBank) {
            if (ub.ComponentryType) {
              setUserBindingProp(ub, m_cTree);
            } else {
              setUserBindingProp(ub, m_aTree);
            }
          }
          // A nested binding stays in the slot when it was kept whole or, outside common mode,
          // when it allows a parent object even though its parts were filed too.
          if (!disassemblyUserBnd(ub.ObjID, ub, storage, useDataBank)) {
            if (!storage[IDX_USR_BND].Contains(id)) {
              storage[IDX_USR_BND].Add(id);
            }
          } else if (m_appType != APP_MODE_COMMON && ub.AllowParentObject) {
            if (!storage[IDX_USR_BND].Contains(id)) {
              storage[IDX_USR_BND].Add(id);
            }
          }
        } else {
          // Any other object with non-empty kind text is kept as a commented object, and groups
          // among them are opened with no binding.
          string buf = CyteRel.bCAD4.bCAD.getObjectKind(id).Trim();
          if (buf.Length > 0 && !storage[IDX_COMM_OBJ].Contains(id)) {
            storage[IDX_COMM_OBJ].Add(id);
          }
          if (CyteRel.bCAD4.bCAD.getObjectType(id) == CyteRel.bCAD4.bCAD.typeGroup) {
            disassemblyUserBnd(id, null, storage, useDataBank);
          }
        }
      }

    return true;
  }

  /// <summary>
  /// After each binding is processed, a disassembled one is set to null in common mode or when it
  /// does not allow a parent object. The entries left non-null are the ones getObjIDWithDisassembly
  /// adds back to the user-binding slot.
  /// </summary>
  private void disassemblyUserBnd(fo.bnd.UserBinding[] bnd,
          System.Collections.Generic.List<System.Collections.Generic.List<int>> storage, bool useDataBank) {

      for (int i = 0; i < bnd.Length; i++) {
          if (disassemblyUserBnd(bnd[i].ObjID, bnd[i], storage, useDataBank)) {
              if (m_appType == APP_MODE_COMMON || !bnd[i].AllowParentObject) {
                  bnd[i] = null;
              }
          }
      }
  }

  /// <summary>
  /// Turns the ID array into one list per slot with duplicates dropped; a null slot becomes an
  /// empty list, so every slot can be added to.
  /// </summary>
  private System.Collections.Generic.List<System.Collections.Generic.List<int>> createObjectLists(int[][] id) {
    int len = id.Length;
    System.Collections.Generic.List<System.Collections.Generic.List<int>> storage = new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
    for (int i = 0; i < len; i++) {
      System.Collections.Generic.List<int> curr = new System.Collections.Generic.List<int>();
      if (id[i] != null) {
		    int[] ids = id[i];
        for (int j = 0; j < ids.Length; j++){
          if (!curr.Contains(ids[j])) {
            curr.Add(ids[j]);
          }
        }
      }
      storage.Add(curr);
    }
    return storage;
  }

  /// <summary>
  /// Drops duplicates while keeping first-seen order; an empty result becomes null, matching the
  /// slots' meaning of no IDs.
  /// </summary>
  private int[] testResult(System.Collections.Generic.List<int> vect){
    if (vect == null) {
      return null;
    }

    System.Collections.Generic.List<int> v = new System.Collections.Generic.List<int>();
    for (int i = 0; i < vect.Count; i++){
      int id = vect[i];
      if (!v.Contains(id)) {
        v.Add(id);
      }
    }

    return v.Count == 0 ? null : v.ToArray();
  }

  private int[][] createIntObjects(System.Collections.Generic.List<System.Collections.Generic.List<int>> storage) {
    int[][] objID = new int[storage.Count][];
    for (int i = 0; i < objID.Length; i++) {
      System.Collections.Generic.List<int> obj = storage[i];
      objID[i] = testResult(obj);
    }
    return objID;
  }

  /// <summary>
  /// Clears the slots of disabled kinds. This is needed after disassembly, which files parts of
  /// every kind regardless of the switches.
  /// </summary>
  private void setUnneededToNull(int[][] objID) {
    if (!m_createBoards) {
      objID[IDX_SMP_BOARD] = null;
      objID[IDX_FIG_BOARD] = null;
      objID[IDX_BENT_BOARD] = null;
    }
    if (!m_createProfiles) {
      objID[IDX_PROFILE] = null;
    }
    if (!m_createBinding) {
      objID[IDX_USR_BND]  = null;
      objID[IDX_AXIS_SYM] = null;
      objID[IDX_FAST_ANG] = null;
    }
    if (!m_createCommentObjects) {
      objID[IDX_COMM_OBJ] = null;
    }
  }

  /// <summary>
  /// Gathers IDs as usual, loads the user bindings and breaks them into parts. Bindings left whole
  /// are added back to the user-binding slot when bindings are enabled. All binding arrays are then
  /// cleared so createFurnitureUniqueObjects rebuilds them from the final IDs, and disabled slots
  /// are nulled.
  /// </summary>
  private int[][] getObjIDWithDisassembly(int objType, bool useDataBank) {
    int[][] storageTmp = getObjIDWithoutDisassembly(objType);

    if (!m_createBinding) { // чтобы можно было получить идентификаторы баз.привязки для объектов профиля
      System.Guid[] stopGuid = new System.Guid[] {drarebex.sys.StdGuids.UserBindingGuid,
                                                     drarebex.sys.StdGuids.UserBindingSolidGuid};
      storageTmp[IDX_USR_BND] = getObjID(objType, drarebex.sys.StdGuids.UserBindingGuid, stopGuid);
    }
    createUserBnd(storageTmp[IDX_USR_BND], useDataBank);
    
    System.Collections.Generic.List<System.Collections.Generic.List<int>> storage = createObjectLists(storageTmp);

    if (_userBnd != null) {
      disassemblyUserBnd(_userBnd, storage, useDataBank);
      
      if (m_createBinding) {
        System.Collections.Generic.List<int> list = storage[IDX_USR_BND];
        for (int i = 0; i < _userBnd.Length; i++){
          fo.bnd.UserBinding bnd = _userBnd[i];
          if (bnd != null && !list.Contains(bnd.ObjID)) {
            list.Add(bnd.ObjID);
          }
        }
      }
    }

	_userBnd  = null;
    m_cmpBnd  = null;
    m_usrBnd  = null;
    m_cmpBndSrc = null;
    m_usrBndSrc = null;
    storageTmp  = createIntObjects(storage);
    setUnneededToNull(storageTmp);
    return storageTmp;
  }

  /// <summary>
  /// Eight slots, one per IDX_ constant, all null until filled.
  /// </summary>
  private int[][] initObjectArray() {
    int[][] objID = new int[8][];
    for (int i = 0; i < objID.Length; i++) {
      objID[i] = null;
    }
    return objID;
  }

  /// <summary>
  /// Each enabled kind is queried with the same stop list; disabled kinds keep null slots.
  /// </summary>
  private int[][] getObjIDWithoutDisassembly(int objType) {
    int[][] objID = initObjectArray();

    System.Guid[] stopGuid = new System.Guid[] {drarebex.sys.StdGuids.UserBindingGuid, drarebex.sys.StdGuids.UserBindingSolidGuid};

    if (m_createBoards) {
      objID[IDX_SMP_BOARD]   = getObjID(objType, drarebex.sys.StdGuids.SimpleBoardGuid, stopGuid);
      objID[IDX_FIG_BOARD]   = getObjID(objType, drarebex.sys.StdGuids.FiguredBoardGuid, stopGuid);
      objID[IDX_BENT_BOARD]  = getObjID(objType, drarebex.sys.StdGuids.BentBoardGuid, stopGuid);
    }
    if (m_createProfiles) {
      objID[IDX_PROFILE] = getObjID(objType, drarebex.sys.StdGuids.ProfilesGuid, stopGuid);
    }
    if (m_createBinding) {
      objID[IDX_USR_BND]   = getObjID(objType, drarebex.sys.StdGuids.UserBindingGuid, stopGuid);
      objID[IDX_AXIS_SYM]  = getObjID(objType, drarebex.sys.StdGuids.ScrewGuid, stopGuid);
      objID[IDX_FAST_ANG]  = getObjID(objType, drarebex.sys.StdGuids.FasteningAngleGuid, stopGuid);
    }
    if (m_createCommentObjects) {
      objID[IDX_COMM_OBJ] = getCommentObjects(objType);
    }

    return objID;
  }

  /// <summary>
  /// Hole objects depend on bindings, so the hole switch is cleared here whenever bindings are off
  /// and stays cleared for later runs.
  /// </summary>
  private int[][] getObjectID(int objType, bool useDataBank) {
    m_createHoleObj &= m_createBinding;
    
    if (m_disassembly) {
      return getObjIDWithDisassembly(objType, useDataBank);
    }

    return getObjIDWithoutDisassembly(objType);
  }
  
  /// <summary>
  /// Prices one binding through a fresh Price object, reading _price and then zeroing it.
  /// </summary>
  public double getPrice(CommonBinding bnd) {
    Price p = new Price();
    p.getPrice(bnd);
    double price = p._price;
    p._price = 0.00;

    return price;
  }

  /// <summary>
  /// Loads the boards inside the group of the binding's first ID. IDs that fail to load are
  /// skipped, and a null binding gives an empty list.
  /// </summary>
  public System.Collections.Generic.List<BoardObject> getBoardList( CommonBinding bnd) {
    System.Collections.Generic.List<BoardObject> v = new System.Collections.Generic.List<BoardObject>();
    if (bnd == null) return v;

    int id = bnd._objID[0];

    System.Collections.Generic.List<int> IDs = new System.Collections.Generic.List<int>();
    splitGroup(id, IDs, drarebex.sys.StdGuids.SimpleBoardGuid, false);
    splitGroup(id, IDs, drarebex.sys.StdGuids.FiguredBoardGuid, false);
    splitGroup(id, IDs, drarebex.sys.StdGuids.BentBoardGuid, false);

    for (int i = 0; i < IDs.Count; i++){
      BoardObject b = null;
      int curr = IDs[i];
      
      if (SmpBoard.isThisType(curr)) {
        SmpBoard sb = new SmpBoard(m_ctxt);
        if (sb.fromBCAD(curr)) {
          b = sb;
        }
      } else if (FigBoard.isThisType(curr)) {
        FigBoard fb = new FigBoard(m_ctxt);
        if (fb.fromBCAD(curr)) {
          b = fb;
        }
      } else if (BentBoard.isThisType(curr)) {
        BentBoard eb = new BentBoard(m_ctxt);
        if (eb.fromBCAD(curr)) {
          b = eb;
        }
      }
      
      if (b != null) {
        v.Add(b);
      }
    }

    return v;
  }

  /// <summary>
  /// Files the boards' materials through the bank, which also adds them to the main tallies, then
  /// returns a new list of their core, face, back and edge materials. A null or empty board list
  /// gives an empty list.
  /// </summary>
  public ItemsMaterialsList getObjMaterials(System.Collections.Generic.List<BoardObject> boardList) {
	ItemsMaterialsList matList = new ItemsMaterialsList();

    if (boardList == null || boardList.Count == 0) {
      return matList;
    }

    createBoardMaterial(boardList.ToArray(), true);

    for (int j = 0; j < boardList.Count; j++){
      BoardObject bo = boardList[j];

      matList.addMaterial(bo.CoreMaterial);
      matList.addMaterial(bo.FaceMaterial);
      matList.addMaterial(bo.BackMaterial);

      Edge[] e = bo.BoardEdges;
      if (e != null) {
        foreach (Edge curr in e) {
          matList.addMaterial(curr._material);
        }
      }
    }

    return matList;
  }

  /// <summary>
  /// Files materials as above, then sums Price.getPrice over the boards with argument 1 and zeroes
  /// the total after reading it. A null or empty list costs 0.
  /// </summary>
  public double getBoardsPrice(System.Collections.Generic.List<BoardObject> boardList){
	if (boardList == null || boardList.Count == 0) {
      return 0.00;
    }

    createBoardMaterial(boardList.ToArray(), true);

    Price p = new Price();
    
    for (int j = 0; j < boardList.Count; j++){
      BoardObject bo = boardList[j];
      p.getPrice(bo, 1);
    }

    double price = p._price;
    p._price = 0.00;
    
    return price;
  }
}

}
