/*
 * A set of static readonly integer identifiers numbered consecutively from 1 to 50, each value
 * used only once. Because they are readonly fields rather than constants, their values are read at
 * runtime and cannot be used as switch case labels.
 */
using System;

namespace wordexp {
    public struct WEStringConst_Fields {
		/// <summary>
		/// IDs 1 to 7 are caption and button names.
		/// </summary>
		public static readonly Int32 ID_VENDOR = 1;
		public static readonly Int32 ID_CLIENT = 2;
		public static readonly Int32 ID_VENDOR_CAPTION = 3;
		public static readonly Int32 ID_ORDER_CAPTION = 4;
		public static readonly Int32 ID_APP_CAPTION = 5;
		public static readonly Int32 ID_OK = 6;
		public static readonly Int32 ID_CANCEL = 7;
		/// <summary>
		/// IDs 8 to 11 are template names and the template filter.
		/// </summary>
		public static readonly Int32 ID_ACOUNT_TEMPLATE = 8;
		public static readonly Int32 ID_CONTRACT_TEMPLATE = 9;
		public static readonly Int32 ID_INVOICE_TEMPLATE = 10;
		public static readonly Int32 ID_TEMPLATE_FILTER = 11;
		/// <summary>
		/// IDs 12 to 28 name organization, person and bank fields, and the abbreviated names are
		/// kept as they stand.
		/// </summary>
		public static readonly Int32 ID_ORGANIZATION = 12;
		public static readonly Int32 ID_CHIEF = 13;
		public static readonly Int32 ID_SURNAME = 14;
		public static readonly Int32 ID_NAME = 15;
		public static readonly Int32 ID_PATRONYMIC = 16;
		public static readonly Int32 ID_ADDRESS = 17;
		public static readonly Int32 ID_PHONE = 18;
		public static readonly Int32 ID_EMAIL = 19;
		public static readonly Int32 ID_INN = 20;
		public static readonly Int32 ID_KPP = 21;
		public static readonly Int32 ID_NUM_RS = 22;
		public static readonly Int32 ID_BANK_NAME = 23;
		public static readonly Int32 ID_BIK = 24;
		public static readonly Int32 ID_NUM_KS = 25;
		public static readonly Int32 ID_OKONH = 26;
		public static readonly Int32 ID_OKPO = 27;
		public static readonly Int32 ID_BANK_LOCATION = 28;
		/// <summary>
		/// IDs 29 to 32 name the template and the three document kinds.
		/// </summary>
		public static readonly Int32 ID_TEMPLATE = 29;
		public static readonly Int32 ID_ACCOUNT = 30;
		public static readonly Int32 ID_CONTRACT = 31;
		public static readonly Int32 ID_INVOICE = 32;
		/// <summary>
		/// ID 33 is the percent entry error, and IDs 34 and 35 are the two person kinds.
		/// </summary>
		public static readonly Int32 ID_ENTER_PERCENT_ERR = 33;
		public static readonly Int32 ID_NATURAL_PERSON = 34;
		public static readonly Int32 ID_JURIDICAL_PERSON = 35;
		/// <summary>
		/// IDs 36 to 46 are order, delivery, payment and sum fields.
		/// </summary>
		public static readonly Int32 ID_ORDER_NUM = 36;
		public static readonly Int32 ID_DATE = 37;
		public static readonly Int32 ID_DELIVERY_TO = 38;
		public static readonly Int32 ID_RECIPIENT_NAME = 39;
		public static readonly Int32 ID_PAYMENT = 40;
		public static readonly Int32 ID_SUM = 41;
		public static readonly Int32 ID_DISCOUNT = 42;
		public static readonly Int32 ID_ADVANCE = 43;
		public static readonly Int32 ID_TOTAL_SUM = 44;
		public static readonly Int32 ID_ADVANCE_SUMM = 45;
		public static readonly Int32 ID_DOCUMENTS = 46;
		/// <summary>
		/// IDs 47 to 50 are the table entries.
		/// </summary>
		public static readonly Int32 ID_TOTAL_TBL = 47;
		public static readonly Int32 ID_DISCAUNT_TBL = 48;
		public static readonly Int32 ID_TOTAL_DISC_TBL = 49;
		public static readonly Int32 ID_IN_WORDS_TBL = 50;
	}
}
