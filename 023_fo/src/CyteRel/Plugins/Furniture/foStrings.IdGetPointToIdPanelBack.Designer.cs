#pragma warning disable 1591

namespace CyteRel.Plugins.Furniture {
    public partial class foStrings {
        
        public static string ID_GET_POINT {
            get {
                return ResourceManager.GetString("ID_GET_POINT", resourceCulture);
            }
        }

        public static string ID_GROOVE {
            get {
                return ResourceManager.GetString("ID_GROOVE", resourceCulture);
            }
        }

        public static string ID_GROOVEFACET {
            get {
                return ResourceManager.GetString("ID_GROOVEFACET", resourceCulture);
            }
        }

        public static string ID_GROOVEFACET2 {
            get {
                return ResourceManager.GetString("ID_GROOVEFACET2", resourceCulture);
            }
        }

        public static string ID_GROOVEOFFSET {
            get {
                return ResourceManager.GetString("ID_GROOVEOFFSET", resourceCulture);
            }
        }

        public static string ID_GROUP {
            get {
                return ResourceManager.GetString("ID_GROUP", resourceCulture);
            }
        }

        public static string ID_GRP_MAT {
            get {
                return ResourceManager.GetString("ID_GRP_MAT", resourceCulture);
            }
        }

        public static string ID_H {
            get {
                return ResourceManager.GetString("ID_H", resourceCulture);
            }
        }

        public static string ID_HAND_MADE {
            get {
                return ResourceManager.GetString("ID_HAND_MADE", resourceCulture);
            }
        }

        public static string ID_HEIGHT {
            get {
                return ResourceManager.GetString("ID_HEIGHT", resourceCulture);
            }
        }

        public static string ID_HELP_SIZE {
            get {
                return ResourceManager.GetString("ID_HELP_SIZE", resourceCulture);
            }
        }

        public static string ID_HIGH_ZERO {
            get {
                return ResourceManager.GetString("ID_HIGH_ZERO", resourceCulture);
            }
        }

        public static string ID_HOLE {
            get {
                return ResourceManager.GetString("ID_HOLE", resourceCulture);
            }
        }

        public static string ID_HOLE_DD {
            get {
                return ResourceManager.GetString("ID_HOLE_DD", resourceCulture);
            }
        }

        public static string ID_HOLE_EXIST {
            get {
                return ResourceManager.GetString("ID_HOLE_EXIST", resourceCulture);
            }
        }

        public static string ID_HOLE_NAME_DEF {
            get {
                return ResourceManager.GetString("ID_HOLE_NAME_DEF", resourceCulture);
            }
        }

        public static string ID_HOLE_REMOVE {
            get {
                return ResourceManager.GetString("ID_HOLE_REMOVE", resourceCulture);
            }
        }

        public static string ID_HORIZ_DIM {
            get {
                return ResourceManager.GetString("ID_HORIZ_DIM", resourceCulture);
            }
        }

        public static string ID_HORZ_DIR {
            get {
                return ResourceManager.GetString("ID_HORZ_DIR", resourceCulture);
            }
        }

        public static string ID_HORZ_POS {
            get {
                return ResourceManager.GetString("ID_HORZ_POS", resourceCulture);
            }
        }

        public static string ID_HUNDREDTH {
            get {
                return ResourceManager.GetString("ID_HUNDREDTH", resourceCulture);
            }
        }

        public static string ID_IGNORE_WALLS {
            get {
                return ResourceManager.GetString("ID_IGNORE_WALLS", resourceCulture);
            }
        }

        public static string ID_IMP_LOAD_CAP {
            get {
                return ResourceManager.GetString("ID_IMP_LOAD_CAP", resourceCulture);
            }
        }

        public static string ID_IMPORT {
            get {
                return ResourceManager.GetString("ID_IMPORT", resourceCulture);
            }
        }

        public static string ID_IN_VIEW {
            get {
                return ResourceManager.GetString("ID_IN_VIEW", resourceCulture);
            }
        }

        public static string ID_IN_WORDS_TBL {
            get {
                return ResourceManager.GetString("ID_IN_WORDS_TBL", resourceCulture);
            }
        }

