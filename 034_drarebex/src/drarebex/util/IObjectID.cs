/*
 * Exposes one read-only integer ObjID, separate from the xml namespace's IObjectID interface.
 */
namespace drarebex.util
{
    public interface IObjectID
    {
        int ObjID { get; }
    }
}
