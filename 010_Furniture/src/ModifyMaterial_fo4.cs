/*
 * Gathers board objects from the CAD editor into a BoardImport for material changes.
 * SelBoardImport reads ids of the currently selected figured, simple and bent boards and profiles,
 * while OldBoardImport reads figured and simple board ids through findAllSimpleObject. Each static
 * init builds the instance, fills the base arrays through the matching init helpers, and returns
 * null when every array it filled is null or empty, so callers must check for null before use.
 */
using fo_I = fo;
using fcad = CyteRel.bCAD4.bCAD;
using CyteRel.Plugins.Furniture.ChangeMaterials.Properties;

public class SelBoardImport : BoardImport
{
    protected internal SelBoardImport(CyteRel.bCAD4.bCADEditor ctxt) : base(ctxt) { }

    /// <summary>
    /// Hides the base init. Returns null only if all four arrays are null or empty. For example, a
    /// selection holding just one profile still returns an object, with three empty board arrays.
    /// </summary>
    new public static BoardImport init(CyteRel.bCAD4.bCADEditor ctxt)
    {
        SelBoardImport retobj = new SelBoardImport(ctxt);
        retobj.m_figBoard = retobj.getAllFigBoards();
        retobj.m_smpBoard = retobj.getAllSmpBoards();

        retobj.m_bentBoard = retobj.getAllBentBoards();
        retobj.m_profile = retobj.getAllProfiles();
        if ((null == retobj.m_smpBoard) || (0 == retobj.m_smpBoard.Length))
        {
            if ((null == retobj.m_figBoard) || (0 == retobj.m_figBoard.Length))
            {
                if ((null == retobj.m_bentBoard) || (0 == retobj.m_bentBoard.Length))
                {
                    if ((null == retobj.m_profile) || (0 == retobj.m_profile.Length))
                    { // 旧部材も新部材もない
                        return null; // 部材がない場合はnullを返す
                    }
                }
            }
        }
        return retobj;
    }
    fo.FigBoard[] getAllFigBoards()
    {
        // Only the ids of the currently selected objects of this type are converted. The other
        // three getters follow the same pattern with their own type guid.
        int[] getIds = fcad.getSelectedObjects(drarebex.sys.StdGuids.FiguredBoardGuid);
        return initFigBoard(getIds);
    }
    fo.SmpBoard[] getAllSmpBoards()
    {
        int[] getIds = fcad.getSelectedObjects(drarebex.sys.StdGuids.SimpleBoardGuid);
        return initSmpBoard(getIds);
    }
    fo.BentBoard[] getAllBentBoards()
    {
        int[] getIds = fcad.getSelectedObjects(drarebex.sys.StdGuids.BentBoardGuid);
        return initBentBoard(getIds);
    }
    fo.Profile[] getAllProfiles()
    {
        int[] getIds = fcad.getSelectedObjects(drarebex.sys.StdGuids.ProfilesGuid);
        return initProfile(getIds);
    }

}
public class OldBoardImport : BoardImport
{
    protected internal OldBoardImport(CyteRel.bCAD4.bCADEditor ctxt) : base(ctxt) { }

    /// <summary>
    /// Fills only the figured and simple board arrays, so the bent board and profile arrays keep
    /// whatever the base constructor leaves.
    /// </summary>
    new public static BoardImport init(CyteRel.bCAD4.bCADEditor ctxt)
    {
        OldBoardImport retobj = new OldBoardImport(ctxt);
        retobj.m_figBoard = retobj.getFigBoards();
        retobj.m_smpBoard = retobj.getSimpleBoards();
        if ((null == retobj.m_smpBoard) || (0 == retobj.m_smpBoard.Length))
        {
            if ((null == retobj.m_figBoard) || (0 == retobj.m_figBoard.Length))
            {
                return null;
            }
        }
        return retobj;
    }
    fo.FigBoard[] getFigBoards()
    {
        // The ids come from findAllSimpleObject rather than from the editor selection.
        int[] getIds = findAllSimpleObject(drarebex.sys.StdGuids.FiguredBoardGuid);
        return initFigBoard(getIds);
    }
    fo.SmpBoard[] getSimpleBoards()
    {

        int[] getIds = findAllSimpleObject(drarebex.sys.StdGuids.SimpleBoardGuid);
        return initSmpBoard(getIds);

    }
}
