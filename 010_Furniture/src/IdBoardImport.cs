using System.Collections.Generic;
using CyteRel.bCAD4;

/// <summary>
/// The boards and profiles of the given object ids (the change dialog's retry of the objects that failed).
/// </summary>
public class IdBoardImport : BoardImport
{
    protected internal IdBoardImport(bCADEditor ctxt)
        : base(ctxt)
    {
    }

    /// <summary>Null when none of the ids is a board or a profile.</summary>
    public static BoardImport init(bCADEditor ctxt, List<int> ids)
    {
        IdBoardImport bi = new IdBoardImport(ctxt);
        int[] obj = ids.ToArray();

        bi.m_figBoard = bi.initFigBoard(obj);
        bi.m_smpBoard = bi.initSmpBoard(obj);
        bi.m_bentBoard = bi.initBentBoard(obj);
        bi.m_profile = bi.initProfile(obj);

        int found = (bi.m_smpBoard?.Length ?? 0) + (bi.m_figBoard?.Length ?? 0) + (bi.m_bentBoard?.Length ?? 0)
            + (bi.m_profile?.Length ?? 0);
        return found == 0 ? null : bi;
    }
}
