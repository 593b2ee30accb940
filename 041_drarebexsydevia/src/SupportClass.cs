using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System;

/// <summary> 
/// Contains conversion support elements such as classes, interfaces and static methods.
/// </summary>
public class SupportClass
{
    /// <summary>
    /// Performs an unsigned right shift of the specified value, like Java's >>> operator.
    /// </summary>
    /// <param name="number">Number to be right shifted</param>
    /// <param name="bits">The number of bits to right shift the number</param>
    /// <returns>The input parameter right shifted</returns>
    public static int URShift(int number, int bits)
    {
        // Java's >>> fills with zeros while C#'s >> on a negative int copies the sign bit, so the
        // sign-extended bits are cancelled by adding 2 << ~bits. The shift count is masked to 5
        // bits, so ~bits acts as 31 - bits. For example, -16 >>> 4 is -1 + (2 << 27) = 268435455
        // (0x0FFFFFFF). With bits = 0 the term is 2 << 31, which overflows to 0, so the number
        // comes back unchanged.
        if (number >= 0)
            return number >> bits;
        else
            return (number >> bits) + (2 << ~bits);
    }

    /// <summary>
    /// Performs an unsigned right shift of the specified value, like Java's >>> operator.
    /// </summary>
    /// <param name="number">Number to be right shifted</param>
    /// <param name="bits">The number of bits to right shift the number</param>
    /// <returns>The input parameter right shifted</returns>
    public static int URShift(int number, long bits)
    {
        // The long count is truncated to int, and the int overload masks it to its low 5 bits
        // anyway, so 33 shifts like 1, as Java's >>> does.
        return URShift(number, (int)bits);
    }

    /// <summary>
    /// Performs an unsigned right shift of the specified value, like Java's >>> operator.
    /// </summary>
    /// <param name="number">Number to be right shifted</param>
    /// <param name="bits">The number of bits to right shift the number</param>
    /// <returns>The input parameter right shifted</returns>
    public static long URShift(long number, int bits)
    {
        // This is the 64-bit form of the same trick, with the count masked to 6 bits so that 2L <<
        // ~bits equals 2^(64 - bits). For example, -16L >>> 4 is -1 + 2^60 = 0x0FFFFFFFFFFFFFFF.
        // With bits = 0 the term overflows to 0.
        if (number >= 0)
            return number >> bits;
        else
            return (number >> bits) + (2L << ~bits);
    }

    /// <summary>
    /// Performs an unsigned right shift of the specified value, like Java's >>> operator.
    /// </summary>
    /// <param name="number">Number to be right shifted</param>
    /// <param name="bits">The number of bits to right shift the number</param>
    /// <returns>The input parameter right shifted</returns>
    public static long URShift(long number, long bits)
    {
        // The truncated count is masked to its low 6 bits by the long overload.
        return URShift(number, (int)bits);
    }

    /// <summary>
    /// Converts an array of bytes to an array of sbytes.
    /// </summary>
    /// <param name="byteArray">The array to convert</param>
    /// <returns>The converted array, or null</returns>
    public static sbyte[] ToSByteArray(byte[] byteArray)
    {
        // A null input gives a null result rather than an exception. An empty input gives an empty
        // array.
        sbyte[] sbyteArray = null;
        if (byteArray != null)
        {
            sbyteArray = new sbyte[byteArray.Length];
            // Each value is reinterpreted bit for bit, so values above 127 wrap round, for example
            // 200 becomes -56.
            for (int index = 0; index < byteArray.Length; index++)
                sbyteArray[index] = (sbyte)byteArray[index];
        }
        return sbyteArray;
    }

    /// <summary>
    /// Adds a new value to a hashtable and returns that value.
    /// </summary>
    /// <param name="hashTable">The hashtable to add to</param>
    /// <param name="key">The key of the new element</param>
    /// <param name="newValue">The value to add</param>
    /// <returns>The added value</returns>
    public static object AddToHashTable(Hashtable hashTable, object key, object newValue)
    {
        // Hashtable.Add throws ArgumentException on a duplicate key, so this never overwrites an
        // existing entry.
        hashTable.Add(key, newValue);
        return newValue;
    }

    /// <summary>
    /// Converts an array of sbytes to an array of bytes.
    /// </summary>
    /// <param name="sbyteArray">The array to convert</param>
    /// <returns>The converted array, or null</returns>
    public static byte[] ToByteArray(sbyte[] sbyteArray)
    {
        // A null input gives a null result. An empty input gives an empty array.
        byte[] byteArray = null;
        if (sbyteArray != null)
        {
            byteArray = new byte[sbyteArray.Length];
            // This is the reverse reinterpretation, for example -56 becomes 200, so the two
            // conversions round-trip exactly.
            for (int index = 0; index < sbyteArray.Length; index++)
                byteArray[index] = (byte)sbyteArray[index];
        }
        return byteArray;
    }

    /// <summary>
    /// Converts a string to its UTF-8 bytes.
    /// </summary>
    /// <param name="sourceString">The string to convert</param>
    /// <returns>The UTF-8 bytes of the string</returns>
    public static byte[] ToByteArray(string sourceString)
    {
        // A null string makes Encoding.GetBytes throw. Characters outside ASCII take two to four
        // bytes, so the result can be longer than the string.
        return Encoding.UTF8.GetBytes(sourceString);
    }

    /// <summary>
    /// Converts an array of boxed bytes to an array of bytes.
    /// </summary>
    /// <param name="tempObjectArray">The array to convert</param>
    /// <returns>The converted array, or null</returns>
    public static byte[] ToByteArray(object[] tempObjectArray)
    {
        // A null input gives a null result.
        byte[] byteArray = null;
        if (tempObjectArray != null)
        {
            byteArray = new byte[tempObjectArray.Length];
            // Unboxing needs each element to be a boxed byte exactly. A boxed int or sbyte throws
            // InvalidCastException, even when it holds a small value.
            for (int index = 0; index < tempObjectArray.Length; index++)
                byteArray[index] = (byte)tempObjectArray[index];
        }
        return byteArray;
    }

    /// <summary>
    /// Decodes an array of sbytes as UTF-8 characters.
    /// </summary>
    /// <param name="sByteArray">The array to decode</param>
    /// <returns>The decoded characters</returns>
    public static char[] ToCharArray(sbyte[] sByteArray)
    {
        // A null input reaches GetChars as null, because ToByteArray passes null through, and
        // GetChars then throws. Invalid UTF-8 sequences decode to U+FFFD rather than failing.
        return Encoding.UTF8.GetChars(ToByteArray(sByteArray));
    }

    /// <summary>
    /// Decodes an array of bytes as UTF-8 characters.
    /// </summary>
    /// <param name="byteArray">The array to decode</param>
    /// <returns>The decoded characters</returns>
    public static char[] ToCharArray(byte[] byteArray)
    {
        // Invalid UTF-8 sequences decode to the replacement character U+FFFD, so the char count
        // can differ from the byte count.
        return Encoding.UTF8.GetChars(byteArray);
    }

    /// <summary>
    /// Adds a tab page to a tab control.
    /// </summary>
    /// <param name="tabControl">The tab control</param>
    /// <param name="tabPage">The tab page to add</param>
    /// <returns>The index of the added page</returns>
    public static int AddTab(TabControl tabControl, TabPage tabPage)
    {
        // The index is looked up after adding, so it reflects wherever the collection actually
        // placed the page.
        tabControl.TabPages.Add(tabPage);
        return tabControl.TabPages.IndexOf(tabPage);
    }

    /// <summary>
    /// Converts an angle in degrees to radians (ELLIPSE writes its full end angle with it).
    /// </summary>
    public static double toRadians(double angdeg)
    {
        return angdeg / 180.0 * Math.PI;
    }

    /// <summary>
    /// Adds a new tab page with the given text to a tab control.
    /// </summary>
    /// <param name="tabControl">The tab control</param>
    /// <param name="text">The text of the new page</param>
    /// <returns>The index of the added page</returns>
    public static int AddTab(TabControl tabControl, string text)
    {
        // The page is created here and owned by the tab control once it is added.
        TabPage tabPage = new TabPage(text);
        tabControl.TabPages.Add(tabPage);
        return tabControl.TabPages.IndexOf(tabPage);
    }

    /// <summary>
    /// The ANSI code page of the program's texts (Cyrillic), used by writeStringCharsAnsi and
    /// ReadStringNullAnsi.
    /// </summary>
    public static readonly Encoding AnsiEncoding = Encoding.GetEncoding(1251);

