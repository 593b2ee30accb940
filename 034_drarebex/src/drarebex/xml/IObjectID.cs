namespace drarebex.xml
{

    /// <summary>
    /// The tag, identifier and comparison are members of this interface, separate from
    /// drarebex.util.IObjectID.
    /// </summary>
    public interface IObjectID : IWriteElementXML
    {
        string getTag();
        void addObjID();
        int getObjID();
        int compareContent(IObjectID co);
    }
}
