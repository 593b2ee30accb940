namespace CyteRel.Plugins.Furniture {
    public partial class foStrings {
        
        public static string ID_SELEDIT_PART {
            get {
                return ResourceManager.GetString("ID_SELEDIT_PART", resourceCulture);
            }
        }
        
        public static string ID_SELEDIT_SMP_FIG_BOARD {
            get {
                return ResourceManager.GetString("ID_SELEDIT_SMP_FIG_BOARD", resourceCulture);
            }
        }
        
        public static string ID_SELF_ILUM {
            get {
                return ResourceManager.GetString("ID_SELF_ILUM", resourceCulture);
            }
        }
        
        public static string ID_SEP_CHAR {
            get {
                return ResourceManager.GetString("ID_SEP_CHAR", resourceCulture);
            }
        }
        
        public static string ID_SERIES {
            get {
                return ResourceManager.GetString("ID_SERIES", resourceCulture);
            }
        }
        
        public static string ID_SET_DIM {
            get {
                return ResourceManager.GetString("ID_SET_DIM", resourceCulture);
            }
        }
        
        public static string ID_SET_PREVIEW {
            get {
                return ResourceManager.GetString("ID_SET_PREVIEW", resourceCulture);
            }
        }
        
        public static string ID_SET_TEXTURE {
            get {
                return ResourceManager.GetString("ID_SET_TEXTURE", resourceCulture);
            }
        }
        
        public static string ID_SHELF {
            get {
                return ResourceManager.GetString("ID_SHELF", resourceCulture);
            }
        }
        
        public static string ID_SHELF_BIG {
            get {
                return ResourceManager.GetString("ID_SHELF_BIG", resourceCulture);
            }
        }
        
        public static string ID_SHELF_SMALL {
            get {
                return ResourceManager.GetString("ID_SHELF_SMALL", resourceCulture);
            }
        }
        
        public static string ID_SHELFHOLDER {
            get {
                return ResourceManager.GetString("ID_SHELFHOLDER", resourceCulture);
            }
        }
        
        public static string ID_SHELFHOLDER_EXIST {
            get {
                return ResourceManager.GetString("ID_SHELFHOLDER_EXIST", resourceCulture);
            }
        }
        
        public static string ID_SHININESS {
            get {
                return ResourceManager.GetString("ID_SHININESS", resourceCulture);
            }
        }
        
        public static string ID_SHOW {
            get {
                return ResourceManager.GetString("ID_SHOW", resourceCulture);
            }
        }
        
        public static string ID_SHOW_ANOTHER {
            get {
                return ResourceManager.GetString("ID_SHOW_ANOTHER", resourceCulture);
            }
        }
        
        public static string ID_SHOW_BND_PATH {
            get {
                return ResourceManager.GetString("ID_SHOW_BND_PATH", resourceCulture);
            }
        }
        
        public static string ID_SHOW_CODE {
            get {
                return ResourceManager.GetString("ID_SHOW_CODE", resourceCulture);
            }
        }
        
        public static string ID_SHOW_CONTOUR {
            get {
                return ResourceManager.GetString("ID_SHOW_CONTOUR", resourceCulture);
            }
        }
        
        public static string ID_SHOW_EXTRA {
            get {
                return ResourceManager.GetString("ID_SHOW_EXTRA", resourceCulture);
            }
        }
        
        public static string ID_SHOW_MAT_PATH {
            get {
                return ResourceManager.GetString("ID_SHOW_MAT_PATH", resourceCulture);
            }
        }
        
        public static string ID_SHOW_PATH {
            get {
                return ResourceManager.GetString("ID_SHOW_PATH", resourceCulture);
            }
        }
        
        public static string ID_SHOW_PROF_PATH {
            get {
                return ResourceManager.GetString("ID_SHOW_PROF_PATH", resourceCulture);
            }
        }
        
        public static string ID_SHOW_PROFITABILITY {
            get {
                return ResourceManager.GetString("ID_SHOW_PROFITABILITY", resourceCulture);
            }
        }
        
        public static string ID_SIDE_PART {
            get {
                return ResourceManager.GetString("ID_SIDE_PART", resourceCulture);
            }
        }
        
        public static string ID_SIDE_VIEW {
            get {
                return ResourceManager.GetString("ID_SIDE_VIEW", resourceCulture);
            }
        }
        
        public static string ID_SIDE_WALL_E {
            get {
                return ResourceManager.GetString("ID_SIDE_WALL_E", resourceCulture);
            }
        }
        
        public static string ID_SIDE_WALL_T {
            get {
                return ResourceManager.GetString("ID_SIDE_WALL_T", resourceCulture);
            }
        }
        
        public static string ID_SIGN {
            get {
                return ResourceManager.GetString("ID_SIGN", resourceCulture);
            }
        }
        
        public static string ID_SIMPLE {
            get {
                return ResourceManager.GetString("ID_SIMPLE", resourceCulture);
            }
        }
        
        public static string ID_SIMPLEHOLLOW {
            get {
                return ResourceManager.GetString("ID_SIMPLEHOLLOW", resourceCulture);
            }
        }
        
        public static string ID_SIZE {
            get {
                return ResourceManager.GetString("ID_SIZE", resourceCulture);
            }
        }
        
        public static string ID_SIZE_A {
            get {
                return ResourceManager.GetString("ID_SIZE_A", resourceCulture);
            }
        }
        
        public static string ID_SIZE_A_BILLET {
            get {
                return ResourceManager.GetString("ID_SIZE_A_BILLET", resourceCulture);
            }
        }
        
        public static string ID_SIZE_B {
            get {
                return ResourceManager.GetString("ID_SIZE_B", resourceCulture);
            }
        }
        
        public static string ID_SIZE_B_BILLET {
            get {
                return ResourceManager.GetString("ID_SIZE_B_BILLET", resourceCulture);
            }
        }
        
        public static string ID_SIZE_CORE {
            get {
                return ResourceManager.GetString("ID_SIZE_CORE", resourceCulture);
            }
        }
        
        public static string ID_SIZE_H {
            get {
                return ResourceManager.GetString("ID_SIZE_H", resourceCulture);
            }
        }
        
        public static string ID_SIZES_ABH {
            get {
                return ResourceManager.GetString("ID_SIZES_ABH", resourceCulture);
            }
        }
        
        public static string ID_SKIP {
            get {
                return ResourceManager.GetString("ID_SKIP", resourceCulture);
            }
        }
        
        public static string ID_SL_DEMO_DES {
            get {
                return ResourceManager.GetString("ID_SL_DEMO_DES", resourceCulture);
            }
        }
        
        public static string ID_SL_ML_MS_MP_MSG {
            get {
                return ResourceManager.GetString("ID_SL_ML_MS_MP_MSG", resourceCulture);
            }
        }
        
        public static string ID_SL_MS_MP_MSG {
            get {
                return ResourceManager.GetString("ID_SL_MS_MP_MSG", resourceCulture);
            }
        }
        
        public static string ID_SL_MSG {
            get {
                return ResourceManager.GetString("ID_SL_MSG", resourceCulture);
            }
        }
        
        public static string ID_SLOT {
            get {
                return ResourceManager.GetString("ID_SLOT", resourceCulture);
            }
        }
        
        public static string ID_SLOT_1_NAME {
            get {
                return ResourceManager.GetString("ID_SLOT_1_NAME", resourceCulture);
            }
        }
        
        public static string ID_SLOT_NAME {
            get {
                return ResourceManager.GetString("ID_SLOT_NAME", resourceCulture);
            }
        }
        
        public static string ID_SMP_BRD {
            get {
                return ResourceManager.GetString("ID_SMP_BRD", resourceCulture);
            }
        }
        
        public static string ID_SMP_BRD_EDIT {
            get {
                return ResourceManager.GetString("ID_SMP_BRD_EDIT", resourceCulture);
            }
        }
        
        public static string ID_SNAP_BOTTOM_SUSPENSION {
            get {
                return ResourceManager.GetString("ID_SNAP_BOTTOM_SUSPENSION", resourceCulture);
            }
        }
        
        public static string ID_SNAP_CEILING {
            get {
                return ResourceManager.GetString("ID_SNAP_CEILING", resourceCulture);
            }
        }
        
        public static string ID_SNAP_DEFINED {
            get {
                return ResourceManager.GetString("ID_SNAP_DEFINED", resourceCulture);
            }
        }
        
        public static string ID_SNAP_FLOOR {
            get {
                return ResourceManager.GetString("ID_SNAP_FLOOR", resourceCulture);
            }
        }
        
        public static string ID_SNAP_FREE {
            get {
                return ResourceManager.GetString("ID_SNAP_FREE", resourceCulture);
            }
        }
        
        public static string ID_SNAP_POINT {
            get {
                return ResourceManager.GetString("ID_SNAP_POINT", resourceCulture);
            }
        }
        
        public static string ID_SNAP_TOP_SUSPENSION {
            get {
                return ResourceManager.GetString("ID_SNAP_TOP_SUSPENSION", resourceCulture);
            }
        }
        
        public static string ID_SOCLE {
            get {
                return ResourceManager.GetString("ID_SOCLE", resourceCulture);
            }
        }
        
        public static string ID_SORT {
            get {
                return ResourceManager.GetString("ID_SORT", resourceCulture);
            }
        }
        
        public static string ID_SORT_SUBFOLDER {
            get {
                return ResourceManager.GetString("ID_SORT_SUBFOLDER", resourceCulture);
            }
        }
        
        public static string ID_SPLIT_BY_OBJ {
            get {
                return ResourceManager.GetString("ID_SPLIT_BY_OBJ", resourceCulture);
            }
        }
        
        public static string ID_SQUARE {
            get {
                return ResourceManager.GetString("ID_SQUARE", resourceCulture);
            }
        }
        
        public static string ID_STEP_VAL {
            get {
                return ResourceManager.GetString("ID_STEP_VAL", resourceCulture);
            }
        }
        
        public static string ID_STOP {
            get {
                return ResourceManager.GetString("ID_STOP", resourceCulture);
            }
        }
        
        public static string ID_STR_ADD_CMP_CAP {
            get {
                return ResourceManager.GetString("ID_STR_ADD_CMP_CAP", resourceCulture);
            }
        }
        
        public static string ID_STR_APP_CAP {
            get {
                return ResourceManager.GetString("ID_STR_APP_CAP", resourceCulture);
            }
        }
        
        public static string ID_STR_ARBITRARY {
            get {
                return ResourceManager.GetString("ID_STR_ARBITRARY", resourceCulture);
            }
        }
        
        public static string ID_STR_BUT_CANCEL {
            get {
                return ResourceManager.GetString("ID_STR_BUT_CANCEL", resourceCulture);
            }
        }
        
        public static string ID_STR_BUT_INSERT {
            get {
                return ResourceManager.GetString("ID_STR_BUT_INSERT", resourceCulture);
            }
        }
        
        public static string ID_STR_CENTIMETER {
            get {
                return ResourceManager.GetString("ID_STR_CENTIMETER", resourceCulture);
            }
        }
        
        public static string ID_STR_CH_BOX_BY_WALL {
            get {
                return ResourceManager.GetString("ID_STR_CH_BOX_BY_WALL", resourceCulture);
            }
        }
        
        public static string ID_STR_COMPONENTRY {
            get {
                return ResourceManager.GetString("ID_STR_COMPONENTRY", resourceCulture);
            }
        }
        
        public static string ID_STR_DEEP_TO_WALL {
            get {
                return ResourceManager.GetString("ID_STR_DEEP_TO_WALL", resourceCulture);
            }
        }
        
        public static string ID_STR_DELETE_OBJ {
            get {
                return ResourceManager.GetString("ID_STR_DELETE_OBJ", resourceCulture);
            }
        }
        
        public static string ID_STR_GR_BOX_LEVEL {
            get {
                return ResourceManager.GetString("ID_STR_GR_BOX_LEVEL", resourceCulture);
            }
        }
        
        public static string ID_STR_GR_BOX_PLACING {
            get {
                return ResourceManager.GetString("ID_STR_GR_BOX_PLACING", resourceCulture);
            }
        }
        
        public static string ID_STR_METRE {
            get {
                return ResourceManager.GetString("ID_STR_METRE", resourceCulture);
            }
        }
        
        public static string ID_STR_MILLIMETER {
            get {
                return ResourceManager.GetString("ID_STR_MILLIMETER", resourceCulture);
            }
        }
        
        public static string ID_STR_R_BUT_BY_FLOOR {
            get {
                return ResourceManager.GetString("ID_STR_R_BUT_BY_FLOOR", resourceCulture);
            }
        }
        
        public static string ID_STR_R_BUT_BY_ROOM {
            get {
                return ResourceManager.GetString("ID_STR_R_BUT_BY_ROOM", resourceCulture);
            }
        }
        
        public static string ID_STR_R_BUT_BY_WALL {
            get {
                return ResourceManager.GetString("ID_STR_R_BUT_BY_WALL", resourceCulture);
            }
        }
        
        public static string ID_STR_ROOT_CMP_LAYER {
            get {
                return ResourceManager.GetString("ID_STR_ROOT_CMP_LAYER", resourceCulture);
            }
        }
        
        public static string ID_STR_TEMPORARY_LAYER {
            get {
                return ResourceManager.GetString("ID_STR_TEMPORARY_LAYER", resourceCulture);
            }
        }
        
        public static string ID_STYLE_EXIST {
            get {
                return ResourceManager.GetString("ID_STYLE_EXIST", resourceCulture);
            }
        }
        
        public static string ID_SUCCESS {
            get {
                return ResourceManager.GetString("ID_SUCCESS", resourceCulture);
            }
        }
        
        public static string ID_SUFFIX {
            get {
                return ResourceManager.GetString("ID_SUFFIX", resourceCulture);
            }
        }
        
        public static string ID_SUM {
            get {
                return ResourceManager.GetString("ID_SUM", resourceCulture);
            }
        }
        
        public static string ID_SUM_MAT {
            get {
                return ResourceManager.GetString("ID_SUM_MAT", resourceCulture);
            }
        }
        
        public static string ID_SUM_PRICE {
            get {
                return ResourceManager.GetString("ID_SUM_PRICE", resourceCulture);
            }
        }
        
        public static string ID_SUMCOUNT {
            get {
                return ResourceManager.GetString("ID_SUMCOUNT", resourceCulture);
            }
        }
        
        public static string ID_SURFACE {
            get {
                return ResourceManager.GetString("ID_SURFACE", resourceCulture);
            }
        }
        
        public static string ID_SURNAME {
            get {
                return ResourceManager.GetString("ID_SURNAME", resourceCulture);
            }
        }
        
        public static string ID_TABLE {
            get {
                return ResourceManager.GetString("ID_TABLE", resourceCulture);
            }
        }
        
        public static string ID_TARIF {
            get {
                return ResourceManager.GetString("ID_TARIF", resourceCulture);
            }
        }
        
        public static string ID_TEMPLATE {
            get {
                return ResourceManager.GetString("ID_TEMPLATE", resourceCulture);
            }
        }
        
        public static string ID_TEMPLATE_FILTER {
            get {
                return ResourceManager.GetString("ID_TEMPLATE_FILTER", resourceCulture);
            }
        }
        
        public static string ID_TEMPLATES {
            get {
                return ResourceManager.GetString("ID_TEMPLATES", resourceCulture);
            }
        }
        
        public static string ID_TENON {
            get {
                return ResourceManager.GetString("ID_TENON", resourceCulture);
            }
        }
        
        public static string ID_TENONOFFSET {
            get {
                return ResourceManager.GetString("ID_TENONOFFSET", resourceCulture);
            }
        }
        
        public static string ID_TEX_BY_LEN {
            get {
                return ResourceManager.GetString("ID_TEX_BY_LEN", resourceCulture);
            }
        }
        
        public static string ID_TEX_DIR {
            get {
                return ResourceManager.GetString("ID_TEX_DIR", resourceCulture);
            }
        }
        
        public static string ID_TEXTURE {
            get {
                return ResourceManager.GetString("ID_TEXTURE", resourceCulture);
            }
        }
        
        public static string ID_TEXTURE_DD {
            get {
                return ResourceManager.GetString("ID_TEXTURE_DD", resourceCulture);
            }
        }
        
        public static string ID_TEXTURE_MAP {
            get {
                return ResourceManager.GetString("ID_TEXTURE_MAP", resourceCulture);
            }
        }
        
        public static string ID_TEXTURE_SIZE {
            get {
                return ResourceManager.GetString("ID_TEXTURE_SIZE", resourceCulture);
            }
        }
        
        public static string ID_THICK {
            get {
                return ResourceManager.GetString("ID_THICK", resourceCulture);
            }
        }
        
        public static string ID_THICKNESS {
            get {
                return ResourceManager.GetString("ID_THICKNESS", resourceCulture);
            }
        }
        
        public static string ID_THICKNESS_MM {
            get {
                return ResourceManager.GetString("ID_THICKNESS_MM", resourceCulture);
            }
        }
        
        public static string ID_TIME_LABEL {
            get {
                return ResourceManager.GetString("ID_TIME_LABEL", resourceCulture);
            }
        }
        
        public static string ID_TIMES_USAGE {
            get {
                return ResourceManager.GetString("ID_TIMES_USAGE", resourceCulture);
            }
        }
        
        public static string ID_TITLE {
            get {
                return ResourceManager.GetString("ID_TITLE", resourceCulture);
            }
        }
        
        public static string ID_TO {
            get {
                return ResourceManager.GetString("ID_TO", resourceCulture);
            }
        }
        
        public static string ID_TO_BCAD {
            get {
                return ResourceManager.GetString("ID_TO_BCAD", resourceCulture);
            }
        }
        
        public static string ID_TO_EXCEL {
            get {
                return ResourceManager.GetString("ID_TO_EXCEL", resourceCulture);
            }
        }
        
        public static string ID_TO_PRINT {
            get {
                return ResourceManager.GetString("ID_TO_PRINT", resourceCulture);
            }
        }
        
        public static string ID_TOP {
            get {
                return ResourceManager.GetString("ID_TOP", resourceCulture);
            }
        }
        
        public static string ID_TOP_COVER {
            get {
                return ResourceManager.GetString("ID_TOP_COVER", resourceCulture);
            }
        }
        
        public static string ID_TOP_EDGE {
            get {
                return ResourceManager.GetString("ID_TOP_EDGE", resourceCulture);
            }
        }
        
        public static string ID_TOTAL_DISC_TBL {
            get {
                return ResourceManager.GetString("ID_TOTAL_DISC_TBL", resourceCulture);
            }
        }
        
        public static string ID_TOTAL_SUM {
            get {
                return ResourceManager.GetString("ID_TOTAL_SUM", resourceCulture);
            }
        }
        
        public static string ID_TOTAL_TBL {
            get {
                return ResourceManager.GetString("ID_TOTAL_TBL", resourceCulture);
            }
        }
        
        public static string ID_TRANSPARENCY {
            get {
                return ResourceManager.GetString("ID_TRANSPARENCY", resourceCulture);
            }
        }
        
        public static string ID_TURN_OVER {
            get {
                return ResourceManager.GetString("ID_TURN_OVER", resourceCulture);
            }
        }
        
        public static string ID_TURN_OVER1 {
            get {
                return ResourceManager.GetString("ID_TURN_OVER1", resourceCulture);
            }
        }
        
        public static string ID_TXT_CAPTION {
            get {
                return ResourceManager.GetString("ID_TXT_CAPTION", resourceCulture);
            }
        }
        
        public static string ID_TXT_DOK {
            get {
                return ResourceManager.GetString("ID_TXT_DOK", resourceCulture);
            }
        }
        
        public static string ID_TXT_SAVE {
            get {
                return ResourceManager.GetString("ID_TXT_SAVE", resourceCulture);
            }
        }
        
        public static string ID_TYPE {
            get {
                return ResourceManager.GetString("ID_TYPE", resourceCulture);
            }
        }
        
        public static string ID_TYPE_ERR {
            get {
                return ResourceManager.GetString("ID_TYPE_ERR", resourceCulture);
            }
        }
        
        public static string ID_TYPE_NUM {
            get {
                return ResourceManager.GetString("ID_TYPE_NUM", resourceCulture);
            }
        }
        
        public static string ID_TYPE_NUM_BIG {
            get {
                return ResourceManager.GetString("ID_TYPE_NUM_BIG", resourceCulture);
            }
        }
        
        public static string ID_TYPE_SIZE_PUT {
            get {
                return ResourceManager.GetString("ID_TYPE_SIZE_PUT", resourceCulture);
            }
        }
        
        public static string ID_UB_CAPTION {
            get {
                return ResourceManager.GetString("ID_UB_CAPTION", resourceCulture);
            }
        }
        
        public static string ID_UB_SALON_CAPTION {
            get {
                return ResourceManager.GetString("ID_UB_SALON_CAPTION", resourceCulture);
            }
        }
        
        public static string ID_USABLE {
            get {
                return ResourceManager.GetString("ID_USABLE", resourceCulture);
            }
        }
        
        public static string ID_USABLE_BINDING_OP {
            get {
                return ResourceManager.GetString("ID_USABLE_BINDING_OP", resourceCulture);
            }
        }
        
        public static string ID_USABLE_CUR {
            get {
                return ResourceManager.GetString("ID_USABLE_CUR", resourceCulture);
            }
        }
        
        public static string ID_USABLE_FOLDER {
            get {
                return ResourceManager.GetString("ID_USABLE_FOLDER", resourceCulture);
            }
        }
        
        public static string ID_USABLE_MAT {
            get {
                return ResourceManager.GetString("ID_USABLE_MAT", resourceCulture);
            }
        }
        
        public static string ID_USABLE_OP {
            get {
                return ResourceManager.GetString("ID_USABLE_OP", resourceCulture);
            }
        }
        
        public static string ID_USABLE_PRODUCER {
            get {
                return ResourceManager.GetString("ID_USABLE_PRODUCER", resourceCulture);
            }
        }
        
        public static string ID_USABLE_STYLE {
            get {
                return ResourceManager.GetString("ID_USABLE_STYLE", resourceCulture);
            }
        }
        
        public static string ID_USABLE_TEXURE {
            get {
                return ResourceManager.GetString("ID_USABLE_TEXURE", resourceCulture);
            }
        }
        
        public static string ID_USEABLE_FOLDER {
            get {
                return ResourceManager.GetString("ID_USEABLE_FOLDER", resourceCulture);
            }
        }
        
        public static string ID_USEABLE_SEC {
            get {
                return ResourceManager.GetString("ID_USEABLE_SEC", resourceCulture);
            }
        }
        
        public static string ID_USER_BINDING {
            get {
                return ResourceManager.GetString("ID_USER_BINDING", resourceCulture);
            }
        }
        
        public static string ID_USERBND {
            get {
                return ResourceManager.GetString("ID_USERBND", resourceCulture);
            }
        }
        
        public static string ID_USERBND_EXIST {
            get {
                return ResourceManager.GetString("ID_USERBND_EXIST", resourceCulture);
            }
        }
        
        public static string ID_VAL_BETWEEN {
            get {
                return ResourceManager.GetString("ID_VAL_BETWEEN", resourceCulture);
            }
        }
        
        public static string ID_VAL_H_OR_EQ {
            get {
                return ResourceManager.GetString("ID_VAL_H_OR_EQ", resourceCulture);
            }
        }
        
        public static string ID_VAL_HIGHER {
            get {
                return ResourceManager.GetString("ID_VAL_HIGHER", resourceCulture);
            }
        }
        
        public static string ID_VAL_IN {
            get {
                return ResourceManager.GetString("ID_VAL_IN", resourceCulture);
            }
        }
        
        public static string ID_VALUE {
            get {
                return ResourceManager.GetString("ID_VALUE", resourceCulture);
            }
        }
        
        public static string ID_VALUE_DEGREE {
            get {
                return ResourceManager.GetString("ID_VALUE_DEGREE", resourceCulture);
            }
        }
        
        public static string ID_VENDOR {
            get {
                return ResourceManager.GetString("ID_VENDOR", resourceCulture);
            }
        }
        
        public static string ID_VENDOR_CAPTION {
            get {
                return ResourceManager.GetString("ID_VENDOR_CAPTION", resourceCulture);
            }
        }
        
        public static string ID_VERT_DIM {
            get {
                return ResourceManager.GetString("ID_VERT_DIM", resourceCulture);
            }
        }
        
        public static string ID_VERT_DIR {
            get {
                return ResourceManager.GetString("ID_VERT_DIR", resourceCulture);
            }
        }
        
        public static string ID_VERT_POS {
            get {
                return ResourceManager.GetString("ID_VERT_POS", resourceCulture);
            }
        }
        
        public static string ID_VERT_WALL {
            get {
                return ResourceManager.GetString("ID_VERT_WALL", resourceCulture);
            }
        }
        
        public static string ID_VIS_BOARDS {
            get {
                return ResourceManager.GetString("ID_VIS_BOARDS", resourceCulture);
            }
        }
        
        public static string ID_VISSTYLE_EXIST {
            get {
                return ResourceManager.GetString("ID_VISSTYLE_EXIST", resourceCulture);
            }
        }
        
        public static string ID_VISUAL_CAPTION {
            get {
                return ResourceManager.GetString("ID_VISUAL_CAPTION", resourceCulture);
            }
        }
        
        public static string ID_W {
            get {
                return ResourceManager.GetString("ID_W", resourceCulture);
            }
        }
        
        public static string ID_W_NONREVERSIBLE_DATA_LOSS {
            get {
                return ResourceManager.GetString("ID_W_NONREVERSIBLE_DATA_LOSS", resourceCulture);
            }
        }
        
        public static string ID_WAIT {
            get {
                return ResourceManager.GetString("ID_WAIT", resourceCulture);
            }
        }
        
        public static string ID_WALL {
            get {
                return ResourceManager.GetString("ID_WALL", resourceCulture);
            }
        }
        
        public static string ID_WARD_MAT {
            get {
                return ResourceManager.GetString("ID_WARD_MAT", resourceCulture);
            }
        }
        
        public static string ID_WARD_SIZE {
            get {
                return ResourceManager.GetString("ID_WARD_SIZE", resourceCulture);
            }
        }
        
        public static string ID_WARDROABE {
            get {
                return ResourceManager.GetString("ID_WARDROABE", resourceCulture);
            }
        }
        
        public static string ID_WEIGHT {
            get {
                return ResourceManager.GetString("ID_WEIGHT", resourceCulture);
            }
        }
        
        public static string ID_WHATDELETE {
            get {
                return ResourceManager.GetString("ID_WHATDELETE", resourceCulture);
            }
        }
        
        public static string ID_WIDTH {
            get {
                return ResourceManager.GetString("ID_WIDTH", resourceCulture);
            }
        }
        
        public static string ID_WOODSCREW {
            get {
                return ResourceManager.GetString("ID_WOODSCREW", resourceCulture);
            }
        }
        
        public static string ID_WOODSCREW_EXIST {
            get {
                return ResourceManager.GetString("ID_WOODSCREW_EXIST", resourceCulture);
            }
        }
        
        public static string ID_WORK_PAGE {
            get {
                return ResourceManager.GetString("ID_WORK_PAGE", resourceCulture);
            }
        }
        
        public static string ID_WORK_PRICE {
            get {
                return ResourceManager.GetString("ID_WORK_PRICE", resourceCulture);
            }
        }
        
        public static string ID_WORK_TIME {
            get {
                return ResourceManager.GetString("ID_WORK_TIME", resourceCulture);
            }
        }
        
        public static string ID_WRKSET_EXIST {
            get {
                return ResourceManager.GetString("ID_WRKSET_EXIST", resourceCulture);
            }
        }
        
        public static string ID_WRKSET_NAME {
            get {
                return ResourceManager.GetString("ID_WRKSET_NAME", resourceCulture);
            }
        }
        
        public static string ID_WRKSETS {
            get {
                return ResourceManager.GetString("ID_WRKSETS", resourceCulture);
            }
        }
        
        public static string ID_WRONG_MAT {
            get {
                return ResourceManager.GetString("ID_WRONG_MAT", resourceCulture);
            }
        }
        
        public static string ID_WRONG_PAR {
            get {
                return ResourceManager.GetString("ID_WRONG_PAR", resourceCulture);
            }
        }
        
        public static string ID_WRONG_SYMB {
            get {
                return ResourceManager.GetString("ID_WRONG_SYMB", resourceCulture);
            }
        }
        
        public static string ID_WRONG_VALUE1 {
            get {
                return ResourceManager.GetString("ID_WRONG_VALUE1", resourceCulture);
            }
        }
        
        public static string ID_WRONG_VALUE2 {
            get {
                return ResourceManager.GetString("ID_WRONG_VALUE2", resourceCulture);
            }
        }
        
        public static string ID_WRONGT {
            get {
                return ResourceManager.GetString("ID_WRONGT", resourceCulture);
            }
        }
        
        public static string ID_YES {
            get {
                return ResourceManager.GetString("ID_YES", resourceCulture);
            }
        }
        
        public static string ID_YESALL {
            get {
                return ResourceManager.GetString("ID_YESALL", resourceCulture);
            }
        }
        
        public static string IDS_3D_PAN {
            get {
                return ResourceManager.GetString("IDS_3D_PAN", resourceCulture);
            }
        }
        
        public static string IDS_ABSENT_MATERIAL {
            get {
                return ResourceManager.GetString("IDS_ABSENT_MATERIAL", resourceCulture);
            }
        }
        
        public static string IDS_ACCESSORY_MAT {
            get {
                return ResourceManager.GetString("IDS_ACCESSORY_MAT", resourceCulture);
            }
        }
        
        public static string IDS_ADD {
            get {
                return ResourceManager.GetString("IDS_ADD", resourceCulture);
            }
        }
        
        public static string IDS_ADD_MAT {
            get {
                return ResourceManager.GetString("IDS_ADD_MAT", resourceCulture);
            }
        }
        
        public static string IDS_AFACET {
            get {
                return ResourceManager.GetString("IDS_AFACET", resourceCulture);
            }
        }
        
        public static string IDS_ALL_BOARDS {
            get {
                return ResourceManager.GetString("IDS_ALL_BOARDS", resourceCulture);
            }
        }
        
        public static string IDS_ALL_SAME {
            get {
                return ResourceManager.GetString("IDS_ALL_SAME", resourceCulture);
            }
        }
        
        public static string IDS_ALL_SUPPORTED {
            get {
                return ResourceManager.GetString("IDS_ALL_SUPPORTED", resourceCulture);
            }
        }
        
        public static string IDS_AMOUNT {
            get {
                return ResourceManager.GetString("IDS_AMOUNT", resourceCulture);
            }
        }
        
        public static string IDS_AND {
            get {
                return ResourceManager.GetString("IDS_AND", resourceCulture);
            }
        }
        
        public static string IDS_ANGLE {
            get {
                return ResourceManager.GetString("IDS_ANGLE", resourceCulture);
            }
        }
        
        public static string IDS_ANGLE_DESIGN {
            get {
                return ResourceManager.GetString("IDS_ANGLE_DESIGN", resourceCulture);
            }
        }
        
        public static string IDS_ANGLE_WRD {
            get {
                return ResourceManager.GetString("IDS_ANGLE_WRD", resourceCulture);
            }
        }
        
        public static string IDS_ANGLEARC {
            get {
                return ResourceManager.GetString("IDS_ANGLEARC", resourceCulture);
            }
        }
        
        public static string IDS_ANOTHER_C {
            get {
                return ResourceManager.GetString("IDS_ANOTHER_C", resourceCulture);
            }
        }
        
        public static string IDS_ANY_CODE {
            get {
                return ResourceManager.GetString("IDS_ANY_CODE", resourceCulture);
            }
        }
        
        public static string IDS_APP_CAP {
            get {
                return ResourceManager.GetString("IDS_APP_CAP", resourceCulture);
            }
        }
        
        public static string IDS_APPLY {
            get {
                return ResourceManager.GetString("IDS_APPLY", resourceCulture);
            }
        }
        
        public static string IDS_APPLY_TO {
            get {
                return ResourceManager.GetString("IDS_APPLY_TO", resourceCulture);
            }
        }
        
        public static string IDS_APPLY_TO_BEND {
            get {
                return ResourceManager.GetString("IDS_APPLY_TO_BEND", resourceCulture);
            }
        }
        
        public static string IDS_APPLY_TO_FIG {
            get {
                return ResourceManager.GetString("IDS_APPLY_TO_FIG", resourceCulture);
            }
        }
        
        public static string IDS_APPLY_TO_PROF {
            get {
                return ResourceManager.GetString("IDS_APPLY_TO_PROF", resourceCulture);
            }
        }
        
        public static string IDS_APPLY_TO_SMP {
            get {
                return ResourceManager.GetString("IDS_APPLY_TO_SMP", resourceCulture);
            }
        }
        
        public static string IDS_ASSORTMENT {
            get {
                return ResourceManager.GetString("IDS_ASSORTMENT", resourceCulture);
            }
        }
        
        public static string IDS_AUTO {
            get {
                return ResourceManager.GetString("IDS_AUTO", resourceCulture);
            }
        }
        
        public static string IDS_AUTO_NUM {
            get {
                return ResourceManager.GetString("IDS_AUTO_NUM", resourceCulture);
            }
        }
    }
}
