/*
 * Creates an Arc or PolyLine from a binary stream. It peeks at the leading type code, rewinds, and
 * lets the new item read its whole record, including that code. Any failure is traced and reported
 * as a null result.
 */
using System;
using drarebex.util;

namespace ContBase
{
    /// <summary>
    /// Reads the binary file with the contour items and return as
    /// ContItem.
    /// </summary>
    public class ContBaseReader
    {
        private const int ARC_ID = 10000;
        private const int POLY_LINE_ID = 20000;

        private ContBaseReader() : base()
        {
        }

        public static ContItem readItem(IDataStream ms)
        {
            long pos = ms.GetPosition();

            ContItem item = null;

            try
            {
                int objType = ms.ReadInt();

                switch (objType)
                {
                    case ARC_ID:
                        item = new Arc();
                        break;
                    case POLY_LINE_ID:
                        item = new PolyLine();
                        break;
                }
                // Rewinding lets the item's own readItem see the type code. An unrecognised code
                // leaves item null, so the next call throws; the catch below turns that into a
                // null result.
                ms.SetPosition(pos);

                item.readItem(ms);
            }
            catch (Exception x)
            {
                drarebex.sys.baseDir.traceErrorMessage(x);
                item = null;
            }

            return item;
        }
    }
}
