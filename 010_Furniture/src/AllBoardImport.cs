/*
 * Collects every simple, figured and bent board and every profile that bCAD.getAllObjects returns
 * when its first argument is false. The handles are wrapped through the base class's init methods,
 * and the result is returned as a BoardImport ready for material listing and updating. init
 * returns an object only when at least one of the four arrays holds items.
 */
using fo;
using CyteRel.bCAD4;
using drarebex.sys;

public class AllBoardImport : BoardImport
{
    /// <summary>Constructor of all-board changing class</summary>
	protected internal AllBoardImport(bCADEditor ctxt)
        : base(ctxt)
    {
    }

    public static BoardImport init(bCADEditor ctxt)
    {
        AllBoardImport ubi = new AllBoardImport(ctxt);

        ubi.m_figBoard = ubi.getAllFigBoards();
        ubi.m_smpBoard = ubi.getAllSmpBoards();
        ubi.m_bentBoard = ubi.getAllBentBoards();
        ubi.m_profile = ubi.getAllProfiles();

        // When all four arrays are null or empty, init returns null, so callers must check for
        // null before calling the material getters or updateItems.
        if ((ubi.m_smpBoard == null || ubi.m_smpBoard.Length == 0)
          && (ubi.m_figBoard == null || ubi.m_figBoard.Length == 0)
          && (ubi.m_bentBoard == null || ubi.m_bentBoard.Length == 0)
          && (ubi.m_profile == null || ubi.m_profile.Length == 0))
        {
            return null;
        }

        return ubi;
    }

    private fo.FigBoard[] getAllFigBoards()
    {
        int[] figBoard = bCAD.getAllObjects(false, StdGuids.FiguredBoardGuid);

        return initFigBoard(figBoard);
    }

    private fo.SmpBoard[] getAllSmpBoards()
    {
        int[] smpBoard = bCAD.getAllObjects(false, StdGuids.SimpleBoardGuid);

        return initSmpBoard(smpBoard);
    }

    private fo.BentBoard[] getAllBentBoards()
    {
        int[] bentBoard = bCAD.getAllObjects(false, StdGuids.BentBoardGuid);

        return initBentBoard(bentBoard);
    }

    private fo.Profile[] getAllProfiles()
    {
        int[] profile = bCAD.getAllObjects(false, StdGuids.ProfilesGuid);

        return initProfile(profile);
    }
}
