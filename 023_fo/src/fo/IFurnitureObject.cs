/*
 * Declares furniture objects that load from an int handle, report type, data and price, and
 * compare.
 */
namespace fo
{
    public interface IFurnitureObject
    {
        bool fromBCAD(int obj);
        int ObjType { get; }
        FurnitureObjectData getData();
        int setName(string name);
        bool equals(IFurnitureObject obj);
        bool equals(int objID);
        double getPrice();
    }
}