    private static string ReadAnsiToNull(Stream stream)
    {
        System.IO.MemoryStream bytes = new System.IO.MemoryStream();
        int b;
        while ((b = stream.ReadByte()) > 0)
            bytes.WriteByte((byte)b);
        return AnsiEncoding.GetString(bytes.ToArray());
    }

    /// <summary>
    /// Calls the named public method of target (the most derived one) with the given arguments
    /// and gives back its result.
    /// </summary>
    public static object InvokeMethodAsVirtual(object target, string methodName, params object[] args)
    {
        Type[] types = new Type[args.Length];
        for (int i = 0; i < args.Length; i++)
            types[i] = args[i] == null ? typeof(object) : args[i].GetType();
        return target.GetType().GetMethod(methodName, types).Invoke(target, args);
    }

    /// <summary>
    /// Gives back its argument (a literal kept as the conversion wrote it).
    /// </summary>
    public static long Identity(long literal)
    {
        return literal;
    }

    /// <summary>
    /// An exception whose message is meant for the log.
    /// </summary>
    public class LoggableException : Exception
    {
        public LoggableException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// A thread that runs Run, or the ThreadStart it was made with, once Start is called.
    /// </summary>
    public class ThreadClass
    {
        private System.Threading.Thread thread;

        public ThreadClass()
        {
            thread = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
        }

        public ThreadClass(System.Threading.ThreadStart start)
        {
            thread = new System.Threading.Thread(start);
        }

        public virtual void Run()
        {
        }

        public virtual void Start()
        {
            thread.Start();
        }

        public void Abort()
        {
            thread.Abort();
        }

        public void Join()
        {
            thread.Join();
        }
    }

    /// <summary>
    /// Class to mimic Java's MemoryStream
    /// </summary>
    public class MemoryStream : System.IO.MemoryStream, drarebex.util.IDataStream
    {
        /// <summary>
        /// Both the reader and the writer wrap this same stream, so they share one Position. A read
        /// or write through either one moves the other.
        /// </summary>
        private System.IO.BinaryReader myBinaryReader;
        private System.IO.BinaryWriter myBinaryWriter;

        /// <summary>
        /// A MemoryStream built this way is both readable and writable, so both helpers are
        /// created. The same checks repeat in every constructor so that a stream that cannot read
        /// or write leaves the matching helper null.
        /// </summary>
        public MemoryStream()
        {
            if (this.CanRead)
                this.myBinaryReader = new System.IO.BinaryReader(this);
            if (this.CanWrite)
                this.myBinaryWriter = new System.IO.BinaryWriter(this);
        }

        public MemoryStream(int arg)
            : base(arg)
        {
            if (this.CanRead)
                this.myBinaryReader = new System.IO.BinaryReader(this);
            if (this.CanWrite)
                this.myBinaryWriter = new System.IO.BinaryWriter(this);
        }

        /// <summary>
        /// The stream is a fixed-size window over the caller's array. Writes change that array in
        /// place and cannot grow it.
        /// </summary>
        public MemoryStream(byte[] arr)
            : base(arr)
        {
            if (this.CanRead)
                this.myBinaryReader = new System.IO.BinaryReader(this);
            if (this.CanWrite)
                this.myBinaryWriter = new System.IO.BinaryWriter(this);
        }

        /// <summary>
        /// Position 0 of this stream maps to arr[off], and the stream ends after count bytes.
        /// </summary>
        public MemoryStream(byte[] arr, int off, int count)
            : base(arr, off, count)
        {
            if (this.CanRead)
                this.myBinaryReader = new System.IO.BinaryReader(this);
            if (this.CanWrite)
                this.myBinaryWriter = new System.IO.BinaryWriter(this);
        }

        /// <summary>
        /// Gets a stream with the base type of a MemoryStream. This is to match Java's
        /// ByteArrayOutputStream interface.
        /// </summary>
        public System.IO.Stream BaseStream
        {
            get
            {
                // This returns the object itself, so reading or seeking through BaseStream moves
                // this stream's Position too.
                return this;
            }
        }

        /// <summary>
        /// Reads a byte from the stream.
        /// </summary>
        /// <returns>The byte read</returns>
        public int Read()
        {
            // ReadByte returns -1 at the end of the stream. That value is passed through
            // unchanged, so callers can test for it as with Java's read().
            if (this.CanRead)
                return ReadByte();
            else
                return 0;
        }

        /// <summary>
        /// Reads a char from the stream.
        /// </summary>
        /// <returns>The character read</returns>
        public char ReadChar()
        {
            // At the end of the stream ReadByte gives -1, which makes Convert.ToChar throw
            // OverflowException. Each byte maps to the char with the same code, from 0 to 255.
            if (this.CanRead)
                return System.Convert.ToChar(ReadByte());
            else
                return (char)0;
        }
        /// <summary>
        /// Reads an integer from the stream.
        /// </summary>
        /// <returns>The integer read</returns>
        public int ReadInt()
        {
            // BinaryReader reads little-endian, so data written by Java's big-endian
            // DataOutputStream comes back with its bytes reversed. Fewer than 4 remaining bytes
            // throws EndOfStreamException.
            int result = 0;
            if (this.CanRead)
                result = this.myBinaryReader.ReadInt32();
            return result;
        }

        /// <summary>
        /// This reads two bytes, low byte first. A single remaining byte throws
        /// EndOfStreamException.
        /// </summary>
        public short ReadShort()
        {
            short result = 0;
            if (this.CanRead)
                result = this.myBinaryReader.ReadInt16();
            return result;
        }

        /// <summary>
        /// Reads a boolean from the stream.
        /// </summary>
        /// <returns>The boolean read</returns>
        public virtual bool ReadBoolean()
        {
            // One byte is read, and any non-zero value counts as true.
            bool result = false;
            if (this.CanRead)
                result = this.myBinaryReader.ReadBoolean();
            return result;
        }

        /// <summary>
        /// Reads the specified number of bytes.
        /// </summary>
        /// <param name="qtty">Number of bytes to read</param>
        /// <returns>Bytes read in an array of bytes</returns>
        public byte[] ReadBytes(int qtty)
        {
            // This never stops early. Past the end of the stream each slot gets (byte)-1, which is
            // 255, so the array is always qtty long. A negative qtty makes the allocation throw.
            byte[] result = new byte[qtty];

            for (int count = 0; count < qtty; count++)
            {
                result[count] = (byte)ReadByte();
            }

            return result;
        }

        /// <summary>
        /// Reads a long integer from the stream.
        /// </summary>
        /// <returns>The long integer read</returns>
        public virtual long ReadLong()
        {
            // Reads eight bytes in little-endian order.
            long result = 0;
            if (this.CanRead)
                result = this.myBinaryReader.ReadInt64();
            return result;
        }


        /// <summary>
        /// The signed value is reinterpreted without a range check, so -1 becomes
        /// 18446744073709551615.
        /// </summary>
        public virtual ulong ReadULong()
        {
            ulong result = 0;
            if (this.CanRead)
                result = (ulong)this.myBinaryReader.ReadInt64();
            return result;
        }

        /// <summary>
        /// Reads the specified number of long integers.
        /// </summary>
        /// <param name="count">The number of long integers to read</param>
        /// <returns>Long integers read in an array</returns>
        public virtual long[] ReadLongs(int count)
        {
            // The method returns null only when the stream cannot read. A count of 0 gives an
            // empty array.
            long[] result = null;

            if (this.CanRead)
            {
                result = new long[count];
                int index = 0;
                // count is used up by the loop, so index is what tracks the slot being filled.
                while (count-- > 0)
                {
                    result[index++] = this.myBinaryReader.ReadInt64();
                }
            }

            return result;
        }

        public virtual ulong[] ReadULongs(int count)
        {
            // The same bitwise reinterpretation as ReadULong is applied to each element.
            ulong[] result = null;

            if (this.CanRead)
            {
                result = new ulong[count];
                int index = 0;
                while (count-- > 0)
                {
                    // Values written as negative longs come back as values of 2^63 and above.
                    result[index++] = (ulong)this.myBinaryReader.ReadInt64();
                }
            }

            return result;
        }


        /// <summary>
        /// Reads a double from the stream.
        /// </summary>
        /// <returns>The double read</returns>
        public virtual double ReadDouble()
        {
            double result = 0;
            if (this.CanRead)
                result = this.myBinaryReader.ReadDouble();
            return result;
        }

