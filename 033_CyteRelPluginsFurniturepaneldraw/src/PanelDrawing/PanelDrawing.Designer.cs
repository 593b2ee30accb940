#pragma warning disable 1591

namespace PanelDrawing {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class PanelDrawing {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PanelDrawing() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PanelDrawing.PanelDrawing", typeof(PanelDrawing).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error reading file.
        /// </summary>
        internal static string FileReadError {
            get {
                return ResourceManager.GetString("FileReadError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error writing file.
        /// </summary>
        internal static string FileWriteError {
            get {
                return ResourceManager.GetString("FileWriteError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full names.
        /// </summary>
        internal static string FullNames {
            get {
                return ResourceManager.GetString("FullNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All boards.
        /// </summary>
        internal static string ID_ALL_BOARDS {
            get {
                return ResourceManager.GetString("ID_ALL_BOARDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Angle.
        /// </summary>
        internal static string ID_ANG {
            get {
                return ResourceManager.GetString("ID_ANG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Assistant_Panel.
        /// </summary>
        internal static string ID_APP_NAME {
            get {
                return ResourceManager.GetString("ID_APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel table.
        /// </summary>
        internal static string ID_APP_NAME_TT {
            get {
                return ResourceManager.GetString("ID_APP_NAME_TT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Automatically generate code.
        /// </summary>
        internal static string ID_AUTO_NAME_CODE {
            get {
                return ResourceManager.GetString("ID_AUTO_NAME_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back material.
        /// </summary>
        internal static string ID_BACK_MAT_TABLE {
            get {
                return ResourceManager.GetString("ID_BACK_MAT_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to face drilling.
        /// </summary>
        internal static string ID_BACK_TO_FACE_ADD {
            get {
                return ResourceManager.GetString("ID_BACK_TO_FACE_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back to face.
        /// </summary>
        internal static string ID_BACK_TO_FACE_TABLE {
            get {
                return ResourceManager.GetString("ID_BACK_TO_FACE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base point.
        /// </summary>
        internal static string ID_BASE_POINT {
            get {
                return ResourceManager.GetString("ID_BASE_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bent.
        /// </summary>
        internal static string ID_BENT {
            get {
                return ResourceManager.GetString("ID_BENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bent by plane.
        /// </summary>
        internal static string ID_BENT_BY_PLASE {
            get {
                return ResourceManager.GetString("ID_BENT_BY_PLASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BndPath.
        /// </summary>
        internal static string ID_BNDPATH {
            get {
                return ResourceManager.GetString("ID_BNDPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size code.
        /// </summary>
        internal static string ID_BOARD_CODE {
            get {
                return ResourceManager.GetString("ID_BOARD_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel code.
        /// </summary>
        internal static string ID_BOARD_NAME {
            get {
                return ResourceManager.GetString("ID_BOARD_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel quantity.
        /// </summary>
        internal static string ID_BOARD_QTY {
            get {
                return ResourceManager.GetString("ID_BOARD_QTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panels.
        /// </summary>
        internal static string ID_BOARDS_CAP {
            get {
                return ResourceManager.GetString("ID_BOARDS_CAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Down.
        /// </summary>
        internal static string ID_BOTM {
            get {
                return ResourceManager.GetString("ID_BOTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This dimension.
        /// </summary>
        internal static string ID_BOXDIM {
            get {
                return ResourceManager.GetString("ID_BOXDIM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string ID_CANCEL {
            get {
                return ResourceManager.GetString("ID_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Capacity.
        /// </summary>
        internal static string ID_CAP_TABLE {
            get {
                return ResourceManager.GetString("ID_CAP_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check.
        /// </summary>
        internal static string ID_CHECK {
            get {
                return ResourceManager.GetString("ID_CHECK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        internal static string ID_CODE_TABLE {
            get {
                return ResourceManager.GetString("ID_CODE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        internal static string ID_CONFIRME {
            get {
                return ResourceManager.GetString("ID_CONFIRME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A continuous mode requires the mechanical properties to be set..
        /// </summary>
        internal static string ID_CONT_WRK_MSG {
            get {
                return ResourceManager.GetString("ID_CONT_WRK_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core material.
        /// </summary>
        internal static string ID_CORE_MAT_TABLE {
            get {
                return ResourceManager.GetString("ID_CORE_MAT_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        internal static string ID_CREATE {
            get {
                return ResourceManager.GetString("ID_CREATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create table.
        /// </summary>
        internal static string ID_CREATE_TBL {
            get {
                return ResourceManager.GetString("ID_CREATE_TBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string ID_DEFAULT {
            get {
                return ResourceManager.GetString("ID_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete selected.
        /// </summary>
        internal static string ID_DEL_SEL {
            get {
                return ResourceManager.GetString("ID_DEL_SEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Just make the process of deletion?.
        /// </summary>
        internal static string ID_DELETE_MSG {
            get {
                return ResourceManager.GetString("ID_DELETE_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string ID_DESCRIPTION {
            get {
                return ResourceManager.GetString("ID_DESCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Designation.
        /// </summary>
        internal static string ID_DESIGNATION {
            get {
                return ResourceManager.GetString("ID_DESIGNATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Developer.
        /// </summary>
        internal static string ID_DEVELOP {
            get {
                return ResourceManager.GetString("ID_DEVELOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diameter.
        /// </summary>
        internal static string ID_DIAM_TABLE {
            get {
                return ResourceManager.GetString("ID_DIAM_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A - B.
        /// </summary>
        internal static string ID_DIR_A_B {
            get {
                return ResourceManager.GetString("ID_DIR_A_B", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A - greater length.
        /// </summary>
        internal static string ID_DIR_BIGER_FIRST {
            get {
                return ResourceManager.GetString("ID_DIR_BIGER_FIRST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A.
        /// </summary>
        internal static string ID_DIR_FORMAT_A {
            get {
                return ResourceManager.GetString("ID_DIR_FORMAT_A", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greater lenght.
        /// </summary>
        internal static string ID_DIR_FORMAT_BIGER {
            get {
                return ResourceManager.GetString("ID_DIR_FORMAT_BIGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Along texture.
        /// </summary>
        internal static string ID_DIR_FORMAT_TEXTURE {
            get {
                return ResourceManager.GetString("ID_DIR_FORMAT_TEXTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Direction.
        /// </summary>
        internal static string ID_DIR_SHORT_TABLE {
            get {
                return ResourceManager.GetString("ID_DIR_SHORT_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Milling direction.
        /// </summary>
        internal static string ID_DIR_TABLE {
            get {
                return ResourceManager.GetString("ID_DIR_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Across texture.
        /// </summary>
        internal static string ID_DIR_TEXTURE {
            get {
                return ResourceManager.GetString("ID_DIR_TEXTURE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 1 side.
        /// </summary>
        internal static string ID_DIRECT_ONE {
            get {
                return ResourceManager.GetString("ID_DIRECT_ONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 2 side.
        /// </summary>
        internal static string ID_DIRECT_TWO {
            get {
                return ResourceManager.GetString("ID_DIRECT_TWO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        internal static string ID_DRAW_BACK {
            get {
                return ResourceManager.GetString("ID_DRAW_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back side.
        /// </summary>
        internal static string ID_DRAW_BACK_FULL {
            get {
                return ResourceManager.GetString("ID_DRAW_BACK_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back holes.
        /// </summary>
        internal static string ID_DRAW_BACK_HOLE {
            get {
                return ResourceManager.GetString("ID_DRAW_BACK_HOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel size.
        /// </summary>
        internal static string ID_DRAW_BLANKSIZE {
            get {
                return ResourceManager.GetString("ID_DRAW_BLANKSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge.
        /// </summary>
        internal static string ID_DRAW_EDGE {
            get {
                return ResourceManager.GetString("ID_DRAW_EDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge holes.
        /// </summary>
        internal static string ID_DRAW_EDGE_HOLE {
            get {
                return ResourceManager.GetString("ID_DRAW_EDGE_HOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generation panel complete.
        /// </summary>
        internal static string ID_DRAW_END_MSG {
            get {
                return ResourceManager.GetString("ID_DRAW_END_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Front.
        /// </summary>
        internal static string ID_DRAW_FACE {
            get {
                return ResourceManager.GetString("ID_DRAW_FACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face side.
        /// </summary>
        internal static string ID_DRAW_FACE_FULL {
            get {
                return ResourceManager.GetString("ID_DRAW_FACE_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face holes.
        /// </summary>
        internal static string ID_DRAW_FACE_HOLE {
            get {
                return ResourceManager.GetString("ID_DRAW_FACE_HOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Component holes.
        /// </summary>
        internal static string ID_DRAW_FUR_HOLE {
            get {
                return ResourceManager.GetString("ID_DRAW_FUR_HOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holes position.
        /// </summary>
        internal static string ID_DRAW_HOLEPOS {
            get {
                return ResourceManager.GetString("ID_DRAW_HOLEPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holes.
        /// </summary>
        internal static string ID_DRAW_HOLES {
            get {
                return ResourceManager.GetString("ID_DRAW_HOLES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part size.
        /// </summary>
        internal static string ID_DRAW_PANELSIZE {
            get {
                return ResourceManager.GetString("ID_DRAW_PANELSIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tally.
        /// </summary>
        internal static string ID_DRAW_QTY_FULL {
            get {
                return ResourceManager.GetString("ID_DRAW_QTY_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table of views.
        /// </summary>
        internal static string ID_DRAW_TABLEDR {
            get {
                return ResourceManager.GetString("ID_DRAW_TABLEDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Detail.
        /// </summary>
        internal static string ID_DRAW_TITLE {
            get {
                return ResourceManager.GetString("ID_DRAW_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom contour.
        /// </summary>
        internal static string ID_DRAW_USERBND {
            get {
                return ResourceManager.GetString("ID_DRAW_USERBND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid.
        /// </summary>
        internal static string ID_DRAWGRID {
            get {
                return ResourceManager.GetString("ID_DRAWGRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drawing sheet.
        /// </summary>
        internal static string ID_DRAWING_PAGE {
            get {
                return ResourceManager.GetString("ID_DRAWING_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge on back side.
        /// </summary>
        internal static string ID_EDGE_MAT_BACK {
            get {
                return ResourceManager.GetString("ID_EDGE_MAT_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge on front side.
        /// </summary>
        internal static string ID_EDGE_MAT_FACE {
            get {
                return ResourceManager.GetString("ID_EDGE_MAT_FACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate 180⁰.
        /// </summary>
        internal static string ID_EDGE_R180 {
            get {
                return ResourceManager.GetString("ID_EDGE_R180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate 90⁰.
        /// </summary>
        internal static string ID_EDGE_R90 {
            get {
                return ResourceManager.GetString("ID_EDGE_R90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotate.
        /// </summary>
        internal static string ID_EDGE_ROTATE {
            get {
                return ResourceManager.GetString("ID_EDGE_ROTATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Size.
        /// </summary>
        internal static string ID_EDGE_SIZE {
            get {
                return ResourceManager.GetString("ID_EDGE_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge size.
        /// </summary>
        internal static string ID_EDGE_SL {
            get {
                return ResourceManager.GetString("ID_EDGE_SL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of assigned edges.
        /// </summary>
        internal static string ID_EDGE_TABLE {
            get {
                return ResourceManager.GetString("ID_EDGE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        internal static string ID_EDIT {
            get {
                return ResourceManager.GetString("ID_EDIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enter the sequence number.
        /// </summary>
        internal static string ID_ENTER_NUMBER {
            get {
                return ResourceManager.GetString("ID_ENTER_NUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please delete the all the operations and enter a title..
        /// </summary>
        internal static string ID_EQ_NAME_MSG {
            get {
                return ResourceManager.GetString("ID_EQ_NAME_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face material.
        /// </summary>
        internal static string ID_FACE_MAT_TABLE {
            get {
                return ResourceManager.GetString("ID_FACE_MAT_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face to back drilling.
        /// </summary>
        internal static string ID_FACE_TO_BACK_ADD {
            get {
                return ResourceManager.GetString("ID_FACE_TO_BACK_ADD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Face to back.
        /// </summary>
        internal static string ID_FACE_TO_BACK_TABLE {
            get {
                return ResourceManager.GetString("ID_FACE_TO_BACK_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factory.
        /// </summary>
        internal static string ID_FACTORY {
            get {
                return ResourceManager.GetString("ID_FACTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Figured shelf `grid.
        /// </summary>
        internal static string ID_FIG_BOARD_GRID {
            get {
                return ResourceManager.GetString("ID_FIG_BOARD_GRID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Plane layer.
        /// </summary>
        internal static string ID_FM_MAT_PLANE {
            get {
                return ResourceManager.GetString("ID_FM_MAT_PLANE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font.
        /// </summary>
        internal static string ID_FONT {
            get {
                return ResourceManager.GetString("ID_FONT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sheet format.
        /// </summary>
        internal static string ID_FORMAT {
            get {
                return ResourceManager.GetString("ID_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal.
        /// </summary>
        internal static string ID_FORMAT_HORZ {
            get {
                return ResourceManager.GetString("ID_FORMAT_HORZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Title.
        /// </summary>
        internal static string ID_FORMAT_PAGE {
            get {
                return ResourceManager.GetString("ID_FORMAT_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical.
        /// </summary>
        internal static string ID_FORMAT_VERT {
            get {
                return ResourceManager.GetString("ID_FORMAT_VERT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From the base.
        /// </summary>
        internal static string ID_FROMBASE {
            get {
                return ResourceManager.GetString("ID_FROMBASE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From the edge.
        /// </summary>
        internal static string ID_FROMEDGE {
            get {
                return ResourceManager.GetString("ID_FROMEDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GOST.
        /// </summary>
        internal static string ID_GOST {
            get {
                return ResourceManager.GetString("ID_GOST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid.
        /// </summary>
        internal static string ID_GRIDSTEP {
            get {
                return ResourceManager.GetString("ID_GRIDSTEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blind drilling.
        /// </summary>
        internal static string ID_HOLE_EDGE_Z_DEEPING {
            get {
                return ResourceManager.GetString("ID_HOLE_EDGE_Z_DEEPING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Holes on the edge.
        /// </summary>
        internal static string ID_HOLE_OTV {
            get {
                return ResourceManager.GetString("ID_HOLE_OTV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drilling parameters.
        /// </summary>
        internal static string ID_HOLE_PARAM {
            get {
                return ResourceManager.GetString("ID_HOLE_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hole table.
        /// </summary>
        internal static string ID_HOLE_TABLE {
            get {
                return ResourceManager.GetString("ID_HOLE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inscription.
        /// </summary>
        internal static string ID_INSCRIPTION {
            get {
                return ResourceManager.GetString("ID_INSCRIPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Approved by.
        /// </summary>
        internal static string ID_ISO_APPROVED_BY {
            get {
                return ResourceManager.GetString("ID_ISO_APPROVED_BY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Checked by.
        /// </summary>
        internal static string ID_ISO_CHECKED_BY {
            get {
                return ResourceManager.GetString("ID_ISO_CHECKED_BY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Developed by.
        /// </summary>
        internal static string ID_ISO_DESIGN_BY {
            get {
                return ResourceManager.GetString("ID_ISO_DESIGN_BY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factory.
        /// </summary>
        internal static string ID_ISO_FACTORY {
            get {
                return ResourceManager.GetString("ID_ISO_FACTORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scale.
        /// </summary>
        internal static string ID_ISO_SCALE {
            get {
                return ResourceManager.GetString("ID_ISO_SCALE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        internal static string ID_ISO_SHEET {
            get {
                return ResourceManager.GetString("ID_ISO_SHEET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sheets.
        /// </summary>
        internal static string ID_ISO_SHEETS {
            get {
                return ResourceManager.GetString("ID_ISO_SHEETS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Code.
        /// </summary>
        internal static string ID_L_CODE {
            get {
                return ResourceManager.GetString("ID_L_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Designation.
        /// </summary>
        internal static string ID_L_NAME {
            get {
                return ResourceManager.GetString("ID_L_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto generate code.
        /// </summary>
        internal static string ID_L_NAME_CODE {
            get {
                return ResourceManager.GetString("ID_L_NAME_CODE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Middle name.
        /// </summary>
        internal static string ID_L_NAME_SINGLE {
            get {
                return ResourceManager.GetString("ID_L_NAME_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom name.
        /// </summary>
        internal static string ID_L_NAME_SINGLE_DEFAULT {
            get {
                return ResourceManager.GetString("ID_L_NAME_SINGLE_DEFAULT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layer.
        /// </summary>
        internal static string ID_LAYER {
            get {
                return ResourceManager.GetString("ID_LAYER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        internal static string ID_LAYER_COMMENT {
            get {
                return ResourceManager.GetString("ID_LAYER_COMMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Refresh.
        /// </summary>
        internal static string ID_LAYERS_REFRESH {
            get {
                return ResourceManager.GetString("ID_LAYERS_REFRESH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left margin.
        /// </summary>
        internal static string ID_LEFTM {
            get {
                return ResourceManager.GetString("ID_LEFTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lines.
        /// </summary>
        internal static string ID_LINES {
            get {
                return ResourceManager.GetString("ID_LINES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Margins.
        /// </summary>
        internal static string ID_MARGIN {
            get {
                return ResourceManager.GetString("ID_MARGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MatPlaneGrPath.
        /// </summary>
        internal static string ID_MATPATH {
            get {
                return ResourceManager.GetString("ID_MATPATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimal holes length.
        /// </summary>
        internal static string ID_MINHOLELEN {
            get {
                return ResourceManager.GetString("ID_MINHOLELEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The dimensions of the unit microns.
        /// </summary>
        internal static string ID_MM_DIM_TABLE {
            get {
                return ResourceManager.GetString("ID_MM_DIM_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unit of measurement for microns.
        /// </summary>
        internal static string ID_MM_TABLE {
            get {
                return ResourceManager.GetString("ID_MM_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N.
        /// </summary>
        internal static string ID_NCTRL {
            get {
                return ResourceManager.GetString("ID_NCTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no editing material..
        /// </summary>
        internal static string ID_NO_MAT_TABLE {
            get {
                return ResourceManager.GetString("ID_NO_MAT_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Equipment name is not specified.
        /// </summary>
        internal static string ID_NO_NAME_MSG {
            get {
                return ResourceManager.GetString("ID_NO_NAME_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #.
        /// </summary>
        internal static string ID_NUM_SIGN {
            get {
                return ResourceManager.GetString("ID_NUM_SIGN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to #.
        /// </summary>
        internal static string ID_NUM_TABLE {
            get {
                return ResourceManager.GetString("ID_NUM_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OK.
        /// </summary>
        internal static string ID_OK {
            get {
                return ResourceManager.GetString("ID_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Surface direction.
        /// </summary>
        internal static string ID_PANEL_DIR {
            get {
                return ResourceManager.GetString("ID_PANEL_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Panel list.
        /// </summary>
        internal static string ID_PANEL_TABLE {
            get {
                return ResourceManager.GetString("ID_PANEL_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Designation.
        /// </summary>
        internal static string ID_PARAM_DESIGNATION {
            get {
                return ResourceManager.GetString("ID_PARAM_DESIGNATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exists.
        /// </summary>
        internal static string ID_PARAM_EXIST {
            get {
                return ResourceManager.GetString("ID_PARAM_EXIST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parameters.
        /// </summary>
        internal static string ID_PARAMETERS {
            get {
                return ResourceManager.GetString("ID_PARAMETERS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pieces.
        /// </summary>
        internal static string ID_PIECES {
            get {
                return ResourceManager.GetString("ID_PIECES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No panels.
        /// </summary>
        internal static string ID_PROJ_NO_BOARDS {
            get {
                return ResourceManager.GetString("ID_PROJ_NO_BOARDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table of project.
        /// </summary>
        internal static string ID_PROJECT_TABLE {
            get {
                return ResourceManager.GetString("ID_PROJECT_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Radius.
        /// </summary>
        internal static string ID_RADIUS {
            get {
                return ResourceManager.GetString("ID_RADIUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actual.
        /// </summary>
        internal static string ID_REAL_SIZE {
            get {
                return ResourceManager.GetString("ID_REAL_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Actual holes.
        /// </summary>
        internal static string ID_REALHOLE {
            get {
                return ResourceManager.GetString("ID_REALHOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reduction.
        /// </summary>
        internal static string ID_REDUCTIVE {
            get {
                return ResourceManager.GetString("ID_REDUCTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rename.
        /// </summary>
        internal static string ID_RENAME {
            get {
                return ResourceManager.GetString("ID_RENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back.
        /// </summary>
        internal static string ID_REPORT_RET {
            get {
                return ResourceManager.GetString("ID_REPORT_RET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Right margin.
        /// </summary>
        internal static string ID_RIGHTM {
            get {
                return ResourceManager.GetString("ID_RIGHTM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Section.
        /// </summary>
        internal static string ID_SECTION {
            get {
                return ResourceManager.GetString("ID_SECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sections.
        /// </summary>
        internal static string ID_SECTIONS {
            get {
                return ResourceManager.GetString("ID_SECTIONS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select all.
        /// </summary>
        internal static string ID_SEL_ALL {
            get {
                return ResourceManager.GetString("ID_SEL_ALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select panels.
        /// </summary>
        internal static string ID_SEL_BOARDS {
            get {
                return ResourceManager.GetString("ID_SEL_BOARDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select panels for building drawings.
        /// </summary>
        internal static string ID_SEL_BOARDS_DRW {
            get {
                return ResourceManager.GetString("ID_SEL_BOARDS_DRW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select panels for building tables.
        /// </summary>
        internal static string ID_SEL_BOARDS_TBL {
            get {
                return ResourceManager.GetString("ID_SEL_BOARDS_TBL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select new.
        /// </summary>
        internal static string ID_SELECT_NEW {
            get {
                return ResourceManager.GetString("ID_SELECT_NEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select old.
        /// </summary>
        internal static string ID_SELECT_OLD {
            get {
                return ResourceManager.GetString("ID_SELECT_OLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Series.
        /// </summary>
        internal static string ID_SERIESPOS {
            get {
                return ResourceManager.GetString("ID_SERIESPOS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set drawing parameters.
        /// </summary>
        internal static string ID_SET_DRAW_PARAM {
            get {
                return ResourceManager.GetString("ID_SET_DRAW_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        internal static string ID_SHOW {
            get {
                return ResourceManager.GetString("ID_SHOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show panels.
        /// </summary>
        internal static string ID_SHOW_BOARD {
            get {
                return ResourceManager.GetString("ID_SHOW_BOARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol for holes.
        /// </summary>
        internal static string ID_SIGNHOLE {
            get {
                return ResourceManager.GetString("ID_SIGNHOLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dimension.
        /// </summary>
        internal static string ID_SIZE_TABLE {
            get {
                return ResourceManager.GetString("ID_SIZE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter of edge.
        /// </summary>
        internal static string ID_START_EDGE_CHAR {
            get {
                return ResourceManager.GetString("ID_START_EDGE_CHAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Value step.
        /// </summary>
        internal static string ID_STEP_VAL {
            get {
                return ResourceManager.GetString("ID_STEP_VAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distance between drilled holes.
        /// </summary>
        internal static string ID_STROKELEN {
            get {
                return ResourceManager.GetString("ID_STROKELEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sheets.
        /// </summary>
        internal static string ID_SURFACE_TABLE {
            get {
                return ResourceManager.GetString("ID_SURFACE_TABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All.
        /// </summary>
        internal static string ID_SWEEP_FULL {
            get {
                return ResourceManager.GetString("ID_SWEEP_FULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save CSV file.
        /// </summary>
        internal static string ID_TABLE_CSV {
            get {
                return ResourceManager.GetString("ID_TABLE_CSV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Output the table.
        /// </summary>
        internal static string ID_TABLE_OUTPUT {
            get {
                return ResourceManager.GetString("ID_TABLE_OUTPUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text and textures.
        /// </summary>
        internal static string ID_TABLE_TEXT {
            get {
                return ResourceManager.GetString("ID_TABLE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Generation panel tables complete.
        /// </summary>
        internal static string ID_TBL_END_MSG {
            get {
                return ResourceManager.GetString("ID_TBL_END_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to T.
        /// </summary>
        internal static string ID_TCTRL {
            get {
                return ResourceManager.GetString("ID_TCTRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Through drilling.
        /// </summary>
        internal static string ID_THROUGH {
            get {
                return ResourceManager.GetString("ID_THROUGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Top.
        /// </summary>
        internal static string ID_TOPM {
            get {
                return ResourceManager.GetString("ID_TOPM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part not used.
        /// </summary>
        internal static string ID_TRY_AGAIN {
            get {
                return ResourceManager.GetString("ID_TRY_AGAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string ID_TYPE_F {
            get {
                return ResourceManager.GetString("ID_TYPE_F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Step.
        /// </summary>
        internal static string ID_USESTEP {
            get {
                return ResourceManager.GetString("ID_USESTEP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show panels.
        /// </summary>
        internal static string ID_VIS_BOARDS {
            get {
                return ResourceManager.GetString("ID_VIS_BOARDS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait ....
        /// </summary>
        internal static string ID_WAIT_MSG {
            get {
                return ResourceManager.GetString("ID_WAIT_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating drawing.
        /// </summary>
        internal static string IDS_DRAWING {
            get {
                return ResourceManager.GetString("IDS_DRAWING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Short names.
        /// </summary>
        internal static string ShortNames {
            get {
                return ResourceManager.GetString("ShortNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edge.
        /// </summary>
        internal static string STR_HOLE_OTV {
            get {
                return ResourceManager.GetString("STR_HOLE_OTV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set milling. Click to cancel.
        /// </summary>
        internal static string TT_CheckDrilling {
            get {
                return ResourceManager.GetString("TT_CheckDrilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check for holes. Click to cancel.
        /// </summary>
        internal static string TT_CheckHoles {
            get {
                return ResourceManager.GetString("TT_CheckHoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set milling. Click to cancel.
        /// </summary>
        internal static string TT_CheckMilling {
            get {
                return ResourceManager.GetString("TT_CheckMilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set milling. Click to cancel.
        /// </summary>
        internal static string TT_CheckSawcut {
            get {
                return ResourceManager.GetString("TT_CheckSawcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add milling. Click to select.
        /// </summary>
        internal static string TT_NotCheckDrilling {
            get {
                return ResourceManager.GetString("TT_NotCheckDrilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add drilling. Click to select.
        /// </summary>
        internal static string TT_NotCheckHoles {
            get {
                return ResourceManager.GetString("TT_NotCheckHoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add milling. Click to select.
        /// </summary>
        internal static string TT_NotCheckMilling {
            get {
                return ResourceManager.GetString("TT_NotCheckMilling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add milling. Click to select.
        /// </summary>
        internal static string TT_NotCheckSawcut {
            get {
                return ResourceManager.GetString("TT_NotCheckSawcut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not use plate bent.
        /// </summary>
        internal static string TT_NotUseBentBoards {
            get {
                return ResourceManager.GetString("TT_NotUseBentBoards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not use plates processing contour.
        /// </summary>
        internal static string TT_NotUseFigBoards {
            get {
                return ResourceManager.GetString("TT_NotUseFigBoards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not use plates processing cuts.
        /// </summary>
        internal static string TT_NotUseSimpleBoards {
            get {
                return ResourceManager.GetString("TT_NotUseSimpleBoards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use bent plate.
        /// </summary>
        internal static string TT_UseBentBoards {
            get {
                return ResourceManager.GetString("TT_UseBentBoards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Using plate processing contour.
        /// </summary>
        internal static string TT_UseFigBoards {
            get {
                return ResourceManager.GetString("TT_UseFigBoards", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Use plate processing cut.
        /// </summary>
        internal static string TT_UseSimpleBoards {
            get {
                return ResourceManager.GetString("TT_UseSimpleBoards", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