        public static string ID_INDENT {
            get {
                return ResourceManager.GetString("ID_INDENT", resourceCulture);
            }
        }

        public static string ID_INDICATION {
            get {
                return ResourceManager.GetString("ID_INDICATION", resourceCulture);
            }
        }

        public static string ID_INIT_OBJ {
            get {
                return ResourceManager.GetString("ID_INIT_OBJ", resourceCulture);
            }
        }

        public static string ID_INN {
            get {
                return ResourceManager.GetString("ID_INN", resourceCulture);
            }
        }

        public static string ID_INS_CAPTION {
            get {
                return ResourceManager.GetString("ID_INS_CAPTION", resourceCulture);
            }
        }

        public static string ID_INS_POINT {
            get {
                return ResourceManager.GetString("ID_INS_POINT", resourceCulture);
            }
        }

        public static string ID_INS_POINT_BLOCK {
            get {
                return ResourceManager.GetString("ID_INS_POINT_BLOCK", resourceCulture);
            }
        }

        public static string ID_INSERT {
            get {
                return ResourceManager.GetString("ID_INSERT", resourceCulture);
            }
        }

        public static string ID_INSPOINT {
            get {
                return ResourceManager.GetString("ID_INSPOINT", resourceCulture);
            }
        }

        public static string ID_INT_RAD {
            get {
                return ResourceManager.GetString("ID_INT_RAD", resourceCulture);
            }
        }

        public static string ID_INTERVAL_TABLE {
            get {
                return ResourceManager.GetString("ID_INTERVAL_TABLE", resourceCulture);
            }
        }

        public static string ID_INTO_EDGE {
            get {
                return ResourceManager.GetString("ID_INTO_EDGE", resourceCulture);
            }
        }

        public static string ID_INTO_PLANE {
            get {
                return ResourceManager.GetString("ID_INTO_PLANE", resourceCulture);
            }
        }

        public static string ID_INV_SEL {
            get {
                return ResourceManager.GetString("ID_INV_SEL", resourceCulture);
            }
        }

        public static string ID_INVOICE {
            get {
                return ResourceManager.GetString("ID_INVOICE", resourceCulture);
            }
        }

        public static string ID_INVOICE_TEMPLATE {
            get {
                return ResourceManager.GetString("ID_INVOICE_TEMPLATE", resourceCulture);
            }
        }

        public static string ID_ITEM_EXIST {
            get {
                return ResourceManager.GetString("ID_ITEM_EXIST", resourceCulture);
            }
        }

        public static string ID_JURIDICAL_PERSON {
            get {
                return ResourceManager.GetString("ID_JURIDICAL_PERSON", resourceCulture);
            }
        }

        public static string ID_KEEP_EDGE {
            get {
                return ResourceManager.GetString("ID_KEEP_EDGE", resourceCulture);
            }
        }

        public static string ID_KEEP_PREV_PATH {
            get {
                return ResourceManager.GetString("ID_KEEP_PREV_PATH", resourceCulture);
            }
        }

        public static string ID_KEEP_PREV_SEC {
            get {
                return ResourceManager.GetString("ID_KEEP_PREV_SEC", resourceCulture);
            }
        }

        public static string ID_KG_M3 {
            get {
                return ResourceManager.GetString("ID_KG_M3", resourceCulture);
            }
        }

        public static string ID_KOEFOVER {
            get {
                return ResourceManager.GetString("ID_KOEFOVER", resourceCulture);
            }
        }

        public static string ID_KPP {
            get {
                return ResourceManager.GetString("ID_KPP", resourceCulture);
            }
        }

        public static string ID_LAST_MAT {
            get {
                return ResourceManager.GetString("ID_LAST_MAT", resourceCulture);
            }
        }

        public static string ID_LAST_WRKSET_DEL {
            get {
                return ResourceManager.GetString("ID_LAST_WRKSET_DEL", resourceCulture);
            }
        }

        public static string ID_LAYERNAME_FASSTENERS {
            get {
                return ResourceManager.GetString("ID_LAYERNAME_FASSTENERS", resourceCulture);
            }
        }