        /// <summary>
        /// Reads the specified number of doubles.
        /// </summary>
        /// <param name="count">The number of doubles to read</param>
        /// <returns>An array of the doubles read</returns>
        public virtual double[] ReadDoubles(int count)
        {
            // The method returns null only when the stream cannot read. A count of 0 gives an
            // empty array.
            double[] result = null;

            if (this.CanRead)
            {
                result = new double[count];
                int index = 0;
                while (count-- > 0)
                {
                    result[index++] = this.myBinaryReader.ReadDouble();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads an array of doubles from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadDoubles(double[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                // offset + count must stay within array.Length, or the loop throws after the
                // earlier slots are already filled and the stream has already moved.
                int end = offset + count;

                for (int index = offset; index < end; index++)
                {
                    array[index] = this.myBinaryReader.ReadDouble();
                }
            }
        }

        /// <summary>
        /// Reads the specified number of integers.
        /// </summary>
        /// <param name="count">The number of integers to read</param>
        /// <returns>An array of the integers read</returns>
        public virtual int[] ReadInts(int count)
        {
            // The method returns null only when the stream cannot read.
            int[] result = null;

            if (this.CanRead)
            {
                result = new int[count];
                int index = 0;
                while (count-- > 0)
                {
                    result[index++] = this.myBinaryReader.ReadInt32();
                }
            }

            return result;
        }

        /// <summary>
        /// Reads an array of long integers from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadLongs(long[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                // A partial failure leaves the earlier slots filled and the stream advanced.
                int end = offset + count;

                for (int index = offset; index < end; index++)
                {
                    array[index] = this.myBinaryReader.ReadInt64();
                }
            }
        }

        /// <summary>
        /// Reads a string from the stream.
        /// </summary>
        /// <returns>The string read</returns>
        public virtual string ReadString()
        {
            // BinaryReader expects a 7-bit encoded length prefix followed by UTF-8 bytes, matching
            // WriteString rather than Java's writeUTF.
            string result = null;
            if (this.CanRead)
                result = this.myBinaryReader.ReadString();
            return result;
        }

        /// <summary>
        /// Writes the low byte of an integer into the stream
        /// </summary>
        /// <param name="val">The integer to write</param>
        public void Write(int val)
        {
            // Only the low 8 bits are kept, for example 0x1234 is written as 0x34, as with Java's
            // write(int).
            if (this.CanWrite)
                WriteByte((byte)val);
        }

        /// <summary>
        /// Writes a char into the stream.
        /// </summary>
        /// <param name="val">The char to write</param>
        public void WriteChar(char val)
        {
            // Convert.ToByte throws OverflowException for any char above 255, so only Latin-1
            // characters can be written this way.
            if (this.CanWrite)
                WriteByte(System.Convert.ToByte(val));
        }

        /// <summary>
        /// Writes an integer into the stream.
        /// </summary>
        /// <param name="val">The integer to write</param>
        public void WriteInt(int val)
        {
            // Writes four bytes, little-endian.
            if (this.CanWrite)
                this.myBinaryWriter.Write(val);
        }

        /// <summary>
        /// Writes an array of integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the integers to write</param>
        public virtual void WriteInts(int[] array)
        {
            if (this.CanWrite)
            {
                // A null array throws before anything is written.
                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }
            }
        }

        /// <summary>
        /// Writes two bytes, little-endian.
        /// </summary>
        public void WriteShort(short val)
        {
            if (this.CanWrite)
                myBinaryWriter.Write(val);
        }

        /// <summary>
        /// Writes an array of bytes into the stream.
        /// </summary>
        /// <param name="array">An array containing the bytes to write</param>
        public void WriteBytes(byte[] array)
        {
            // The bytes are written raw, with no length prefix, so the reader must already know
            // how many to read.
            if (this.CanWrite)
                this.myBinaryWriter.Write(array);
        }

        /// <summary>
        /// Writes characters one byte each, as WriteChar does.
        /// </summary>
        public void WriteChars(char[] array)
        {
            foreach (char c in array)
                WriteChar(c);
        }

        /// <summary>
        /// Reads count characters of one byte each, as ReadChar does.
        /// </summary>
        public char[] ReadChars(int count)
        {
            char[] result = new char[count];
            for (int i = 0; i < count; i++)
                result[i] = ReadChar();
            return result;
        }

        /// <summary>
        /// Writes a boolean into the stream.
        /// </summary>
        /// <param name="val">The boolean to write</param>
        public virtual void WriteBoolean(bool val)
        {
            // Writes a single byte, 1 for true and 0 for false.
            if (this.CanWrite)
                this.myBinaryWriter.Write(val);
        }

        /// <summary>
        /// Writes a string into the stream.
        /// </summary>
        /// <param name="val">The string to write</param>
        public virtual void WriteString(string val)
        {
            // BinaryWriter writes a 7-bit encoded byte length followed by UTF-8 bytes. A null
            // string throws ArgumentNullException.
            if (this.CanWrite)
                this.myBinaryWriter.Write(val);
        }

        /// <summary>
        /// Writes a long integer into the stream.
        /// </summary>
        /// <param name="val">The long integer to write</param>
        public virtual void WriteLong(long val)
        {
            if (this.CanWrite)
                this.myBinaryWriter.Write(val);
        }

        /// <summary>
        /// Writes an array of long integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the long integers to write</param>
        public virtual void WriteLongs(long[] array)
        {
            if (this.CanWrite)
            {
                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }
            }
        }

        /// <summary>
        /// Each ulong takes eight bytes, so ReadULongs gets back the same bit patterns.
        /// </summary>
        public virtual void WriteULongs(ulong[] array)
        {
            if (this.CanWrite)
            {
                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }
            }
        }


        /// <summary>
        /// Writes an double into the stream.
        /// </summary>
        /// <param name="val">The double to write</param>
        public virtual void WriteDouble(double val)
        {
            if (this.CanWrite)
                this.myBinaryWriter.Write(val);
        }

