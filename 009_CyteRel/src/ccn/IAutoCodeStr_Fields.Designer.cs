namespace ccn { using System;
    public struct IAutoCodeStr_Fields {
        public static readonly int ID_APPLY_TO = 1000001;
        public static readonly int ID_APPLY_TO_SMP = 1000002;
        public static readonly int ID_APPLY_TO_FIG = 1000003;
        public static readonly int ID_APPLY_TO_BEND = 1000004;
        public static readonly int ID_APPLY_TO_PROF = 1000005;
        public static readonly int ID_ANY_CODE = 1000006;
        public static readonly int ID_CODE_BEG = 1000007;
        public static readonly int ID_NUM_QTY = 1000008;
        public static readonly int ID_NUM_BEG = 1000009;
        public static readonly int ID_CONST_PART = 1000010;
        public static readonly int ID_CONST_EQ = 1000011;
        public static readonly int ID_CONST_BY_TYPE = 1000012;
        public static readonly int ID_CONST_SMP = 1000013;
        public static readonly int ID_CONST_FIG = 1000014;
        public static readonly int ID_CONST_BEND = 1000015;
        public static readonly int ID_CONST_PROF = 1000016;
        public static readonly int ID_OK = 1000017;
        public static readonly int ID_CANCEL = 1000018;
        public static readonly int ID_AUTO_NUM_CAP = 1000019;
    }
}
