/*
 * Validates four-character keys and turns their two-letter prefix into static flags on
 * FurnitureObject (ERR_SL, ERR_MS, ERR_ST, ERR_PR). Each check goes through getParseCommon, which
 * also records in _dataStr whether the last key was well formed. The prefixes compared against
 * come from GetLegalString. getParse falls back to getParsePro, so a key with either the ST or the
 * MP prefix makes it return true.
 */
using System;

namespace fo {
    public class Parser {
        public const string CoNsTaNt = "READOK";

        /// <summary>
        /// Maps 0 to 4 onto fixed two-letter prefixes, returns CoNsTaNt for negative values and
        /// returns an empty string for anything above 4.
        /// </summary>
        public static string GetLegalString(int what) {

            if (what < 0) 
                return CoNsTaNt;
            
            
            if (what == 0) 
                return "LT";
            else
            if (what == 1)
                return "ST";
            else
            if (what == 2)
                return "MP";
            else
            if (what == 3)
                return "SL";
            else
            if (what == 4)
                return "MS";

            return String.Empty;
        }

        public Parser() {
        }

        /// <summary>
        /// Shared static flag that is overwritten by every getParseCommon call, so it only reflects
        /// the most recent key.
        /// </summary>
        public static bool _dataStr = true;

        private static bool haveKey(String str) {

            // The length is checked before indexing, so characters 2 and 3 exist when they are
            // tested as digits.
            if (str.Length != 4 || !Char.IsDigit(str[2]) || !Char.IsDigit(str[3]))
                return false;

            // A key that ToUpper changes has a lowercase letter, so "ST12" passes while "st12" and
            // "ST1A" fail.
            String up = str.ToUpper();
            for (int i = 0; i < str.Length; ++i) {
                if (up[i] != str[i])
                    return false;
            }

            return true;
        }

        private String getDataStr(String main) {
            return main.Substring(0, 2);
        }

        /// <summary>
        /// For example, "MS07" returns "MS" with _dataStr true, while null, "", "MS7" or "ms07"
        /// return an empty string with _dataStr false.
        /// </summary>
        public static String getParseCommon(String data) {

            if (String.IsNullOrEmpty(data) || !haveKey(data)) {
                _dataStr = false;
                return String.Empty;
            }

            _dataStr = true;
            var parser = new Parser();
            return parser.getDataStr(data);
        }

        public static bool getParseSL(String data) {

            string str = getParseCommon(data);
            // Accepts either "SL" or "VT", so this is the one check that does not go through
            // GetLegalString.
            FurnitureObject.ERR_SL = str.Equals("SL") || str.Equals("VT");
            return FurnitureObject.ERR_SL;
        }

        public static bool getParseMS(String data) {
            
            String str = getParseCommon(data);
            String helper = GetLegalString(4);
            FurnitureObject.ERR_MS = String.CompareOrdinal(str, helper) == 0;
            return FurnitureObject.ERR_MS;
        }

        public static bool getParse(String data) {

            String str = getParseCommon(data);
            String helper = GetLegalString(1);
            FurnitureObject.ERR_ST = String.CompareOrdinal(str, helper) == 0;
            // For "MP03" the prefix is not "ST", so getParsePro runs, sets ERR_PR and copies it
            // into ERR_ST, and this method then returns true.
            if (!FurnitureObject.ERR_ST)
                getParsePro(data);

            return FurnitureObject.ERR_ST;
        }

        public static bool getParsePro(String data) {
            
            String str = getParseCommon(data);
            String helper = GetLegalString(2);
            FurnitureObject.ERR_PR = String.CompareOrdinal(str, helper) == 0;
            if (FurnitureObject.ERR_PR) {
                // This is how an MP key also counts as ST for callers that read ERR_ST.
                FurnitureObject.ERR_ST = FurnitureObject.ERR_PR;
            }
            return FurnitureObject.ERR_PR;
        }

        public static int canRun(int needMode, String data) {
            return -1;
        }
    }
}