        public static string ID_LB_EDGE {
            get {
                return ResourceManager.GetString("ID_LB_EDGE", resourceCulture);
            }
        }

        public static string ID_LEFT_EDGE {
            get {
                return ResourceManager.GetString("ID_LEFT_EDGE", resourceCulture);
            }
        }

        public static string ID_LENGTH {
            get {
                return ResourceManager.GetString("ID_LENGTH", resourceCulture);
            }
        }

        public static string ID_LENGTH_MM {
            get {
                return ResourceManager.GetString("ID_LENGTH_MM", resourceCulture);
            }
        }

        public static string ID_LEVEL {
            get {
                return ResourceManager.GetString("ID_LEVEL", resourceCulture);
            }
        }

        public static string ID_LFACET {
            get {
                return ResourceManager.GetString("ID_LFACET", resourceCulture);
            }
        }

        public static string ID_LIGHTGREY {
            get {
                return ResourceManager.GetString("ID_LIGHTGREY", resourceCulture);
            }
        }

        public static string ID_LIST_MAT {
            get {
                return ResourceManager.GetString("ID_LIST_MAT", resourceCulture);
            }
        }

        public static string ID_LOAD_BLOCK {
            get {
                return ResourceManager.GetString("ID_LOAD_BLOCK", resourceCulture);
            }
        }

        public static string ID_LOAD_WARD {
            get {
                return ResourceManager.GetString("ID_LOAD_WARD", resourceCulture);
            }
        }

        public static string ID_LSLANT {
            get {
                return ResourceManager.GetString("ID_LSLANT", resourceCulture);
            }
        }

        public static string ID_LT_EDGE {
            get {
                return ResourceManager.GetString("ID_LT_EDGE", resourceCulture);
            }
        }

        public static string ID_MAT {
            get {
                return ResourceManager.GetString("ID_MAT", resourceCulture);
            }
        }

        public static string ID_MAT_ACC_PAGE {
            get {
                return ResourceManager.GetString("ID_MAT_ACC_PAGE", resourceCulture);
            }
        }

        public static string ID_MAT_ATT {
            get {
                return ResourceManager.GetString("ID_MAT_ATT", resourceCulture);
            }
        }

        public static string ID_MAT_BACK {
            get {
                return ResourceManager.GetString("ID_MAT_BACK", resourceCulture);
            }
        }

        public static string ID_MAT_BANK {
            get {
                return ResourceManager.GetString("ID_MAT_BANK", resourceCulture);
            }
        }

        public static string ID_MAT_BIG {
            get {
                return ResourceManager.GetString("ID_MAT_BIG", resourceCulture);
            }
        }

        public static string ID_MAT_CORE {
            get {
                return ResourceManager.GetString("ID_MAT_CORE", resourceCulture);
            }
        }

        public static string ID_MAT_EXIST {
            get {
                return ResourceManager.GetString("ID_MAT_EXIST", resourceCulture);
            }
        }

        public static string ID_MAT_EXP {
            get {
                return ResourceManager.GetString("ID_MAT_EXP", resourceCulture);
            }
        }

        public static string ID_MAT_FACE {
            get {
                return ResourceManager.GetString("ID_MAT_FACE", resourceCulture);
            }
        }

        public static string ID_MAT_FULL {
            get {
                return ResourceManager.GetString("ID_MAT_FULL", resourceCulture);
            }
        }

        public static string ID_MAT_LIST {
            get {
                return ResourceManager.GetString("ID_MAT_LIST", resourceCulture);
            }
        }

        public static string ID_MAT_MEB_1 {
            get {
                return ResourceManager.GetString("ID_MAT_MEB_1", resourceCulture);
            }
        }

        public static string ID_MAT_PATH_FOLDER_ADD {
            get {
                return ResourceManager.GetString("ID_MAT_PATH_FOLDER_ADD", resourceCulture);
            }
        }

        public static string ID_MAT_QUICK {
            get {
                return ResourceManager.GetString("ID_MAT_QUICK", resourceCulture);
            }
        }

