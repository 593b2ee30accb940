/*
 * Shared enums and small interfaces for arranging objects: start modes, ways to count boards, and
 * error codes. Each interface hands back one thing: an arranged part, a profile or a board. In
 * ErrorLevel, 0 means done and every failure has a negative code.
 */
using drarebex.geom;
using drarebex.geom.g3D;
using drarebex.xml;


namespace CyteRel.Plugins.Furniture.ArrangeObjects
{
    /// <summary>
    /// As an int, typeMiddle is 0; InsertCoverData relies on this when it compares (int)startFrom
    /// with 0.
    /// </summary>
    public enum ArrangeTypes
    {
        typeMiddle, typeStart, typeStartOffset
    }

    /// <summary>
    /// How a rule's boards are counted, as the rules files store qttyType (read back as written).
    /// </summary>
    public enum QuantEachType
    {
        Module = 1,
        Step = 2,
        EachOne = 3
    }

    public enum ErrorLevel
    {
        done = 0,
        undefined = -1,
        notInsertBlock = -2,
        smallDistance = -3,
        notDefinedFist = -4,
        notDefinedSecond = -5,
        notDefinedQtty=-6,
        undefinedDirection= -7,
        undefinedDataObject= -8,
        undefinedDataInsert=-9
    }



    interface IGetArrangedObject
    {
      ArrangePart GetArrangedObject();
    }

    interface IGetArrangedProfile
    {
      fo.Profile getProfile();
    }

    interface IGetArrangedBoard
    {
      fo.SmpBoard getBoard();
    }

}
