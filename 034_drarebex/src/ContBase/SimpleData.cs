/*
 * Writes tagged values to an IDataStream: each writeSimpleData overload puts an int code first,
 * then the value in its own encoding, and readBooleans reads a run of booleans back. The boolean
 * array is written with no count after its code, so a reader must already know its length and pass
 * it as len.
 */
using drarebex.util;

namespace ContBase
{
public class SimpleData
{

    /// <summary>
    /// Bytes an int and a long take in a stream, for the block lengths that Contour writes and skips.
    /// </summary>
    public const int INT_SIZE = 4;
    public const int LONG_SIZE = 8;

    /// <summary>
    /// Reads exactly len booleans in stream order; a len of zero gives an empty array, and a
    /// negative len throws when the array is created.
    /// </summary>
    public static bool[] readBooleans(drarebex.util.IDataStream ms, int len)
    {
        bool[] vv = new bool[len];
        for (int i = 0; i < vv.Length; i++)
        {
            vv[i] = ms.ReadBoolean();
        }
        return vv;
    } // readBooleans

    public static void writeSimpleData(drarebex.util.IDataStream ms, int code, bool value)
    {
        ms.WriteInt(code);
        ms.WriteBoolean(value);
    } // writeSimpleData

    public static void writeSimpleData(drarebex.util.IDataStream ms, int code, bool[] value)
    {
        ms.WriteInt(code);
        for (int i = 0; i < value.Length; i++)
        {
            ms.WriteBoolean(value[i]);
        }
    } // writeSimpleData

    public static void writeSimpleData(drarebex.util.IDataStream ms, int code, int value)
    {
        ms.WriteInt(code);
        ms.WriteInt(value);
    } // writeSimpleData

    public static void writeSimpleData(drarebex.util.IDataStream ms, int code, double value)
    {
        ms.WriteInt(code);
        ms.WriteDouble(value);
    } // writeSimpleData

    public static void writeSimpleData(drarebex.util.IDataStream ms, int code, byte value)
    {
        ms.WriteInt(code);
        ms.Write(value);
    } // writeSimpleData

    public static void writeSimpleData(drarebex.util.IDataStream ms, int code, string value)
    {
        ms.WriteInt(code); 
		// A null string is stored as an empty one, so after reading, null and empty cannot be told
		// apart.
		if (value == null)
			ms.WriteString(string.Empty);
        	else
				ms.WriteString(value);
    } // writeSimpleData

    public static void writeSimpleData(drarebex.util.IDataStream ms, int code, double[] value)
    {
        ms.WriteInt(code);
        ms.WriteDoubles(value);
    } // writeSimpleData

}
} // namespace ContBase