        public static string ID_MATERIAL {
            get {
                return ResourceManager.GetString("ID_MATERIAL", resourceCulture);
            }
        }

        public static string ID_MATERIAL_ADD {
            get {
                return ResourceManager.GetString("ID_MATERIAL_ADD", resourceCulture);
            }
        }

        public static string ID_MATERIAL_DD {
            get {
                return ResourceManager.GetString("ID_MATERIAL_DD", resourceCulture);
            }
        }

        public static string ID_MATERIALS {
            get {
                return ResourceManager.GetString("ID_MATERIALS", resourceCulture);
            }
        }

        public static string ID_MAX_LEN {
            get {
                return ResourceManager.GetString("ID_MAX_LEN", resourceCulture);
            }
        }

        public static string ID_MAX_WIDTH {
            get {
                return ResourceManager.GetString("ID_MAX_WIDTH", resourceCulture);
            }
        }

        public static string ID_MCR_ALL_CAP {
            get {
                return ResourceManager.GetString("ID_MCR_ALL_CAP", resourceCulture);
            }
        }

        public static string ID_MCR_CAP {
            get {
                return ResourceManager.GetString("ID_MCR_CAP", resourceCulture);
            }
        }

        public static string ID_MCRC_CAP {
            get {
                return ResourceManager.GetString("ID_MCRC_CAP", resourceCulture);
            }
        }

        public static string ID_MDB_DOK {
            get {
                return ResourceManager.GetString("ID_MDB_DOK", resourceCulture);
            }
        }

        public static string ID_MDB_SAVE {
            get {
                return ResourceManager.GetString("ID_MDB_SAVE", resourceCulture);
            }
        }

        public static string ID_MEASURE_UNIT {
            get {
                return ResourceManager.GetString("ID_MEASURE_UNIT", resourceCulture);
            }
        }

        public static string ID_MES_UNIT {
            get {
                return ResourceManager.GetString("ID_MES_UNIT", resourceCulture);
            }
        }