        /// <summary>
        /// Writes an array of doubles into the stream.
        /// </summary>
        /// <param name="array">An array containing the doubles to write</param>
        public virtual void WriteDoubles(double[] array)
        {
            if (this.CanWrite)
            {
                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }
            }
        }

        /// <summary>
        /// Converts the entire stream to a byte array.
        /// </summary>
        /// <returns>A byte array containing all the stream data</returns>
        public override byte[] ToArray()
        {
            // This returns a copy of the bytes from 0 to Length, whatever the current Position is.
            return base.ToArray();
        }

        // Members of drarebex.util.IDataStream that the class above lacks.

        public void Write(byte val)
        {
            if (this.CanWrite)
                WriteByte(val);
        }

        public virtual void WriteDoubles(double[] array, int offset, int count)
        {
            if (this.CanWrite)
                for (int index = offset; index < offset + count; index++)
                    this.myBinaryWriter.Write(array[index]);
        }

        public virtual void WriteInts(int[] array, int offset, int count)
        {
            if (this.CanWrite)
                for (int index = offset; index < offset + count; index++)
                    this.myBinaryWriter.Write(array[index]);
        }

        public virtual void WriteULong(ulong val)
        {
            if (this.CanWrite)
                this.myBinaryWriter.Write(val);
        }

        /// <summary>
        /// Sixteen bytes, as Guid.ToByteArray gives them.
        /// </summary>
        public virtual void WriteGuid(System.Guid guid)
        {
            WriteBytes(guid.ToByteArray());
        }

        /// <summary>
        /// The characters in the ANSI code page, with no length and no terminator.
        /// </summary>
        public virtual void writeStringCharsAnsi(string str)
        {
            WriteBytes(AnsiEncoding.GetBytes(str));
        }

        public virtual System.Guid ReadGuid()
        {
            return new System.Guid(ReadBytes(16));
        }

        public virtual void ReadInts(int[] array, int offset, int count)
        {
            if (this.CanRead)
                for (int index = offset; index < offset + count; index++)
                    array[index] = this.myBinaryReader.ReadInt32();
        }

        /// <summary>
        /// ANSI characters up to a zero byte (which is skipped) or the end of the stream.
        /// </summary>
        public virtual string ReadStringNullAnsi()
        {
            return ReadAnsiToNull(this);
        }
        /// <summary>
        /// count bytes of ANSI characters; zero bytes at the end are dropped.
        /// </summary>
        public virtual string readStringCharsAnsi(int count)
        {
            return AnsiEncoding.GetString(ReadBytes(count)).TrimEnd((char)0);
        }

        /// <summary>
        /// A count, then that many strings, each its length and its ANSI characters.
        /// </summary>
        public static string[] readStringArray(MemoryStream ms)
        {
            string[] res = new string[ms.ReadInt()];
            for (int i = 0; i < res.Length; i++)
                res[i] = ms.readStringCharsAnsi(ms.ReadInt());
            return res;
        }

        public long GetLength()
        {
            return this.Length;
        }

        public long GetPosition()
        {
            return this.Position;
        }

        public void SetPosition(long pos)
        {
            this.Position = pos;
        }
    }

    /// <summary>
    /// Data stream class to mimic Java's DataStream
    /// </summary>
    public class DataStream : System.IO.FileStream, drarebex.util.IDataStream
    {
        /// <summary>
        /// As in MemoryStream, both helpers wrap this stream itself and so share its Position.
        /// </summary>
        private System.IO.BinaryReader myBinaryReader;
        private System.IO.BinaryWriter myBinaryWriter;

        public DataStream(string path, System.IO.FileMode mode)
            : base(path, mode)
        {
            setInternalVars();
        }

        /// <summary>
        /// The ints are cast straight to the FileMode, FileAccess and FileShare enums. Callers must
        /// pass those enums' numeric values, because a value outside them makes FileStream throw.
        /// </summary>
        public DataStream(string path, int mode, int access, int share)
            : base(path, (System.IO.FileMode)mode, (System.IO.FileAccess)access, (System.IO.FileShare)share)
        {
            setInternalVars();
        }

        public DataStream(string path, int mode, int access)
            : base(path, (System.IO.FileMode)mode, (System.IO.FileAccess)access)
        {
            setInternalVars();
        }

        public DataStream(string path, int mode)
            : base(path, (System.IO.FileMode)mode)
        {
            setInternalVars();
        }

        /// <summary>
        /// arg is taken as an operating-system file handle. The bool tells FileStream whether it
        /// owns that handle and closes it on dispose.
        /// </summary>
        public DataStream(int arg, bool arg2)
            : base(new System.IntPtr(arg), System.IO.FileAccess.ReadWrite, arg2)
        {
            setInternalVars();
        }

        public DataStream(int arg)
            : base(new System.IntPtr(arg), System.IO.FileAccess.ReadWrite)
        {
            setInternalVars();
        }

        /// <summary>
        /// A helper stays null when the stream lacks that ability, so the matching Read or Write
        /// methods are guarded by CanRead or CanWrite.
        /// </summary>
        private void setInternalVars()
        {
            if (this.CanRead)
                this.myBinaryReader = new System.IO.BinaryReader(this);
            if (this.CanWrite)
                this.myBinaryWriter = new System.IO.BinaryWriter(this);
        }

        /// <summary>
        /// Gets a stream with the base type of a FileStream. This is to match Java's
        /// DataInput interface.
        /// </summary>
        public System.IO.Stream BaseStream
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Throws an end of file error.
        /// </summary>
        protected static void eofError()
        {
            // The "Unexpected End Of File" text is shared by every caller of this helper.
            throw new System.IO.EndOfStreamException("Unexpected End Of File");
        }

        /// <summary>
        /// Read an integer from the underlying input stream.
        /// </summary>
        /// <returns>A integer read from de underlying input stream</returns>
        public int Read()
        {
            int result = 0;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadInt32();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Reads the specified number of bytes. 
        /// </summary>
        /// <param name="count">Number of bytes to read</param>
        /// <returns>Bytes read in an array of bytes</returns>
        public virtual byte[] ReadBytes(int count)
        {
            byte[] result = null;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                // BinaryReader.ReadBytes returns fewer than count bytes at the end of the file,
                // without throwing.
                result = this.myBinaryReader.ReadBytes(count);
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Read a buffer of bytes from the underlying input stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadBytes(byte[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                // Read may fill fewer than count bytes, and the number actually read is not kept.
                this.myBinaryReader.Read(array, offset, count);
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
        }

        /// <summary>
        /// Read a character from the underlying input stream.
        /// </summary>
        /// <returns>A character read from the underlying input stream</returns>
        public virtual char ReadChar()
        {
            // ReadByte gives -1 at the end of the file, which makes Convert.ToChar throw
            // OverflowException.
            if (this.CanRead)
                return (System.Convert.ToChar(this.ReadByte()));
            else
                return (char)0;
        }

        /// <summary>
        /// Read bytes from the input stream and convert them to characters
        /// </summary>
        /// <param name="count">The number of characters to read</param>
        /// <returns>The resulting array of characters</returns>
        public virtual char[] ReadChars(int count)
        {
            char[] result = null;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                // The reader decodes with its default UTF-8 encoding, so count is a number of
                // characters, and a multi-byte character uses more than one byte.
                result = this.myBinaryReader.ReadChars(count);
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Reads an array of characters from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first character will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadChars(char[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                this.myBinaryReader.Read(array, offset, count);
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
        }

        /// <summary>
        /// Reads a double from the underlying input stream.
        /// </summary>
        /// <returns>A double from the stream</returns>
        public virtual double ReadDouble()
        {
            double result = 0;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadDouble();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Reads the specified number of doubles from the stream.
        /// </summary>
        /// <param name="count">The number of doubles to read</param>
        /// <returns>An array of doubles read</returns>
        public virtual double[] ReadDoubles(int count)
        {
            double[] result = null;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                // A count of 0 gives an empty array. The array is null only when the stream cannot
                // read.
                result = new double[count];
                int index = 0;
                while (index < count)
                {
                    result[index++] = this.myBinaryReader.ReadDouble();
                }
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads an array of doubles from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadDoubles(double[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                int end = offset + count;

                for (int index = offset; index < end; index++)
                {
                    array[index] = this.myBinaryReader.ReadDouble();
                }

                this.Position = this.myBinaryReader.BaseStream.Position;
            }
        }

        /// <summary>
        /// Throws a read error.
        /// </summary>
        protected static void ReadError()
        {
            // The "Read Operation Failed" text is shared by every caller of this helper.
            throw new System.IO.IOException("Read Operation Failed");
        }

        /// <summary>
        /// Reads a float from the stream.
        /// </summary>
        /// <returns>The float read</returns>
        public virtual float ReadFloat()
        {
            float result = 0;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadSingle();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Reads the specified number of floats from the stream.
        /// </summary>
        /// <param name="count">The number of floats to read</param>
        /// <returns>An array of floats read</returns>
        public virtual float[] ReadFloats(int count)
        {
            float[] result = null;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = new float[count];
                int index = 0;
                while (index < count)
                {
                    result[index++] = this.myBinaryReader.ReadSingle();
                }
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads an array of floats from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadFloats(float[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                int end = offset + count;

                for (int index = offset; index < end; index++)
                {
                    array[index] = this.myBinaryReader.ReadSingle();
                }

                this.Position = this.myBinaryReader.BaseStream.Position;
            }
        }

        /// <summary>
        /// Reads an integer from the stream.
        /// </summary>
        /// <returns>The integer read</returns>
        public virtual int ReadInt()
        {
            int result = 0;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadInt32();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Reads the specified number of integers from the stream.
        /// </summary>
        /// <param name="count">The number of integers to read</param>
        /// <returns>An array of the integers read</returns>
        public virtual int[] ReadInts(int count)
        {
            int[] result = null;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = new int[count];
                int index = 0;
                while (index < count)
                {
                    result[index++] = this.myBinaryReader.ReadInt32();
                }
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads an array of integers from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadInts(int[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                int end = offset + count;

                for (int index = offset; index < end; index++)
                {
                    array[index] = this.myBinaryReader.ReadInt32();
                }

                this.Position = this.myBinaryReader.BaseStream.Position;
            }
        }

        /// <summary>
        /// Reads a long integer from the stream.
        /// </summary>
        /// <returns>The long integer read</returns>
        public virtual long ReadLong()
        {
            long result = 0;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadInt64();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Reads the specified number of long integers from the stream.
        /// </summary>
        /// <param name="count">The number of long integers to read</param>
        /// <returns>An array of the long integers read</returns>
        public virtual long[] ReadLongs(int count)
        {
            long[] result = null;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = new long[count];
                int index = 0;
                while (index < count)
                {
                    result[index++] = this.myBinaryReader.ReadInt64();
                }
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads an array of long integers from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadLongs(long[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                int end = offset + count;

                for (int index = offset; index < end; index++)
                {
                    array[index] = this.myBinaryReader.ReadInt64();
                }

                this.Position = this.myBinaryReader.BaseStream.Position;
            }
        }

        public virtual ulong[] ReadULongs(int count)
        {
            ulong[] result = null;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = new ulong[count];
                int index = 0;
                while (index < count)
                {
                    result[index++] = (ulong)this.myBinaryReader.ReadInt64();
                }
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads a short integer from the stream.
        /// </summary>
        /// <returns>The short integer read</returns>
        public virtual short ReadShort()
        {
            short result = 0;
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadInt16();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }
            return result;
        }

        /// <summary>
        /// Reads the specified number of short integers from the stream.
        /// </summary>
        /// <param name="count">The number of short integers to read</param>
        /// <returns>An array of the short integers read</returns>
        public virtual short[] ReadShorts(int count)
        {
            short[] result = null;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = new short[count];
                int index = 0;
                while (index < count)
                {
                    result[index++] = this.myBinaryReader.ReadInt16();
                }
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads an array of short integers from the stream.
        /// </summary>
        /// <param name="array">The destination array</param>
        /// <param name="offset">The offset where the first byte will be stored</param>
        /// <param name="count">The number of bytes to be read</param>
        public virtual void ReadShorts(short[] array, int offset, int count)
        {
            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                int end = offset + count;

                for (int index = offset; index < end; index++)
                {
                    array[index] = this.myBinaryReader.ReadInt16();
                }

                this.Position = this.myBinaryReader.BaseStream.Position;
            }
        }

        public virtual byte[] ReadToEnd()
        {
            if (this.CanRead)
                return ReadBytes((int)(this.Length - this.Position));
            else
                return null;
        }

        /// <summary>
        /// Throws a seek error.
        /// </summary>
        protected static void SeekError()
        {
            // The "Seek Operation Failed or not supported" text is shared by every caller of this
            // helper.
            throw new System.IO.IOException("Seek Operation Failed or not supported");
        }

        /// <summary>
        /// Reads a boolean from the stream.
        /// </summary>
        /// <returns>The boolean read</returns>
        public virtual bool ReadBoolean()
        {
            bool result = false;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadBoolean();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads a string from the stream.
        /// </summary>
        /// <returns>The string read</returns>
        public virtual string ReadString()
        {
            string result = null;

            if (this.CanRead)
            {
                this.myBinaryReader.BaseStream.Position = this.Position;
                result = this.myBinaryReader.ReadString();
                this.Position = this.myBinaryReader.BaseStream.Position;
            }

            return result;
        }

        /// <summary>
        /// Reads the specified number of characters from the stream.
        /// </summary>
        /// <param name="arg">An integer to specify the number of characters
        /// to read from the input stream</param>
        /// <returns>A string read from the stream</returns>
        public virtual string ReadStringChars(int arg)
        {
            // The count is passed straight to ReadChars, so it is a number of characters, not
            // bytes.
            if (this.CanRead)
                return new string(this.ReadChars(arg));
            else
                return null;
        }

        /// <summary>
        /// Reads the specified number of characters from the stream.
        /// </summary>
        /// <param name="arg">An integer to specify the number of characters
        /// to read from the input stream</param>
        /// <returns>A string read from the stream</returns>
        public virtual string ReadStringCharsAnsi(int arg)
        {
            if (this.CanRead)
                return new string(this.ReadChars(arg));
            else
                return null;
        }

        /// <summary>
        /// Throws an UTF encoding error.
        /// </summary>
        protected static void UTFError()
        {
            // The "utf Error" text is shared by every caller of this helper.
            throw new System.IO.IOException("utf Error");
        }

        /// <summary>
        /// Writes an integer into the stream
        /// </summary>
        /// <param name="val">The integer to write</param>
        public void Write(int val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes a boolean into the stream.
        /// </summary>
        /// <param name="val">The boolean to write</param>
        public virtual void WriteBoolean(bool val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of bytes into the stream.
        /// </summary>
        /// <param name="array">An array containing the bytes to write</param>
        public virtual void WriteBytes(byte[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(array);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes a char into the stream.
        /// </summary>
        /// <param name="val">The char to write</param>
        public virtual void WriteChar(char val)
        {
            // This writes one raw byte through the FileStream itself, bypassing the writer, and
            // throws for chars above 255.
            if (this.CanWrite)
                WriteByte(System.Convert.ToByte(val));
        }

        /// <summary>
        /// Writes an array of characters into the stream.
        /// </summary>
        /// <param name="array">The array of character to write.</param>
        public virtual void WriteChars(char[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                // The chars are encoded as UTF-8, so a non-ASCII char takes more than one byte.
                this.myBinaryWriter.Write(array);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of characters into the stream.
        /// </summary>
        /// <param name="array">The array of character to write.</param>
        /// <param name="offset">Start position in the array.</param>
        /// <param name="count">Number of characters to write.</param>
        public virtual void WriteChars(char[] array, int offset, int count)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(array, offset, count);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an double into the stream.
        /// </summary>
        /// <param name="val">The double to write</param>
        public virtual void WriteDouble(double val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of doubles into the stream.
        /// </summary>
        /// <param name="array">An array containing the doubles to write</param>
        public virtual void WriteDoubles(double[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of doubles into the stream.
        /// </summary>
        /// <param name="array">An array containing the doubles to write</param>
        /// <param name="offset">Start position in the array</param>
        /// <param name="count">Count of the numbers to write</param>
        public virtual void WriteDoubles(double[] array, int offset, int count)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                // The array's elements from offset to offset + count - 1 must exist, or the loop
                // throws part-way through.
                for (int index = 0, arraYIndex = offset; index < count; index++, arraYIndex++)
                {
                    this.myBinaryWriter.Write(array[arraYIndex]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Throws a write error.
        /// </summary>
        protected static void WriteError()
        {
            // The "Write Operation Failed" text is shared by every caller of this helper.
            throw new System.IO.IOException("Write Operation Failed");
        }

        /// <summary>
        /// Writes a float into the stream.
        /// </summary>
        /// <param name="val">The float to write</param>
        public virtual void WriteFloat(float val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of floats into the stream.
        /// </summary>
        /// <param name="array">An array containing the floats to write</param>
        public virtual void WriteFloats(float[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of floats into the stream.
        /// </summary>
        /// <param name="array">An array containing the floats to write</param>
        public virtual void WriteFloats(float[] array, int offset, int count)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0, arrayIndex = offset; index < count; index++, arrayIndex++)
                {
                    this.myBinaryWriter.Write(array[arrayIndex]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an integer into the stream.
        /// </summary>
        /// <param name="val">The integer to write</param>
        public virtual void WriteInt(int val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the integers to write</param>
        public virtual void WriteInts(int[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the integers to write</param>
        public virtual void WriteInts(int[] array, int offset, int count)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0, arrayIndex = offset; index < count; index++, arrayIndex++)
                {
                    this.myBinaryWriter.Write(array[arrayIndex]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes a long integer into the stream.
        /// </summary>
        /// <param name="val">The long integer to write</param>
        public virtual void WriteLong(long val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of long integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the long integers to write</param>
        public virtual void WriteLongs(long[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of long integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the long integers to write</param>
        public virtual void WriteLongs(long[] array, int offset, int count)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0, arrayIndex = offset; index < count; index++, arrayIndex++)
                {
                    this.myBinaryWriter.Write(array[arrayIndex]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes a short integer into the stream.
        /// </summary>
        /// <param name="val">The short integer to write</param>
        public virtual void WriteShort(short val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of short integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the short integers to write</param>
        public virtual void WriteShorts(short[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0; index < array.Length; index++)
                {
                    this.myBinaryWriter.Write(array[index]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes an array of short integers into the stream.
        /// </summary>
        /// <param name="array">An array containing the short integers to write</param>
        public virtual void WriteShorts(short[] array, int offset, int count)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;

                for (int index = 0, arrayIndex = offset; index < count; index++, arrayIndex++)
                {
                    this.myBinaryWriter.Write(array[arrayIndex]);
                }

                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes a string into the stream.
        /// </summary>
        /// <param name="val">The string to write</param>
        public virtual void WriteString(string val)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                this.myBinaryWriter.Write(val);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        /// <summary>
        /// Writes a code string in Object Stream.
        /// </summary>
        /// <param name="code">integer code.</param>
        /// <param name="value">The string to write</param>
        public static void writeString(DataStream stream, int code, string value)
        {
            // The record is a four-byte little-endian code followed by a length-prefixed UTF-8
            // string. A reader must call ReadInt and then ReadString in that order.
            stream.WriteInt(code);
            stream.WriteString(value);
        }

        /// <summary>
        /// Gets a resource file and return a Stream to use in ObjectStream
        /// </summary>
        /// <param name="fileName">File Name</param>
        /// <returns>The new Stream</returns>
        public static DataStream GetResource(string fileName)
        {
            DataStream result = null;
            // A missing file gives null instead of an exception, so callers must check the result.
            if (System.IO.File.Exists(fileName))
                result = new DataStream(fileName, (int)FileMode.Open, (int)FileAccess.Read);

            return result;
        }

        // Members of drarebex.util.IDataStream that the class above lacks.

        public void Write(byte val)
        {
            if (this.CanWrite)
                WriteByte(val);
        }

        public virtual void WriteULong(ulong val)
        {
            WriteLong((long)val);
        }

        public virtual void WriteULongs(ulong[] array)
        {
            if (this.CanWrite)
            {
                this.myBinaryWriter.BaseStream.Position = this.Position;
                for (int index = 0; index < array.Length; index++)
                    this.myBinaryWriter.Write(array[index]);
                this.Position = this.myBinaryWriter.BaseStream.Position;
            }
        }

        public virtual ulong ReadULong()
        {
            return (ulong)ReadLong();
        }

        /// <summary>Reads count unsigned integers (four bytes each, as WriteInts writes them).</summary>
        public virtual uint[] ReadUInts(int count)
        {
            int[] ints = ReadInts(count);
            if (ints == null)
                return null;
            uint[] result = new uint[count];
            for (int index = 0; index < count; index++)
                result[index] = (uint)ints[index];
            return result;
        }

        public virtual void WriteGuid(System.Guid guid)
        {
            WriteBytes(guid.ToByteArray());
        }

        public virtual System.Guid ReadGuid()
        {
            return new System.Guid(ReadBytes(16));
        }

        /// <summary>
        /// The characters in the ANSI code page, with no length and no terminator, so a text file
        /// (such as a DXF file) can be written line by line.
        /// </summary>
        /// <summary>The ANSI code page writeStringCharsAnsi writes in; callers set the host's (bCAD.encodingAnsi()).</summary>
        public System.Text.Encoding EncodingAnsi = AnsiEncoding;

        public virtual void writeStringCharsAnsi(string str)
        {
            if (this.CanWrite)
            {
                byte[] bytes = EncodingAnsi.GetBytes(str);
                Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// ANSI characters up to a zero byte (which is skipped) or the end of the file.
        /// </summary>
        public virtual string ReadStringNullAnsi()
        {
            return ReadAnsiToNull(this);
        }

        public long GetLength()
        {
            return this.Length;
        }

        public long GetPosition()
        {
            return this.Position;
        }

        public void SetPosition(long pos)
        {
            this.Position = pos;
        }
    }

    /// <summary>
    /// File stream class to mimic Java's File
    /// </summary>
    public class File : DataStream, drarebex.util.IDataStream
    {
        /// <summary>
        /// The open modes the callers name, as FileMode values for File(path, mode).
        /// </summary>
        public enum Mode
        {
            READ = (int)FileMode.Open,
            WRITE = (int)FileMode.Create,
        }

        /// <summary>
        /// Mode, access and share of a data file opened for reading only, in the order of
        /// File(path, mode, access, share): File(name, SF_RDONLY, SH_READ, SM_USER).
        /// </summary>
        public const int SF_RDONLY = (int)FileMode.Open;
        public const int SH_READ = (int)FileAccess.Read;
        public const int SM_USER = (int)FileShare.Read;

        public File(string path, int mode, int access, int share)
            : base(path, mode, access, share)
        {
        }

        public File(string path, int mode, int access)
            : base(path, mode, access)
        {
        }

        public File(string path, int mode)
            : base(path, (System.IO.FileMode)mode)
        {
        }

        public File(int arg, bool arg2)
            : base(arg, arg2)
        {
        }

        public File(int arg)
            : base(arg)
        {
        }

        public void Finalize()
        {
            this.Close();
        }

        /// <summary>
        /// Throws a file access error.
        /// </summary>
        protected static void NotOpenError()
        {
            // The "Access Closed or Failed" text is shared by every caller of this helper.
            throw new System.IO.IOException("Access Closed or Failed");
        }

        /// <summary>
        /// Throws an input/output error.
        /// </summary>
        public void WinIOError()
        {
            // This throws an IOException with no message.
            throw new System.IO.IOException();
        }

        /// <summary>
        /// Opens or creates a file with read/write permissions
        /// </summary>
        /// <param name="name">File name</param>
        /// <returns>Returns a file stream</returns>
        public static File Open(string name)
        {
            // OpenOrCreate creates an empty file when the name does not exist, so a mistyped name
            // gives an empty file, not an error.
            File result = new File(name, (int)System.IO.FileMode.OpenOrCreate, (int)System.IO.FileAccess.ReadWrite, (int)FileShare.ReadWrite);
            return result;
        }

        /// <summary>
        /// Opens or creates a file with read only permisssions
        /// </summary>
        /// <param name="name">File name</param>
        /// <returns>Returns a file stream</returns>
        public static File OpenRead(string name)
        {
            // This also creates the file when it is missing, even though the access is read-only.
            File result = new File(name, (int)System.IO.FileMode.OpenOrCreate, (int)System.IO.FileAccess.Read, (int)FileShare.Read);
            return result;
        }

        /// <summary>
        /// Opens or creates a file.
        /// </summary>
        /// <param name="name">File name</param>
        /// <returns>Returns a file stream</returns>
        public static File Create(string name)
        {
            // An existing file is opened rather than truncated, so any old bytes past the new
            // writes stay in the file.
            File result = new File(name, (int)System.IO.FileMode.OpenOrCreate);
            return result;
        }

        /// <summary>
        /// Reads a byte from the stream
        /// </summary>
        /// <returns>The byte read</returns>
        public new int Read()
        {
            // This hides DataStream.Read. It returns a single byte, or -1 at the end of the file,
            // not a four-byte int.
            if (this.BaseStream.CanRead)
                return this.BaseStream.ReadByte();
            else
                return 0;
        }

        /// <summary>
        /// Writes the low byte of an integer value into the stream.
        /// </summary>
        /// <param name="val">The value to write</param>
        public new void Write(int val)
        {
            // This hides DataStream.Write and keeps only the low 8 bits of val.
            if (this.CanWrite)
                this.BaseStream.WriteByte((byte)val);
        }
    }

    /// <summary>
    /// This class was created in accordance with the Enumerator and the StringTokenizer
    /// classes of the Java.util package
    /// </summary>
    public class Tokenizer : IEnumerator
    {
        /// <summary>
        /// This marks the first character not yet consumed. It only moves forward, except when
        /// HasMoreTokens, Count or nextToken rewind it.
        /// </summary>
        private long currentPos;
        /// <summary>
        /// The defaults are space, tab, newline, carriage return and form feed, the same set Java's
        /// StringTokenizer uses.
        /// </summary>
        private string delimiters = " \t\n\r\f";
        private bool includeDelims = false;
        private char[] chars;

        public Tokenizer(string source)
        {
            // A null source throws here. An empty source makes every NextToken call throw
            // ArgumentOutOfRangeException.
            this.chars = source.ToCharArray();
        }

        public Tokenizer(string source, string delimiters)
            : this(source)
        {
            this.delimiters = delimiters;
        }

        public Tokenizer(string source, string delimiters, bool includeDelims)
            : this(source, delimiters)
        {
            this.includeDelims = includeDelims;
        }

        /// <summary>
        /// Returns the next token from the token list.
        /// </summary>
        /// <returns>The string value of the token.</returns>
        public string NextToken()
        {
            return NextToken(this.delimiters);
        }

        /// <summary>
        /// Returns the next token in the token list using the specified
        /// delimiters.
        /// </summary>
        /// <param name="delimiters">The delimiters to use</param>
        /// <returns>The next token in the list</returns>
        public string NextToken(string delimiters)
        {
            // The new delimiters are stored and apply to every later call, as with Java's
            // nextToken(String).
            this.delimiters = delimiters;

            // Running out of input is signalled with ArgumentOutOfRangeException. HasMoreTokens
            // and Count rely on this exact exception type.
            if (this.currentPos == this.chars.Length)
                throw (new ArgumentOutOfRangeException());

            /*If it is a delimiter and delimiters are included, return it as a token*/
            if (System.Array.IndexOf(delimiters.ToCharArray(), this.chars[this.currentPos]) != -1 &&
                this.includeDelims == true)
                return this.chars[this.currentPos++].ToString();

            // When delimiters are included, only the first character is tested. Any further
            // delimiters are skipped by nextToken, so "a,,b" with "," gives "a", ",", "b".
            return nextToken(delimiters.ToCharArray());
        }

        /// <summary>
        /// Skips leading delimiters and reads the characters up to the next delimiter.
        /// </summary>
        private string nextToken(char[] delimiters)
        {
            // Leading delimiters are skipped, then characters are gathered until the next
            // delimiter, which is left in place for the following call.
            string toReturn = "";
            int i;

            // The start position is kept so that a run of delimiters at the very end can be
            // undone. A failed call then leaves the position where it was.
            long startingPos = this.currentPos;
            while (System.Array.IndexOf(delimiters, this.chars[this.currentPos]) != -1)
            {
                this.currentPos++;
                if (this.currentPos == this.chars.Length)
                {
                    this.currentPos = startingPos;
                    throw (new ArgumentOutOfRangeException());
                }
            }

            // Each character taken advances currentPos. The loop stops at a delimiter without
            // consuming it, so "ab cd" gives "ab" and leaves the position on the space.
            for (i = (int)this.currentPos; i < this.chars.Length; i++)
            {
                if (System.Array.IndexOf(delimiters, this.chars[i]) == -1)
                    toReturn += this.chars[i];
                else
                    break;

                this.currentPos++;
            }

            return toReturn;
        }

        /// <summary>
        /// Determines if there are more tokens to return
        /// </summary>
        /// <returns>True or false depending if there are more tokens</returns>
        public bool HasMoreTokens()
        {
            // This peeks by reading one token and then restoring the position in the finally
            // block, so nothing is consumed.
            long pos = this.currentPos;

            try
            {
                // The current delimiter set is used, so a set changed by NextToken(string) also
                // governs this check.
                NextToken();
            }
            catch (ArgumentOutOfRangeException)
            {
                return false;
            }
            finally
            {
                this.currentPos = pos;
            }

            return true;
        }

        /// <summary>
        /// Returns the same value as the hasMoreTokens method. It exists so that this
        /// class can implement the Enumeration interface.
        /// </summary>
        /// <returns>True or false depending if there are more tokens</returns>
        public bool MoveNext()
        {
            // Unlike a normal IEnumerator, this does not advance. The advance happens when Current
            // is read.
            return HasMoreTokens();
        }

        /// <summary>
        /// Returns the next token in the String using the current delimiters
        /// </summary>
        /// <returns>The next element or null</returns>
        public object Current
        {
            get
            {
                // Each read consumes a token, so reading Current twice returns two different
                // tokens. Reading it at the end throws ArgumentOutOfRangeException.
                return (NextToken());
            }
        }

        /// <summary>
        /// Determines the remainging count of tokens in the string
        /// </summary>
        /// <returns>The count of tokens remaining</returns>
        public int Count
        {
            get
            {
                // This counts by reading tokens until the end is reached, then restores the
                // position. The cost is linear in the remaining text on every call.
                long pos = this.currentPos;
                int count = 0;

                try
                {
                    while (true)
                    {
                        NextToken();
                        count++;
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    this.currentPos = pos;
                    return count;
                }
            }
        }

        /// <summary>
        /// Has no effect.
        /// </summary>
        public void Reset()
        {
        }
    }

    /// <summary>
    /// This class manage the graphic operations and their properties.
    /// </summary>
    public class GraphicsManager
    {
        /// <summary>
        /// Forces a new Graphic Context
        /// </summary>
        /// <param name="oldGraphics">Old Graphics</param>
        /// <returns>New Graphics</returns>
        public static System.Drawing.Graphics CreateGraphics(System.Drawing.Graphics oldGraphics)
        {
            // The new Graphics is built on the old one's device context and is not entered in
            // manager, so it starts with the default properties.
            System.Drawing.Graphics newGraphics;
            // Between GetHdc and ReleaseHdc the old Graphics cannot be drawn on, which is why the
            // context is released straight away.
            IntPtr newhDC = oldGraphics.GetHdc();
            newGraphics = System.Drawing.Graphics.FromHdc(newhDC);
            oldGraphics.ReleaseHdc(newhDC);
            return newGraphics;
        }

        /// <summary>
        /// A Manager instance
        /// </summary>
        public static GraphicsHashTable manager = new GraphicsHashTable();

        /// <summary>
        /// Draws a Bezier using the specified control points, and the specified color.
        /// </summary>
        /// <param name="graphics">The Graphics instance to use</param>
        /// <param name="array">An array with the control points</param>
        public static void Bezier(System.Drawing.Graphics graphics, int[] array)
        {
            // A surface never registered gets the shared Pens.Black.
            System.Drawing.Pen pen = manager.GetPen(graphics);
            try
            {
                // The array holds four points as x,y pairs: a start point, two control points and
                // an end point. At least 8 entries are required.
                graphics.DrawBezier(
                    pen,
                    (float)array[0],
                    (float)array[1],
                    (float)array[2],
                    (float)array[3],
                    (float)array[4],
                    (float)array[5],
                    (float)array[6],
                    (float)array[7]);
            }
            catch (System.IndexOutOfRangeException e)
            {
                // The message is the full text of the original exception, including its stack
                // trace.
                throw new System.IndexOutOfRangeException(e.ToString());
            }
        }

        /// <summary>
        ///  Returns the size of a string.
        /// </summary>
        /// <param name="graphics">The Graphics Instance to use</param>
        /// <param name="text">Text to mesure</param>
        /// <returns>The same System.Drawing.Point data with the width and the height</returns>
        public static System.Drawing.Point GetTextSize(System.Drawing.Graphics graphics, System.Drawing.Font graphicsFont, string text)
        {
            // The size is truncated to int, so a width of 10.9 becomes 10.
            SizeF sizeF = graphics.MeasureString(text, graphicsFont);
            return new System.Drawing.Point() { X = (int)sizeF.Width, Y = (int)sizeF.Height };
        }

        /// <summary>
        ///  Returns the size of a string.
        /// </summary>
        /// <param name="graphics">The Graphics Instance to use</param>
        /// <param name="text">Text to mesure</param>
        /// <returns>The same System.Drawing.Point data with the width and the height</returns>
        public static System.Drawing.Point GetTextSize(System.Drawing.Graphics graphics, System.Drawing.Font graphicsFont, string text, int width, StringFormat format)
        {
            // The text wraps at width pixels, so the height grows with the number of lines.
            SizeF sizeF = graphics.MeasureString(text, graphicsFont, width, format);
            return new System.Drawing.Point() { X = (int)sizeF.Width, Y = (int)sizeF.Height };
        }

        /// <summary>
        /// Little class who store the instances and their properties for 
        /// Graphic instances.
        /// </summary>
        public class GraphicsHashTable : Hashtable
        {
            #region Manager Properties

            /// <summary>
            /// Indicates the various properties of an instance.
            /// </summary>
            private class GraphicsProperties
            {
                /// <summary>
                /// These defaults apply to any surface whose first entry comes from a setter. Each
                /// setter changes only its own field.
                /// </summary>
                public Color TextBackgroundColor = Color.Black;
                public Color color = Color.Black;
                public Color BackColor = Color.White;
                public Color TextColor = Color.Black;
                /// <summary>
                /// Each new entry gets its own brush, pen and font objects, so SetColor on one
                /// surface never changes another.
                /// </summary>
                public SolidBrush GraphicBrush = new SolidBrush(Color.Black);
                public Brush PaintBrush = new SolidBrush(Color.Black);
                public Pen GraphicPen = new Pen(Color.Black);
                public Font GraphicFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }

            #endregion Manager Properties

            /// <summary>
            /// Each entry lives as long as its Graphics: every paint brings a new one, so a plain table
            /// would keep them all, with their pens, brushes and fonts.
            /// </summary>
            private readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, object> entries =
                new System.Runtime.CompilerServices.ConditionalWeakTable<object, object>();

            public override object this[object key]
            {
                get { object value; return entries.TryGetValue(key, out value) ? value : null; }
                set { entries.Remove(key); entries.Add(key, value); }
            }

            public override void Add(object key, object value)
            {
                entries.Add(key, value);
            }

            #region Manager Methods

            /// <summary>
            /// Gets a Graphics instance and store all graphic properties for the parameter.
            /// </summary>
            /// <param name="control">A Windows Forms Control reference to use</param>
            /// <returns>A graphic instance</returns>
            public Graphics GetGraphics(System.Windows.Forms.Control control)
            {
                // An invisible control gives null, so callers must check before drawing.
                System.Drawing.Graphics graph;
                if (control.Visible)
                {
                    // The caller owns the Graphics from CreateGraphics and must dispose it. The
                    // entry stays in this table while that Graphics lives.
                    graph = control.CreateGraphics();
                    this.SetColor(graph, control.ForeColor);
                    this.SetFont(graph, control.Font);
                }
                else
                    graph = null;
                return graph;
            }

            public void SetBackColor(Graphics graphic, System.Drawing.Color color)
            {
                // A missing key gives null from the indexer, so each setter creates a
                // default entry on first use.
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).BackColor = color;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.BackColor = color;
                    this.Add(graphic, prop);
                }
            }

            public System.Drawing.Color GetBackColor(Graphics graphic)
            {
                // For an unknown surface the default is White, the same as the entry default.
                if (this[graphic] != null)
                    return ((GraphicsProperties)this[graphic]).BackColor;
                else
                    return Color.White;
            }

            public void SetTextColor(Graphics graphic, System.Drawing.Color color)
            {
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).TextColor = color;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.TextColor = color;
                    this.Add(graphic, prop);
                }
            }

            public Color GetTextColor(Graphics graphic)
            {
                // For an unknown surface this returns White, while a new entry's TextColor starts
                // as Black.
                if (this[graphic] != null)
                    return ((GraphicsProperties)this[graphic]).TextColor;
                else
                    return Color.White;
            }

            public void SetBrush(Graphics graphic, SolidBrush brush)
            {
                // The brush is stored by reference, so SetColor later changes the colour of the
                // caller's own brush.
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).GraphicBrush = brush;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.GraphicBrush = brush;
                    this.Add(graphic, prop);
                }
            }

            public void SetPaint(Graphics graphic, Brush brush)
            {
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).PaintBrush = brush;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.PaintBrush = brush;
                    this.Add(graphic, prop);
                }
            }

            public void SetPaint(Graphics graphic, Color color)
            {
                // A new SolidBrush is made on every call and replaces any earlier paint brush.
                Brush brush = new SolidBrush(color);
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).PaintBrush = brush;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.PaintBrush = brush;
                    this.Add(graphic, prop);
                }
            }

            public HatchBrush GetBrush(Graphics graphic)
            {
                // A new HatchBrush is made on every call and the caller owns it. Both hatch
                // colours are the same, so it paints as a solid fill.
                if (this[graphic] != null)
                    return new HatchBrush(HatchStyle.Plaid, ((GraphicsProperties)this[graphic]).GraphicBrush.Color, ((GraphicsProperties)this[graphic]).GraphicBrush.Color);
                else
                    return new HatchBrush(HatchStyle.Plaid, Color.Black, Color.Black);
            }

            public Brush GetPaint(Graphics graphic)
            {
                // The stored brush is shared, so disposing it breaks later GetPaint calls for this
                // surface.
                if (this[graphic] != null)
                    return ((GraphicsProperties)this[graphic]).PaintBrush;
                else
                    return new HatchBrush(HatchStyle.Plaid, Color.Black, Color.Black);

            }

            public void SetPen(Graphics graphic, Pen pen)
            {
                // The pen is stored by reference, so SetColor later changes the colour of the
                // caller's own pen.
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).GraphicPen = pen;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.GraphicPen = pen;
                    this.Add(graphic, prop);
                }
            }

            public Pen GetPen(Graphics graphic)
            {
                // Pens.Black is a system pen, so changing or disposing it throws.
                if (this[graphic] != null)
                    return ((GraphicsProperties)this[graphic]).GraphicPen;
                else
                    return Pens.Black;
            }

            public void SetFont(Graphics graphic, Font font)
            {
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).GraphicFont = font;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.GraphicFont = font;
                    this.Add(graphic, prop);
                }
            }

            public Font GetFont(Graphics graphic)
            {
                // Each call for an unknown surface returns a new Font, which the caller must
                // dispose.
                if (this[graphic] != null)
                    return ((GraphicsProperties)this[graphic]).GraphicFont;
                else
                    return new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }

            public void SetColor(Graphics graphic, Color color)
            {
                // The pen, the brush and the plain colour are kept in step, so drawing, filling
                // and GetColor all agree.
                if (this[graphic] != null)
                {
                    ((GraphicsProperties)this[graphic]).GraphicPen.Color = color;
                    ((GraphicsProperties)this[graphic]).GraphicBrush.Color = color;
                    ((GraphicsProperties)this[graphic]).color = color;
                }
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.GraphicPen.Color = color;
                    prop.GraphicBrush.Color = color;
                    prop.color = color;
                    this.Add(graphic, prop);
                }
            }

            public System.Drawing.Color GetColor(Graphics graphic)
            {
                // For an unknown surface the default is Black, matching the pen default.
                if (this[graphic] != null)
                    return (((GraphicsProperties)this[graphic]).color);
                else
                    return Color.Black;
            }

            public System.Drawing.Color GetTextBackgroundColor(Graphics graphic)
            {
                if (this[graphic] != null)
                    return (((GraphicsProperties)this[graphic]).TextBackgroundColor);
                else
                    return Color.Black;
            }

            public void SetTextBackgroundColor(Graphics graphic, System.Drawing.Color color)
            {
                if (this[graphic] != null)
                    ((GraphicsProperties)this[graphic]).TextBackgroundColor = color;
                else
                {
                    GraphicsProperties prop = new GraphicsProperties();
                    prop.TextBackgroundColor = color;
                    this.Add(graphic, prop);
                }
            }

            #endregion Manager methods
        }
    }

    /*******************************/
    /// <summary>
    /// Formats numbers the way java.text.NumberFormat does: with or without grouping, and with the
    /// smallest and largest number of integer and fraction digits set.
    /// </summary>
    public class TextNumberFormat
    {
        private readonly System.Globalization.NumberFormatInfo numberFormat;
        private bool groupingUsed = true;
        private int minIntDigits = 1;
        private int maxIntDigits = 40;
        private int minFractionDigits = 0;
        private int maxFractionDigits = 3;

        private TextNumberFormat(System.Globalization.CultureInfo culture)
        {
            numberFormat = (System.Globalization.NumberFormatInfo)culture.NumberFormat.Clone();
        }

        public static TextNumberFormat getTextNumberInstance(System.Globalization.CultureInfo culture)
        {
            return new TextNumberFormat(culture);
        }

        public bool GroupingUsed
        {
            get { return groupingUsed; }
            set { groupingUsed = value; }
        }

        public void setMinimumFractionDigits(int newValue)
        {
            minFractionDigits = newValue;
            if (maxFractionDigits < newValue) maxFractionDigits = newValue;
        }

        public void setMaximumFractionDigits(int newValue)
        {
            maxFractionDigits = newValue;
            if (minFractionDigits > newValue) minFractionDigits = newValue;
        }

        public void setMinimumIntegerDigits(int newValue)
        {
            minIntDigits = newValue;
            if (maxIntDigits < newValue) maxIntDigits = newValue;
        }

        public void setMaximumIntegerDigits(int newValue)
        {
            maxIntDigits = newValue;
            if (minIntDigits > newValue) minIntDigits = newValue;
        }

        /// <summary>
        /// The number with at least minimum and at most maximum fraction digits; integer digits
        /// beyond the maximum are dropped from the high end, as Java does.
        /// </summary>
        public string FormatDouble(double number)
        {
            if (maxIntDigits < 40)
            {
                double limit = System.Math.Pow(10, maxIntDigits);
                double whole = System.Math.Truncate(number);
                number = (whole % limit) + (number - whole);
            }
            string intPart = new string('0', System.Math.Max(1, minIntDigits));
            if (groupingUsed)
                intPart = "#,##" + intPart;
            string fraction = new string('0', minFractionDigits) + new string('#', System.Math.Max(0, maxFractionDigits - minFractionDigits));
            return number.ToString(fraction.Length > 0 ? intPart + "." + fraction : intPart, numberFormat);
        }
    }
}
