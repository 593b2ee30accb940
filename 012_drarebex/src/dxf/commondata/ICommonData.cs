using drarebex.util;
 
namespace drarebex.dxf.commondata
{
    /// <summary>
    /// Interface that embraces subparts (common data) of an DXF file, suitable to be 
    /// subsumed in file segments such as HEADER, CLASSES, TABLES.
    /// </summary>
    public interface ICommonData
    {
        /// <summary>
        /// Write the common subpart with the default format to a datastream.
        /// </summary>
        /// <param name="stream">Stream the data is to be written to.</param>
        void write(SupportClass.DataStream stream);
    }
}
