/*
 * Works like AllBoardImport, except that each query passes true as the first argument to
 * bCAD.getAllObjects, and the source comment calls these the visible objects. The four base arrays
 * are filled, and null is returned when all of them are null or empty.
 */
using fo;
using CyteRel.bCAD4;

public class VisBoardImport : BoardImport
{
    protected internal VisBoardImport(bCADEditor ctxt)
        : base(ctxt)
    {
    }
    //visible objects
    public static BoardImport init(bCADEditor ctxt)
    {
        VisBoardImport bi = new VisBoardImport(ctxt);

        bi.m_figBoard = bi.getAllFigBoards();
        bi.m_smpBoard = bi.getAllSmpBoards();
        bi.m_bentBoard = bi.getAllBentBoards();
        bi.m_profile = bi.getAllProfiles();

        if ((bi.m_smpBoard == null || bi.m_smpBoard.Length == 0)
          && (bi.m_figBoard == null || bi.m_figBoard.Length == 0)
          && (bi.m_bentBoard == null || bi.m_bentBoard.Length == 0)
          && (bi.m_profile == null || bi.m_profile.Length == 0))
        {
            return null;
        }

        return bi;
    }

    /// <summary>
    /// Each getter passes the handle array straight to the matching base init method, which wraps
    /// the handles in the editor context held in m_ctxt.
    /// </summary>
    private fo.FigBoard[] getAllFigBoards()
    {
        int[] figBoard = bCAD.getAllObjects(true, drarebex.sys.StdGuids.FiguredBoardGuid);

        return initFigBoard(figBoard);
    }

    private fo.SmpBoard[] getAllSmpBoards()
    {
        int[] smpBoard = bCAD.getAllObjects(true, drarebex.sys.StdGuids.SimpleBoardGuid);

        return initSmpBoard(smpBoard);
    }

    private fo.BentBoard[] getAllBentBoards()
    {
        int[] bentBoard = bCAD.getAllObjects(true, drarebex.sys.StdGuids.BentBoardGuid);

        return initBentBoard(bentBoard);
    }

    private fo.Profile[] getAllProfiles()
    {
        int[] profile = bCAD.getAllObjects(true, drarebex.sys.StdGuids.ProfilesGuid);

        return initProfile(profile);
    }
}
