/*
 * Static helpers that serialize one field as a tag-value pair: the int tag is written first, then
 * the value, to an IDataStream, a SupportClass.DataStream or a SupportClass.File. Arrays are
 * written as an item count followed by the items. A null array is written with a count of zero.
 * The tag constants are the field codes of board records, and TAG_END closes a record. writeStream
 * copies the entire contents of one stream into another.
 */
using System;
using drarebex.util;


namespace fo
{
	public class SimpleData
	{
		/*length of diff types*/
		public const int LEN_INT = 4;
		public const int LEN_LONG = 8;
		public const int LEN_BYTE = 1;
		public const int LEN_CHAR = 2;
		public const int LEN_BOOL = 4;

		/// <summary>
		/// Tags of the board records (each field written as tag and value); TAG_END closes a record.
		/// MATERIALS_LIST_KEY is the opening mark of an embedded MaterialsList.
		/// </summary>
		public const int TAG_END = -10000;
		public const int TAG_SEGMENT = 10001;
		public const int TAG_FACEMATERIAL = 10002;
		public const int TAG_BACKMATERIAL = 10003;
		public const int TAG_CRIBMATERIAL = 10004;
		public const int TAG_EDGEMATERIAL = 10005;
		public const int TAG_THICKNESS = 10006;
		public const int TAG_TEXTUREANGLE = 10007;
		public const int TAG_CODE = 10008;
		public const int TAG_NAME = 10009;
		public const int TAG_BOTTONORM = 10010;
		public const int TAG_EDGE = 10011;
		public const int TAG_HOLES = 10012;
		public const int TAG_FORMMILLING = 10013;
		public const int TAG_STRAIGHTSAWCUT = 10014;
		public const int TAG_DRAW_CENTER_LINE = 10015;
		public const int TAG_STRAIGHTSAWCUT1 = 10016;
		/// <summary>
		/// This value follows MaterialsList.START_INDEX, so changing that constant also changes the
		/// mark written for an embedded materials list.
		/// </summary>
		public const int MATERIALS_LIST_KEY = MaterialsList.START_INDEX;

		/// <summary>
		/// Every overload writes the int tag before the value, so a reader can read the tag first
		/// and then choose which type of value to read next.
		/// </summary>
		public static void writeSimpleData(IDataStream ms, int code, bool value)
		{
			ms.WriteInt(code);			/*code*/
			ms.WriteBoolean(value);		/*value*/
		}

		public static void writeSimpleData(SupportClass.File file, int code, bool value)
		{
			file.WriteInt(code);			/*code*/
			file.WriteBoolean(value);		/*value*/
		}

		public static void writeSimpleData(IDataStream ms, int code, int value)
		{
			ms.WriteInt(code);			/*code*/
			ms.WriteInt(value);			/*value*/
		}

		public static void writeSimpleData(SupportClass.File file, int code, int value)
		{
			file.WriteInt(code);			/*code*/
			file.WriteInt(value);			/*value*/
		}

		public static void writeSimpleData(IDataStream ms, int code, long value)
		{
			ms.WriteInt(code);			/* code */
			ms.WriteLong(value);		/*value*/
		}

		public static void writeSimpleData(SupportClass.File file, int code, long value)
		{
			file.WriteInt(code);			/*code*/
			file.WriteLong(value);			/*value*/
		}

		/// <summary>
		/// A null array and an empty array produce the same bytes, a count of 0 and no items, so a
		/// reader cannot tell them apart. For example, {5, 7} is written as the code, then 2, then
		/// two longs.
		/// </summary>
		public static void writeSimpleData(SupportClass.DataStream ms, int code, long[] value)
		{
			ms.WriteInt(code);			/* code */
			if (value == null)
			{
				ms.WriteInt(0);			/* item count*/
				return;
			}
			ms.WriteInt(value.Length);	/*item count*/

			for (int i = 0; i < value.Length; i++)
			{ 				/*value*/
				ms.WriteLong(value[i]);		
			}
		}

		public static void writeSimpleData(SupportClass.File file, int code, long[] value)
		{
			file.WriteInt(code);			/* code */
			if (value == null)
			{
				file.WriteInt(0);			/* item count*/
				return;
			}
			file.WriteInt(value.Length);	/*item count*/

			for (int i = 0; i < value.Length; i++)
			{ 				/*value*/
				file.WriteLong(value[i]);		
			}
		}

		/// <summary>
		/// Guid.ToString() uses the default hyphenated 36-character form, so the value is stored as
		/// text rather than as 16 raw bytes.
		/// </summary>
		public static void writeSimpleData(SupportClass.DataStream ms, int code, Guid guid)
		{
			ms.WriteInt(code);				/*code*/
			string str = guid.ToString();
			ms.WriteString(str);		/*value*/
		}

		public static void writeSimpleData(SupportClass.File file, int code, Guid guid)
		{
			file.WriteInt(code);				/*code*/
			string str = guid.ToString();
			file.WriteString(str);		/*value*/
		}

		public static void writeSimpleData(IDataStream ms, int code, Guid guid)
		{
			ms.WriteInt(code);				/*code*/
			string str = guid.ToString();
			ms.WriteString(str);		/*value*/
		}

		public static void writeSimpleData(IDataStream ms, int code, ulong val)
		{
			ms.WriteInt(code);
			ms.WriteULong(val);
		}

		public static void writeSimpleData(IDataStream ms, int code, double val)
		{
			ms.WriteInt(code);
			ms.WriteDouble(val);
		}

		/// <summary>
		/// The doubles use the same count-then-items layout as the long array overloads, and null
		/// is again written as count 0.
		/// </summary>
		public static void writeSimpleData(IDataStream ms, int code, double[] val)
		{
			ms.WriteInt(code);			/* code */
			if (val == null)
			{
				ms.WriteInt(0);			/* item count*/
				return;
			}
			ms.WriteInt(val.Length);	/*item count*/

			for (int i = 0; i < val.Length; i++)
			{ 				/*value*/
				ms.WriteDouble(val[i]);		
			}
		}

		public static void writeSimpleData(IDataStream ms, int code, byte value)
		{
			ms.WriteInt(code);			/* code */
			ms.WriteByte(value);		/* value */
		}

		/// <summary>
		/// Null and empty input both write string.Empty, so after a round trip a null field comes
		/// back as an empty string, not null.
		/// </summary>
		public static void writeSimpleData(IDataStream ms, int code, string str)
		{
			ms.WriteInt(code);			/* code */
			if (string.IsNullOrEmpty(str))
			{
				ms.WriteString(string.Empty);	/*empty value*/
				return;
			}
			ms.WriteString(str);		/*value*/
		}

		/// <summary>
		/// The count is written before the elements, and each element goes to WriteString exactly
		/// as it is, without the empty-string substitution used for single strings.
		/// </summary>
		public static void writeSimpleData(IDataStream ms, int code, string[] str)
		{
			ms.WriteInt(code);			/* code */
			if (str == null)
			{
				ms.WriteInt(0);			/*item count*/
				return;
			}
			ms.WriteInt((int)str.Length);	/*item count*/

			for (int i = 0; i < str.Length; i++)
			{ 				/*value*/
				ms.WriteString(str[i]);		
			}
		}


		/// <summary>
		/// The source is rewound to position 0 before reading, so all of it is copied from its
		/// start whatever its earlier position was, and it is appended at the current position of
		/// the destination.
		/// </summary>
		public static void writeStream(IDataStream to, IDataStream from)
		{
			from.SetPosition(0);
			/* copy the whole stream */
			to.WriteBytes(from.ReadBytes((int)from.GetLength()));
		}
	};



}