        public static string ID_MESSAGE_1 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_1", resourceCulture);
            }
        }

        public static string ID_MESSAGE_10 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_10", resourceCulture);
            }
        }

        public static string ID_MESSAGE_11 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_11", resourceCulture);
            }
        }

        public static string ID_MESSAGE_12 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_12", resourceCulture);
            }
        }

        public static string ID_MESSAGE_2 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_2", resourceCulture);
            }
        }

        public static string ID_MESSAGE_3 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_3", resourceCulture);
            }
        }

        public static string ID_MESSAGE_4 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_4", resourceCulture);
            }
        }

        public static string ID_MESSAGE_5 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_5", resourceCulture);
            }
        }

        public static string ID_MESSAGE_6 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_6", resourceCulture);
            }
        }

        public static string ID_MESSAGE_7 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_7", resourceCulture);
            }
        }

        public static string ID_MESSAGE_8 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_8", resourceCulture);
            }
        }

        public static string ID_MESSAGE_9 {
            get {
                return ResourceManager.GetString("ID_MESSAGE_9", resourceCulture);
            }
        }

        public static string ID_MESUNIT {
            get {
                return ResourceManager.GetString("ID_MESUNIT", resourceCulture);
            }
        }

        public static string ID_MILLING {
            get {
                return ResourceManager.GetString("ID_MILLING", resourceCulture);
            }
        }

        public static string ID_MILLING_CAP {
            get {
                return ResourceManager.GetString("ID_MILLING_CAP", resourceCulture);
            }
        }

        public static string ID_MILLING_NAME {
            get {
                return ResourceManager.GetString("ID_MILLING_NAME", resourceCulture);
            }
        }

        public static string ID_MILLING_PATH {
            get {
                return ResourceManager.GetString("ID_MILLING_PATH", resourceCulture);
            }
        }

        public static string ID_MIN_LABEL {
            get {
                return ResourceManager.GetString("ID_MIN_LABEL", resourceCulture);
            }
        }

        public static string ID_MIN_PRICE {
            get {
                return ResourceManager.GetString("ID_MIN_PRICE", resourceCulture);
            }
        }

        public static string ID_MIN_PROFITABILITY {
            get {
                return ResourceManager.GetString("ID_MIN_PROFITABILITY", resourceCulture);
            }
        }

        public static string ID_MIRROR {
            get {
                return ResourceManager.GetString("ID_MIRROR", resourceCulture);
            }
        }

        public static string ID_MIRROR_CAP {
            get {
                return ResourceManager.GetString("ID_MIRROR_CAP", resourceCulture);
            }
        }

        public static string ID_MIRROR_PARAM {
            get {
                return ResourceManager.GetString("ID_MIRROR_PARAM", resourceCulture);
            }
        }

        public static string ID_MIRROR_THICK {
            get {
                return ResourceManager.GetString("ID_MIRROR_THICK", resourceCulture);
            }
        }

        public static string ID_ML_MS_MP_MSG {
            get {
                return ResourceManager.GetString("ID_ML_MS_MP_MSG", resourceCulture);
            }
        }

        public static string ID_MM {
            get {
                return ResourceManager.GetString("ID_MM", resourceCulture);
            }
        }

        public static string ID_MNU_C_PART {
            get {
                return ResourceManager.GetString("ID_MNU_C_PART", resourceCulture);
            }
        }

        public static string ID_MODIFIED {
            get {
                return ResourceManager.GetString("ID_MODIFIED", resourceCulture);
            }
        }

        public static string ID_MODIFIED_CAP {
            get {
                return ResourceManager.GetString("ID_MODIFIED_CAP", resourceCulture);
            }
        }

        public static string ID_MON_UNIT {
            get {
                return ResourceManager.GetString("ID_MON_UNIT", resourceCulture);
            }
        }

        public static string ID_MONETARY_CAPTION {
            get {
                return ResourceManager.GetString("ID_MONETARY_CAPTION", resourceCulture);
            }
        }

        public static string ID_MOVE_DOWN {
            get {
                return ResourceManager.GetString("ID_MOVE_DOWN", resourceCulture);
            }
        }

        public static string ID_MOVE_UP {
            get {
                return ResourceManager.GetString("ID_MOVE_UP", resourceCulture);
            }
        }

        public static string ID_MP_MSG {
            get {
                return ResourceManager.GetString("ID_MP_MSG", resourceCulture);
            }
        }

        public static string ID_MS_MP_MSG {
            get {
                return ResourceManager.GetString("ID_MS_MP_MSG", resourceCulture);
            }
        }

        public static string ID_MSG_AND {
            get {
                return ResourceManager.GetString("ID_MSG_AND", resourceCulture);
            }
        }

        public static string ID_MSG_AT_THE_LEAST_ONE {
            get {
                return ResourceManager.GetString("ID_MSG_AT_THE_LEAST_ONE", resourceCulture);
            }
        }

        public static string ID_MSG_AT_THE_LEAST_TWO {
            get {
                return ResourceManager.GetString("ID_MSG_AT_THE_LEAST_TWO", resourceCulture);
            }
        }

        public static string ID_MSG_CHANGE_WALL {
            get {
                return ResourceManager.GetString("ID_MSG_CHANGE_WALL", resourceCulture);
            }
        }

        public static string ID_MSG_ERR_ALIGN {
            get {
                return ResourceManager.GetString("ID_MSG_ERR_ALIGN", resourceCulture);
            }
        }

        public static string ID_MSG_INS_POINT {
            get {
                return ResourceManager.GetString("ID_MSG_INS_POINT", resourceCulture);
            }
        }

        public static string ID_MSG_NO_ROOM {
            get {
                return ResourceManager.GetString("ID_MSG_NO_ROOM", resourceCulture);
            }
        }

        public static string ID_MSG_RECT_SECOND {
            get {
                return ResourceManager.GetString("ID_MSG_RECT_SECOND", resourceCulture);
            }
        }

        public static string ID_MSG_ROTATE {
            get {
                return ResourceManager.GetString("ID_MSG_ROTATE", resourceCulture);
            }
        }

        public static string ID_MSG_SEL_ALL_MATER {
            get {
                return ResourceManager.GetString("ID_MSG_SEL_ALL_MATER", resourceCulture);
            }
        }

        public static string ID_MSG_SEL_DESEL {
            get {
                return ResourceManager.GetString("ID_MSG_SEL_DESEL", resourceCulture);
            }
        }

        public static string ID_MSG_VAL_BETWEEN {
            get {
                return ResourceManager.GetString("ID_MSG_VAL_BETWEEN", resourceCulture);
            }
        }

        public static string ID_MUST_MORE {
            get {
                return ResourceManager.GetString("ID_MUST_MORE", resourceCulture);
            }
        }

        public static string ID_MUST_TYPE_MAT {
            get {
                return ResourceManager.GetString("ID_MUST_TYPE_MAT", resourceCulture);
            }
        }

        public static string ID_NAME {
            get {
                return ResourceManager.GetString("ID_NAME", resourceCulture);
            }
        }

        public static string ID_NAME_DUPLICATE {
            get {
                return ResourceManager.GetString("ID_NAME_DUPLICATE", resourceCulture);
            }
        }

        public static string ID_NAME_ERR {
            get {
                return ResourceManager.GetString("ID_NAME_ERR", resourceCulture);
            }
        }

        public static string ID_NAME_EXIST {
            get {
                return ResourceManager.GetString("ID_NAME_EXIST", resourceCulture);
            }
        }

        public static string ID_NAME_MAN {
            get {
                return ResourceManager.GetString("ID_NAME_MAN", resourceCulture);
            }
        }

        public static string ID_NAME_SHORT {
            get {
                return ResourceManager.GetString("ID_NAME_SHORT", resourceCulture);
            }
        }

        public static string ID_NAMESTRING {
            get {
                return ResourceManager.GetString("ID_NAMESTRING", resourceCulture);
            }
        }

        public static string ID_NATURAL_PERSON {
            get {
                return ResourceManager.GetString("ID_NATURAL_PERSON", resourceCulture);
            }
        }

        public static string ID_NEW_BLOCK {
            get {
                return ResourceManager.GetString("ID_NEW_BLOCK", resourceCulture);
            }
        }

        public static string ID_NEW_CODE {
            get {
                return ResourceManager.GetString("ID_NEW_CODE", resourceCulture);
            }
        }

        public static string ID_NEW_CONT {
            get {
                return ResourceManager.GetString("ID_NEW_CONT", resourceCulture);
            }
        }

        public static string ID_NEW_FOLDER {
            get {
                return ResourceManager.GetString("ID_NEW_FOLDER", resourceCulture);
            }
        }

        public static string ID_NEW_MAT {
            get {
                return ResourceManager.GetString("ID_NEW_MAT", resourceCulture);
            }
        }

        public static string ID_NEW_NAME {
            get {
                return ResourceManager.GetString("ID_NEW_NAME", resourceCulture);
            }
        }

        public static string ID_NEW_VALUE {
            get {
                return ResourceManager.GetString("ID_NEW_VALUE", resourceCulture);
            }
        }

        public static string ID_NEWMAT {
            get {
                return ResourceManager.GetString("ID_NEWMAT", resourceCulture);
            }
        }

        public static string ID_NEXT {
            get {
                return ResourceManager.GetString("ID_NEXT", resourceCulture);
            }
        }

        public static string ID_NO {
            get {
                return ResourceManager.GetString("ID_NO", resourceCulture);
            }
        }

        public static string ID_NO_BINDING {
            get {
                return ResourceManager.GetString("ID_NO_BINDING", resourceCulture);
            }
        }

        public static string ID_NO_BOARD {
            get {
                return ResourceManager.GetString("ID_NO_BOARD", resourceCulture);
            }
        }

        public static string ID_NO_BOARD_PROFILE {
            get {
                return ResourceManager.GetString("ID_NO_BOARD_PROFILE", resourceCulture);
            }
        }

        public static string ID_NO_CONT {
            get {
                return ResourceManager.GetString("ID_NO_CONT", resourceCulture);
            }
        }

        public static string ID_NO_CORK {
            get {
                return ResourceManager.GetString("ID_NO_CORK", resourceCulture);
            }
        }

        public static string ID_NO_CURRENCY {
            get {
                return ResourceManager.GetString("ID_NO_CURRENCY", resourceCulture);
            }
        }

        public static string ID_NO_ELEMS {
            get {
                return ResourceManager.GetString("ID_NO_ELEMS", resourceCulture);
            }
        }

        public static string ID_NO_FILM {
            get {
                return ResourceManager.GetString("ID_NO_FILM", resourceCulture);
            }
        }

        public static string ID_NO_FILM_CHANGE {
            get {
                return ResourceManager.GetString("ID_NO_FILM_CHANGE", resourceCulture);
            }
        }

        public static string ID_NO_LEGAL {
            get {
                return ResourceManager.GetString("ID_NO_LEGAL", resourceCulture);
            }
        }

        public static string ID_NO_LEGAL_SALON {
            get {
                return ResourceManager.GetString("ID_NO_LEGAL_SALON", resourceCulture);
            }
        }

        public static string ID_NO_MAIN_CURRENCY {
            get {
                return ResourceManager.GetString("ID_NO_MAIN_CURRENCY", resourceCulture);
            }
        }

        public static string ID_NO_MAT {
            get {
                return ResourceManager.GetString("ID_NO_MAT", resourceCulture);
            }
        }

        public static string ID_NO_PARAM {
            get {
                return ResourceManager.GetString("ID_NO_PARAM", resourceCulture);
            }
        }

        public static string ID_NO_SCREW {
            get {
                return ResourceManager.GetString("ID_NO_SCREW", resourceCulture);
            }
        }

        public static string ID_NO_TEXTURE {
            get {
                return ResourceManager.GetString("ID_NO_TEXTURE", resourceCulture);
            }
        }

        public static string ID_NOALL {
            get {
                return ResourceManager.GetString("ID_NOALL", resourceCulture);
            }
        }

        public static string ID_NOBOARDS1 {
            get {
                return ResourceManager.GetString("ID_NOBOARDS1", resourceCulture);
            }
        }

        public static string ID_NOBOARDS2 {
            get {
                return ResourceManager.GetString("ID_NOBOARDS2", resourceCulture);
            }
        }

        public static string ID_NOBOARDS3 {
            get {
                return ResourceManager.GetString("ID_NOBOARDS3", resourceCulture);
            }
        }

        public static string ID_NODUPLICATE {
            get {
                return ResourceManager.GetString("ID_NODUPLICATE", resourceCulture);
            }
        }

        public static string ID_NOMAT {
            get {
                return ResourceManager.GetString("ID_NOMAT", resourceCulture);
            }
        }

        public static string ID_NOMAT_ABSENT {
            get {
                return ResourceManager.GetString("ID_NOMAT_ABSENT", resourceCulture);
            }
        }

        public static string ID_NOMAT_DEF {
            get {
                return ResourceManager.GetString("ID_NOMAT_DEF", resourceCulture);
            }
        }

        public static string ID_NONE {
            get {
                return ResourceManager.GetString("ID_NONE", resourceCulture);
            }
        }

        public static string ID_NONE_EDGE {
            get {
                return ResourceManager.GetString("ID_NONE_EDGE", resourceCulture);
            }
        }

        public static string ID_NORM {
            get {
                return ResourceManager.GetString("ID_NORM", resourceCulture);
            }
        }

        public static string ID_NOT_FIND {
            get {
                return ResourceManager.GetString("ID_NOT_FIND", resourceCulture);
            }
        }

        public static string ID_NOT_ML_MSG {
            get {
                return ResourceManager.GetString("ID_NOT_ML_MSG", resourceCulture);
            }
        }

        public static string ID_nothing_found {
            get {
                return ResourceManager.GetString("ID_nothing_found", resourceCulture);
            }
        }

        public static string ID_NUM {
            get {
                return ResourceManager.GetString("ID_NUM", resourceCulture);
            }
        }

        public static string ID_NUM_BEG {
            get {
                return ResourceManager.GetString("ID_NUM_BEG", resourceCulture);
            }
        }

        public static string ID_NUM_KS {
            get {
                return ResourceManager.GetString("ID_NUM_KS", resourceCulture);
            }
        }

        public static string ID_NUM_QTY {
            get {
                return ResourceManager.GetString("ID_NUM_QTY", resourceCulture);
            }
        }

        public static string ID_NUM_RS {
            get {
                return ResourceManager.GetString("ID_NUM_RS", resourceCulture);
            }
        }

        public static string ID_NUMBER {
            get {
                return ResourceManager.GetString("ID_NUMBER", resourceCulture);
            }
        }

        public static string ID_OBJ_CONT {
            get {
                return ResourceManager.GetString("ID_OBJ_CONT", resourceCulture);
            }
        }

        public static string ID_OK {
            get {
                return ResourceManager.GetString("ID_OK", resourceCulture);
            }
        }

        public static string ID_OKONH {
            get {
                return ResourceManager.GetString("ID_OKONH", resourceCulture);
            }
        }

        public static string ID_OKPO {
            get {
                return ResourceManager.GetString("ID_OKPO", resourceCulture);
            }
        }

        public static string ID_OLDMAT {
            get {
                return ResourceManager.GetString("ID_OLDMAT", resourceCulture);
            }
        }

        public static string ID_ONE_NAME_MAT_FOLDER {
            get {
                return ResourceManager.GetString("ID_ONE_NAME_MAT_FOLDER", resourceCulture);
            }
        }

        public static string ID_ONEPRICE {
            get {
                return ResourceManager.GetString("ID_ONEPRICE", resourceCulture);
            }
        }

        public static string ID_OP {
            get {
                return ResourceManager.GetString("ID_OP", resourceCulture);
            }
        }

        public static string ID_OP_ATT {
            get {
                return ResourceManager.GetString("ID_OP_ATT", resourceCulture);
            }
        }

        public static string ID_OP_EXIST {
            get {
                return ResourceManager.GetString("ID_OP_EXIST", resourceCulture);
            }
        }

        public static string ID_OP_SUC {
            get {
                return ResourceManager.GetString("ID_OP_SUC", resourceCulture);
            }
        }

        public static string ID_OPEN_CVS_CAP {
            get {
                return ResourceManager.GetString("ID_OPEN_CVS_CAP", resourceCulture);
            }
        }

        public static string ID_OPERATION_DD {
            get {
                return ResourceManager.GetString("ID_OPERATION_DD", resourceCulture);
            }
        }

        public static string ID_OR_EQUAL {
            get {
                return ResourceManager.GetString("ID_OR_EQUAL", resourceCulture);
            }
        }

        public static string ID_ORDER_CAPTION {
            get {
                return ResourceManager.GetString("ID_ORDER_CAPTION", resourceCulture);
            }
        }

        public static string ID_ORDER_FORM_CAPTION {
            get {
                return ResourceManager.GetString("ID_ORDER_FORM_CAPTION", resourceCulture);
            }
        }

        public static string ID_ORDER_NUM {
            get {
                return ResourceManager.GetString("ID_ORDER_NUM", resourceCulture);
            }
        }

        public static string ID_ORDER_PAGE {
            get {
                return ResourceManager.GetString("ID_ORDER_PAGE", resourceCulture);
            }
        }

        public static string ID_ORGANIZATION {
            get {
                return ResourceManager.GetString("ID_ORGANIZATION", resourceCulture);
            }
        }

        public static string ID_OVE_LESS_ANG {
            get {
                return ResourceManager.GetString("ID_OVE_LESS_ANG", resourceCulture);
            }
        }

        public static string ID_OVERALL_SIZE {
            get {
                return ResourceManager.GetString("ID_OVERALL_SIZE", resourceCulture);
            }
        }

        public static string ID_OVERDRAFT {
            get {
                return ResourceManager.GetString("ID_OVERDRAFT", resourceCulture);
            }
        }

        public static string ID_PANEL_BACK {
            get {
                return ResourceManager.GetString("ID_PANEL_BACK", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
