/*
 * Writes tagged values to a data stream. Every overload first writes the int code and then the
 * value, so a reader can identify each field by its code. Arrays are written as an int count
 * followed by the elements, and a null array is written as count 0, the same as an empty one. A
 * null string becomes an empty string, and a Guid is written in its text form. writeStream copies
 * the full contents of one stream into another.
 */
using System;

namespace galveRa
{
    using drarebex.util;
    public class SimpleData
    {
        public const int LEN_INT = 4;
        public const int LEN_LONG = 8;
        public const int LEN_BYTE = 1;
        public const int LEN_CHAR = 2;
        public const int LEN_BOOL = 4;

        public static void writeSimpleData(IDataStream ms, int code, bool value_Renamed)
        {
            ms.WriteInt(code);
            ms.WriteBoolean(value_Renamed);
        }

        public static void writeSimpleData(IDataStream ms, int code, int value_Renamed)
        {
            ms.WriteInt(code);
            ms.WriteInt(value_Renamed);
        }

        public static void writeSimpleData(IDataStream ms, int code, long value_Renamed)
        {
            ms.WriteInt(code);
            ms.WriteLong(value_Renamed);
        }

        public static void writeSimpleData(SupportClass.DataStream ms, int code, long[] value_Renamed)
        {
            ms.WriteInt(code);
            if (value_Renamed == null)
            {
                ms.WriteInt(0);
                return;
            }

            ms.WriteInt(value_Renamed.Length);
            for (int i = 0; i < value_Renamed.Length; i++)
                ms.WriteLong(value_Renamed[i]);
        }

        /// <summary>
        /// Produces the same output as the IDataStream overload below, for the concrete
        /// SupportClass.DataStream type.
        /// </summary>
        public static void writeSimpleData(SupportClass.DataStream ms, int code, Guid guid)
        {
            ms.WriteInt(code);
            // Guid.ToString() gives the 36-character hyphenated form.
            string text = guid.ToString();
            ms.WriteString(text);
        }

        public static void writeSimpleData(IDataStream ms, int code, Guid guid)
        {
            ms.WriteInt(code);
            string text = guid.ToString();
            ms.WriteString(text);
        }

        public static void writeSimpleData(IDataStream ms, int code, ulong value_Renamed)
        {
            ms.WriteInt(code);
            ms.WriteULong(value_Renamed);
        }

        public static void writeSimpleData(IDataStream ms, int code, double value_Renamed)
        {
            ms.WriteInt(code);
            ms.WriteDouble(value_Renamed);
        }

        public static void writeSimpleData(IDataStream ms, int code, double[] value_Renamed)
        {
            ms.WriteInt(code);
            if (value_Renamed == null)
            {
                ms.WriteInt(0);
                return;
            }

            ms.WriteInt(value_Renamed.Length);
            for (int i = 0; i < value_Renamed.Length; i++)
                ms.WriteDouble(value_Renamed[i]);
        }

        public static void writeSimpleData(IDataStream ms, int code, byte value_Renamed)
        {
            ms.WriteInt(code);
            ms.WriteByte(value_Renamed);
        }

        public static void writeSimpleData(IDataStream ms, int code, string value_Renamed)
        {
            ms.WriteInt(code);
            if (value_Renamed == null)
            {
                ms.WriteString("");
                return;
            }
            ms.WriteString(value_Renamed);
        }

        public static void writeSimpleData(IDataStream ms, int code, string[] value_Renamed)
        {
            ms.WriteInt(code);
            if (value_Renamed == null)
            {
                ms.WriteInt(0);
                return;
            }

            ms.WriteInt(value_Renamed.Length);
            // Elements are passed as they are; the null-to-empty substitution of the single-string
            // overload is not applied here.
            for (int i = 0; i < value_Renamed.Length; i++)
                ms.WriteString(value_Renamed[i]);
        }

        /// <summary>
        /// Rewinds the source to position 0 before reading, so its current position is lost. The
        /// length is cast to int, which limits the copy to int-sized streams.
        /// </summary>
        public static void writeStream(IDataStream to, IDataStream from)
        {
            from.SetPosition(0L);
            to.WriteBytes(from.ReadBytes((int)from.GetLength()));
        }
    }
}
