/*
 * Holds the format version numbers and, on each getVersion call, builds a new Format XML element
 * carrying them as major and minor.
 */
using drarebex.xml;
namespace xml.base_Renamed
{
public class Constants
{
    public const int versionMajor = 2;
    public const int versionMinor = 0;
    public const int undefined=-1;
      public static ComplexType getVersion()
    {
        ComplexType iversion = new ComplexType("Format");
        iversion.addElement(new SimpleType("major",versionMajor),1);
        iversion.addElement(new SimpleType("minor",versionMinor),2);
        return iversion ;
    }
}
}
