namespace CyteRel.Plugins.Standard.Surfaces.Editors {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан с помощью StronglyTypedResourceBuilder
    // класс с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и перезапустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Messages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Messages() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Standard.Surfaces.Editors.Messages", typeof(Messages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        internal static string CreateEnvelopingLines {
            get {
                return ResourceManager.GetString("CreateEnvelopingLines", resourceCulture);
            }
        }
        
        internal static string CreateGeneratingLines {
            get {
                return ResourceManager.GetString("CreateGeneratingLines", resourceCulture);
            }
        }
        
        internal static string Equidistant {
            get {
                return ResourceManager.GetString("Equidistant", resourceCulture);
            }
        }
        
        internal static string ExpectedClosedContour {
            get {
                return ResourceManager.GetString("ExpectedClosedContour", resourceCulture);
            }
        }
        
        internal static string ExpectedOpenContour {
            get {
                return ResourceManager.GetString("ExpectedOpenContour", resourceCulture);
            }
        }
        
        internal static string FourBordersSurface {
            get {
                return ResourceManager.GetString("FourBordersSurface", resourceCulture);
            }
        }
        
        internal static string FourBorderSurface {
            get {
                return ResourceManager.GetString("FourBorderSurface", resourceCulture);
            }
        }
        
        internal static string IDS_ANOTHER_CORNER {
            get {
                return ResourceManager.GetString("IDS_ANOTHER_CORNER", resourceCulture);
            }
        }
        
        internal static string IDS_BASE_LINE_END {
            get {
                return ResourceManager.GetString("IDS_BASE_LINE_END", resourceCulture);
            }
        }
        
        internal static string IDS_BASE_POINT {
            get {
                return ResourceManager.GetString("IDS_BASE_POINT", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_CROSS {
            get {
                return ResourceManager.GetString("IDS_CAP_CROSS", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_CROSSVISIBILITY {
            get {
                return ResourceManager.GetString("IDS_CAP_CROSSVISIBILITY", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_CURRENTSURFACE {
            get {
                return ResourceManager.GetString("IDS_CAP_CURRENTSURFACE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_LENGTH {
            get {
                return ResourceManager.GetString("IDS_CAP_LENGTH", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_LENGTHVISIBILITY {
            get {
                return ResourceManager.GetString("IDS_CAP_LENGTHVISIBILITY", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_NOSURFACE {
            get {
                return ResourceManager.GetString("IDS_CAP_NOSURFACE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_OCONTOUR {
            get {
                return ResourceManager.GetString("IDS_CAP_OCONTOUR", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_OSURFACE {
            get {
                return ResourceManager.GetString("IDS_CAP_OSURFACE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_TOOL_SELECTSURFACE {
            get {
                return ResourceManager.GetString("IDS_CAP_TOOL_SELECTSURFACE", resourceCulture);
            }
        }
        
        internal static string IDS_CAP_VIS_CAPTION_TWO {
            get {
                return ResourceManager.GetString("IDS_CAP_VIS_CAPTION_TWO", resourceCulture);
            }
        }
        
        internal static string IDS_FIRST_CORNER {
            get {
                return ResourceManager.GetString("IDS_FIRST_CORNER", resourceCulture);
            }
        }
        
        internal static string IDS_INITIALIZATION_ERROR {
            get {
                return ResourceManager.GetString("IDS_INITIALIZATION_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_INTERSECTION_ERROR {
            get {
                return ResourceManager.GetString("IDS_INTERSECTION_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_MATH_ERROR {
            get {
                return ResourceManager.GetString("IDS_MATH_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_NOTENOUGH_ARG {
            get {
                return ResourceManager.GetString("IDS_NOTENOUGH_ARG", resourceCulture);
            }
        }
        
        internal static string IDS_ROTATION_ANGLE {
            get {
                return ResourceManager.GetString("IDS_ROTATION_ANGLE", resourceCulture);
            }
        }
        
        internal static string IDS_ROTATION_CENTRE {
            get {
                return ResourceManager.GetString("IDS_ROTATION_CENTRE", resourceCulture);
            }
        }
        
        internal static string IDS_SCALE {
            get {
                return ResourceManager.GetString("IDS_SCALE", resourceCulture);
            }
        }
        
        internal static string IDS_SECOND_POINT {
            get {
                return ResourceManager.GetString("IDS_SECOND_POINT", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_ARC {
            get {
                return ResourceManager.GetString("IDS_SELECT_ARC", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_AXIS {
            get {
                return ResourceManager.GetString("IDS_SELECT_AXIS", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_CONTOUR {
            get {
                return ResourceManager.GetString("IDS_SELECT_CONTOUR", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_OBJECT {
            get {
                return ResourceManager.GetString("IDS_SELECT_OBJECT", resourceCulture);
            }
        }
        
        internal static string IDS_SELECT_VERTS {
            get {
                return ResourceManager.GetString("IDS_SELECT_VERTS", resourceCulture);
            }
        }
        
        internal static string IDS_SPLINE_SURFACE_ERROR {
            get {
                return ResourceManager.GetString("IDS_SPLINE_SURFACE_ERROR", resourceCulture);
            }
        }
        
        internal static string IDS_WELCOME {
            get {
                return ResourceManager.GetString("IDS_WELCOME", resourceCulture);
            }
        }
        
        internal static string IntersectionError {
            get {
                return ResourceManager.GetString("IntersectionError", resourceCulture);
            }
        }
        
        internal static string MeshBody {
            get {
                return ResourceManager.GetString("MeshBody", resourceCulture);
            }
        }
        
        internal static string MeshBorder {
            get {
                return ResourceManager.GetString("MeshBorder", resourceCulture);
            }
        }
        
        internal static string MultilineSurface {
            get {
                return ResourceManager.GetString("MultilineSurface", resourceCulture);
            }
        }
        
        internal static string SelectDirectingCurve {
            get {
                return ResourceManager.GetString("SelectDirectingCurve", resourceCulture);
            }
        }
        
        internal static string SelectGeneratingCurve {
            get {
                return ResourceManager.GetString("SelectGeneratingCurve", resourceCulture);
            }
        }
        
        internal static string SelectObject {
            get {
                return ResourceManager.GetString("SelectObject", resourceCulture);
            }
        }
        
        internal static string SelectPath {
            get {
                return ResourceManager.GetString("SelectPath", resourceCulture);
            }
        }
        
        internal static string SelectSection {
            get {
                return ResourceManager.GetString("SelectSection", resourceCulture);
            }
        }
        
        internal static string ShapeSurface {
            get {
                return ResourceManager.GetString("ShapeSurface", resourceCulture);
            }
        }
        
        internal static string Surfaces {
            get {
                return ResourceManager.GetString("Surfaces", resourceCulture);
            }
        }
        
        internal static string ThreeBordersSurface {
            get {
                return ResourceManager.GetString("ThreeBordersSurface", resourceCulture);
            }
        }
        
        internal static string TwoSlidersSurface {
            get {
                return ResourceManager.GetString("TwoSlidersSurface", resourceCulture);
            }
        }
    }
}
