namespace CyteRel.Plugins.Furniture {
    public partial class foStrings {
        public static string STR_WAIT {
            get {
                return ResourceManager.GetString("STR_WAIT", resourceCulture);
            }
        }
        public static string strRefMap {
            get {
                return ResourceManager.GetString("strRefMap", resourceCulture);
            }
        }
        public static string strTexture {
            get {
                return ResourceManager.GetString("strTexture", resourceCulture);
            }
        }
        public static string TestDataBank {
            get {
                return ResourceManager.GetString("TestDataBank", resourceCulture);
            }
        }
        public static string TestDataBankChange {
            get {
                return ResourceManager.GetString("TestDataBankChange", resourceCulture);
            }
        }
        public static string TestDataBankMark {
            get {
                return ResourceManager.GetString("TestDataBankMark", resourceCulture);
            }
        }
        public static string TestDataBankTrace {
            get {
                return ResourceManager.GetString("TestDataBankTrace", resourceCulture);
            }
        }
        public static string THIS_BOARD_EXIST {
            get {
                return ResourceManager.GetString("THIS_BOARD_EXIST", resourceCulture);
            }
        }
        public static string TOP_BORDER {
            get {
                return ResourceManager.GetString("TOP_BORDER", resourceCulture);
            }
        }
        public static string TOPCOVERTNAME {
            get {
                return ResourceManager.GetString("TOPCOVERTNAME", resourceCulture);
            }
        }
        public static string TOPNAME {
            get {
                return ResourceManager.GetString("TOPNAME", resourceCulture);
            }
        }
        public static string TT_CURRENT_CURRENCY {
            get {
                return ResourceManager.GetString("TT_CURRENT_CURRENCY", resourceCulture);
            }
        }
        public static string TT_CURRENT_CURRENCY_SET {
            get {
                return ResourceManager.GetString("TT_CURRENT_CURRENCY_SET", resourceCulture);
            }
        }
        public static string TT_EDIT_PART {
            get {
                return ResourceManager.GetString("TT_EDIT_PART", resourceCulture);
            }
        }
        public static string TT_MODIFIED_UNMARK {
            get {
                return ResourceManager.GetString("TT_MODIFIED_UNMARK", resourceCulture);
            }
        }
        public static string TTL_CriptDataBank {
            get {
                return ResourceManager.GetString("TTL_CriptDataBank", resourceCulture);
            }
        }
        public static string TTL_DeCriptDataBank {
            get {
                return ResourceManager.GetString("TTL_DeCriptDataBank", resourceCulture);
            }
        }
        public static string UNIT_ITEMS {
            get {
                return ResourceManager.GetString("UNIT_ITEMS", resourceCulture);
            }
        }
        public static string UNKNOWN_BOARD_TYPE {
            get {
                return ResourceManager.GetString("UNKNOWN_BOARD_TYPE", resourceCulture);
            }
        }
        public static string USE_DRILLING {
            get {
                return ResourceManager.GetString("USE_DRILLING", resourceCulture);
            }
        }
        public static string VERTSECNAME {
            get {
                return ResourceManager.GetString("VERTSECNAME", resourceCulture);
            }
        }
        public static string WARDROBE_FILE_DefaultExt {
            get {
                return ResourceManager.GetString("WARDROBE_FILE_DefaultExt", resourceCulture);
            }
        }
        public static string WARDROBE_FILE_FILTER {
            get {
                return ResourceManager.GetString("WARDROBE_FILE_FILTER", resourceCulture);
            }
        }
    }
}
