/*
 * Declares typed write and read methods over a binary stream that reports its length and has a
 * position that can be read and set.
 */
namespace drarebex.util
{
    using System;

    public interface IDataStream
    {
        void Write(byte val);
        void Write(int val);
        void WriteBoolean(bool val);
        void WriteByte(byte val);
        void WriteBytes(byte[] array);
        void WriteChar(char val);
        void WriteDouble(double val);
        void WriteDoubles(double[] array);
        /// <summary>
        /// Writes only count elements starting at offset instead of the whole array.
        /// </summary>
        void WriteDoubles(double[] array, int offset, int count);
        void WriteGuid(Guid guid);
        void WriteInt(int val);
        void WriteInts(int[] array);
        void WriteInts(int[] array, int offset, int count);
        void WriteLong(long val);
        void WriteLongs(long[] array);
        void WriteShort(short val);
        void WriteString(string str);
        void writeStringCharsAnsi(string str);
        void WriteULong(ulong val);
        void WriteULongs(ulong[] array);
        long GetLength();
        long GetPosition();
        int Read();
        bool ReadBoolean();
        byte[] ReadBytes(int count);
        char ReadChar();
        double ReadDouble();
        /// <summary>
        /// Returns a new array of qtty doubles, while the overload below fills a caller's array
        /// from offset.
        /// </summary>
        double[] ReadDoubles(int qtty);
        void ReadDoubles(double[] array, int offset, int count);
        Guid ReadGuid();
        int ReadInt();
        int[] ReadInts(int count);
        void ReadInts(int[] array, int offset, int count);
        long ReadLong();
        short ReadShort();
        string ReadString();
        string ReadStringNullAnsi();
        ulong ReadULong();
        ulong[] ReadULongs(int count);
        /// <summary>
        /// Pairs with GetPosition so a caller can save a position and return to it later.
        /// </summary>
        void SetPosition(long pos);
    }
}
