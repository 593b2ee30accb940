/*
 * Holds process-wide settings and constants shared by the plugin's tools: table and field names,
 * application type codes with display names, and fixed identifiers. The current application type
 * is kept in APP_TYPE as four bytes, written by setAppType and read back by getAppType. db holds
 * the one database connection the tools share. getAliasColorBytes packs an alias and an optional
 * color name into a byte block.
 */
using System;

namespace drarebex.sydevia {
	public class AppSpecific {
		public static readonly ulong[] INSEPARABLE_OBJ = new ulong[] {0xC9FCDC0BE67E4F48, 0xB44D2E73A1D13821};
		public static readonly ulong[] ALIAS_COLOR_DATA = new ulong[] {0x768B87F811CF4C2D, 0x8DA7AF4511BE769B};
		
		public static readonly Guid colorDataGuid = new Guid("768B87F8-11CF-4C2D-8DA7-AF4511BE769B");
		public static readonly Guid inseparableGuid = new Guid("C9FCDC0B-E67E-4F48-B44D-2E73A1D13821");
		/// <summary>
		/// Shared connection, null until a tool creates it; bVigora creates and opens it on start
		/// and closes it in StopTool, and BlockAlias lookups go through it.
		/// </summary>
		public static DBAccess db = null;

		public const string SHELVING_TBL = "Shelving";
		public const string CASHDESK_TBL = "CashDesk";
		public const string REFRIGERATOR_TBL = "Refrigerator";
		public const string NONFOODMAT_TBL = "NFMat";
		public const string fldShelvName = "ShelvName";
		public const string fldSecTypeTblName = "SecTypeTblName";
		public const string fldSecTblName = "SecTblName";
		public const string fldObjPoolTblName = "ObjPoolTblName";
		public const string fldObjTblName = "ObjTblName";
		public const string fldShelvClassName = "ShelvClassName";
		public const string NONFOODMAT_CORE_TBL = "NonFoodCore";
		
		public const int SHELVING = 1;
		public const int CASHDESK = 2;
		public const int REFRIGERATOR = 3;
		public const int NON_FOOD = 4;
		public const int INSULAR = 10000;
		public const int SNAKE = 10001;
		public const int PARIETAL = 10002;
		public const int DEEP = 10003;
		public const int USERBND = 11001;
		public const string CASHDESK_BEG = "Stream-";

		public const string STAINLESS_STR = "VRN";
		public const string FLAX_STR = "VRL";
		public const string CASHBOX_STR = "ДЯ";
		public const string CASHBOX_FM_STR = "ДЯ и ФС";
		public const string FM_STR = "ФС";
		public const string BOX_ALIAS = "BOX_560";
		public const string CASHBOX_ALIAS = "CASHBOX_560";

		/// <summary>
		/// Current application type as four bytes from setAppType; null until that is called.
		/// </summary>
		public static byte[] APP_TYPE = null;

		/// <summary>
		/// Returns null for any code not listed.
		/// </summary>
		public static string getApplicationName(int type) {
			switch (type) {
				case SHELVING:
					return "Стелажи";
				case CASHDESK:
					return "Кассовые боксы";
				case REFRIGERATOR:
					return "Холодильное оборудование";
				case INSULAR:
					return "Островные стелажи";
				case SNAKE:
					return "Стелаж змейка";
				case PARIETAL:
					return "Приставные стелажи";
				case DEEP:
					return "Стелаж увеличенной выкладки";
				case USERBND:
					return "Комплектующие";
				case NON_FOOD:
					return "Нонфуд";
				default:
					return null;
			}
		}
		
		/// <summary>
		/// Splits val into four bytes, most significant first, so getAppType can rebuild it:
		/// REFRIGERATOR (3) gives {0,0,0,3}, and INSULAR (10000 = 0x2710) gives {0,0,0x27,0x10}.
		/// </summary>
		public static byte[] getBytes(int val) {
			byte[] b = new byte[4];
			b[0] = (byte) SupportClass.URShift(val, 24);
			b[1] = (byte) SupportClass.URShift(val, 16);
			b[2] = (byte) SupportClass.URShift(val, 8);
			b[3] = (byte) val;
			return b;
		}
		
		public static void setAppType(int type) {
			APP_TYPE = getBytes(type);
		}
		
		/// <summary>
		/// Inverse of getBytes; b must have at least four elements, read most significant first.
		/// </summary>
		public static int getAppType(byte[] b) {
			return ((b[0] << 24) + ((b[1] & 255) << 16) + ((b[2] & 255) << 8) + (b[3] & 255));
		}
		
		/// <summary>
		/// Writes the alias, then the color name only when a color is given, then -1 as an end
		/// marker. The stream is rewound so the whole buffer is read back as the result.
		/// </summary>
		public static byte[] getAliasColorBytes(string alias, ColorItem color) {
			SupportClass.MemoryStream stream = new SupportClass.MemoryStream();
			Utils.writeString(stream, EnumSQL.STR_APP_ALIAS, alias);
			if (color != null) {
				Utils.writeString(stream, EnumSQL.STR_APP_COLOR, color.Name);
			}
			stream.WriteInt(-1);
			stream.Position = 0;
			return stream.ReadBytes((int) stream.Length);
		}
	}
}
