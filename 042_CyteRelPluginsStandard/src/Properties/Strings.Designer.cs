namespace CyteRel.Plugins.Standard.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Standard.Properties.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AlignmentString {
            get {
                return ResourceManager.GetString("AlignmentString", resourceCulture);
            }
        }
        
        internal static string AlignmentToolTip {
            get {
                return ResourceManager.GetString("AlignmentToolTip", resourceCulture);
            }
        }
        
        internal static string Angle3D {
            get {
                return ResourceManager.GetString("Angle3D", resourceCulture);
            }
        }
        
        internal static string AnnotationString {
            get {
                return ResourceManager.GetString("AnnotationString", resourceCulture);
            }
        }
        
        internal static string AxesCombineStr {
            get {
                return ResourceManager.GetString("AxesCombineStr", resourceCulture);
            }
        }
        
        internal static string AxesVievStr {
            get {
                return ResourceManager.GetString("AxesVievStr", resourceCulture);
            }
        }
        
        internal static string CompositContour {
            get {
                return ResourceManager.GetString("CompositContour", resourceCulture);
            }
        }
        
        internal static string DesignCategoty {
            get {
                return ResourceManager.GetString("DesignCategoty", resourceCulture);
            }
        }
        
        internal static string DraftString {
            get {
                return ResourceManager.GetString("DraftString", resourceCulture);
            }
        }
        
        internal static string Ending {
            get {
                return ResourceManager.GetString("Ending", resourceCulture);
            }
        }
        
        internal static string HDR_MeshVertexEditor {
            get {
                return ResourceManager.GetString("HDR_MeshVertexEditor", resourceCulture);
            }
        }
        
        internal static string HDR_Modelling {
            get {
                return ResourceManager.GetString("HDR_Modelling", resourceCulture);
            }
        }
        
        internal static string HDR_Surfaces {
            get {
                return ResourceManager.GetString("HDR_Surfaces", resourceCulture);
            }
        }
        
        internal static string ID_ANOTHER_CORNER {
            get {
                return ResourceManager.GetString("ID_ANOTHER_CORNER", resourceCulture);
            }
        }
        
        internal static string ID_ENTER_HIGH {
            get {
                return ResourceManager.GetString("ID_ENTER_HIGH", resourceCulture);
            }
        }
        
        internal static string ID_ENTER_HIGHOR_EQ {
            get {
                return ResourceManager.GetString("ID_ENTER_HIGHOR_EQ", resourceCulture);
            }
        }
        
        internal static string ID_SEL_OBJ_R_QUIT {
            get {
                return ResourceManager.GetString("ID_SEL_OBJ_R_QUIT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_EXPLODE {
            get {
                return ResourceManager.GetString("IDS_CAP_EXPLODE", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR {
            get {
                return ResourceManager.GetString("IDS_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_EXPLODE_tooltip {
            get {
                return ResourceManager.GetString("IDS_EXPLODE_tooltip", resourceCulture);
            }
        }
        
        internal static string IDS_OBJECT_TO_ALIGN {
            get {
                return ResourceManager.GetString("IDS_OBJECT_TO_ALIGN", resourceCulture);
            }
        }
        
        internal static string IDS_PROJECTOR_ERROR {
            get {
                return ResourceManager.GetString("IDS_PROJECTOR_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_OBJECT {
            get {
                return ResourceManager.GetString("IDS_SELECT_OBJECT", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_PATH {
            get {
                return ResourceManager.GetString("IDS_SELECT_PATH", resourceCulture);
            }
        }
        
        internal static string IDS_SETPOINT_N1 {
            get {
                return ResourceManager.GetString("IDS_SETPOINT_N1", resourceCulture);
            }
        }
        
        internal static string IDS_SETPOINT_N2 {
            get {
                return ResourceManager.GetString("IDS_SETPOINT_N2", resourceCulture);
            }
        }
        
        internal static string IDS_SETPOINT_N3 {
            get {
                return ResourceManager.GetString("IDS_SETPOINT_N3", resourceCulture);
            }
        }
        
        internal static string IDS_STATUS_SELPLINE {
            get {
                return ResourceManager.GetString("IDS_STATUS_SELPLINE", resourceCulture);
            }
        }
        
        internal static string IDS_TARGET_OBJECT {
            get {
                return ResourceManager.GetString("IDS_TARGET_OBJECT", resourceCulture);
            }
        }
        
        internal static string LineWidth {
            get {
                return ResourceManager.GetString("LineWidth", resourceCulture);
            }
        }
        
        internal static string ModellingString {
            get {
                return ResourceManager.GetString("ModellingString", resourceCulture);
            }
        }
        
        internal static string MorphedCone {
            get {
                return ResourceManager.GetString("MorphedCone", resourceCulture);
            }
        }
        
        internal static string MSG_ENTER_HIGH_EQ_VAL {
            get {
                return ResourceManager.GetString("MSG_ENTER_HIGH_EQ_VAL", resourceCulture);
            }
        }
        
        internal static string MSG_ENTER_HIGH_VAL {
            get {
                return ResourceManager.GetString("MSG_ENTER_HIGH_VAL", resourceCulture);
            }
        }
        
        internal static string MSG_MOVE {
            get {
                return ResourceManager.GetString("MSG_MOVE", resourceCulture);
            }
        }
        
        internal static string ObjectPlacerString {
            get {
                return ResourceManager.GetString("ObjectPlacerString", resourceCulture);
            }
        }
        
        internal static string ObjectRotator {
            get {
                return ResourceManager.GetString("ObjectRotator", resourceCulture);
            }
        }
        
        internal static string Objects {
            get {
                return ResourceManager.GetString("Objects", resourceCulture);
            }
        }
        
        internal static string ParsedLayerName {
            get {
                return ResourceManager.GetString("ParsedLayerName", resourceCulture);
            }
        }
        
        internal static string Plugins {
            get {
                return ResourceManager.GetString("Plugins", resourceCulture);
            }
        }
        
        internal static string PolylineProjection {
            get {
                return ResourceManager.GetString("PolylineProjection", resourceCulture);
            }
        }
        
        internal static string SpiralString {
            get {
                return ResourceManager.GetString("SpiralString", resourceCulture);
            }
        }
        
        internal static string Stairs {
            get {
                return ResourceManager.GetString("Stairs", resourceCulture);
            }
        }
        
        internal static string StairsToolTip {
            get {
                return ResourceManager.GetString("StairsToolTip", resourceCulture);
            }
        }
        
        internal static string StudioString {
            get {
                return ResourceManager.GetString("StudioString", resourceCulture);
            }
        }
        
        internal static string Surfaces {
            get {
                return ResourceManager.GetString("Surfaces", resourceCulture);
            }
        }
        
        internal static string SweepCone {
            get {
                return ResourceManager.GetString("SweepCone", resourceCulture);
            }
        }
        
        internal static string TangCirclesBy2Line {
            get {
                return ResourceManager.GetString("TangCirclesBy2Line", resourceCulture);
            }
        }
        
        internal static string Tangent {
            get {
                return ResourceManager.GetString("Tangent", resourceCulture);
            }
        }
        
        internal static string TangentBy2Arcs {
            get {
                return ResourceManager.GetString("TangentBy2Arcs", resourceCulture);
            }
        }
        
        internal static string TangentFromPoint {
            get {
                return ResourceManager.GetString("TangentFromPoint", resourceCulture);
            }
        }
        
        internal static string TangentInPoint {
            get {
                return ResourceManager.GetString("TangentInPoint", resourceCulture);
            }
        }
        
        internal static string ToolsString {
            get {
                return ResourceManager.GetString("ToolsString", resourceCulture);
            }
        }
        
        internal static string Transform {
            get {
                return ResourceManager.GetString("Transform", resourceCulture);
            }
        }
        
        internal static string UnifyNormals {
            get {
                return ResourceManager.GetString("UnifyNormals", resourceCulture);
            }
        }
        
        internal static string UnifyNormalsToolTip {
            get {
                return ResourceManager.GetString("UnifyNormalsToolTip", resourceCulture);
            }
        }
        
        internal static string VertexBlockBendStr {
            get {
                return ResourceManager.GetString("VertexBlockBendStr", resourceCulture);
            }
        }
        
        internal static string VertexBlockMoveStr {
            get {
                return ResourceManager.GetString("VertexBlockMoveStr", resourceCulture);
            }
        }
        
        internal static string VertexBlockRotateStr {
            get {
                return ResourceManager.GetString("VertexBlockRotateStr", resourceCulture);
            }
        }
        
        internal static string VertexBlockScaleStr {
            get {
                return ResourceManager.GetString("VertexBlockScaleStr", resourceCulture);
            }
        }
        
        internal static string VertexBlockTwistStr {
            get {
                return ResourceManager.GetString("VertexBlockTwistStr", resourceCulture);
            }
        }
        
        internal static string VertexMoveStr {
            get {
                return ResourceManager.GetString("VertexMoveStr", resourceCulture);
            }
        }
    }
}
