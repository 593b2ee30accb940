namespace CyteRel.Plugins.Furniture.BoardDXF {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BoardDXFStrings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BoardDXFStrings() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.BoardDXF.BoardDXFStrings", typeof(BoardDXFStrings).Assembly);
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

        internal static string BentPanelSkipped {
            get {
                return ResourceManager.GetString("BentPanelSkipped", resourceCulture);
            }
        }

        internal static string HD_NomberSign {
            get {
                return ResourceManager.GetString("HD_NomberSign", resourceCulture);
            }
        }

        internal static string ID_ALL {
            get {
                return ResourceManager.GetString("ID_ALL", resourceCulture);
            }
        }

        internal static string ID_APP_ERROR {
            get {
                return ResourceManager.GetString("ID_APP_ERROR", resourceCulture);
            }
        }

        internal static string ID_CANCEL {
            get {
                return ResourceManager.GetString("ID_CANCEL", resourceCulture);
            }
        }

        internal static string ID_CAPTION {
            get {
                return ResourceManager.GetString("ID_CAPTION", resourceCulture);
            }
        }

        internal static string ID_CAPTION_CNC {
            get {
                return ResourceManager.GetString("ID_CAPTION_CNC", resourceCulture);
            }
        }

        internal static string ID_EXPORT {
            get {
                return ResourceManager.GetString("ID_EXPORT", resourceCulture);
            }
        }

        internal static string ID_NO_BOARD {
            get {
                return ResourceManager.GetString("ID_NO_BOARD", resourceCulture);
            }
        }

        internal static string ID_NO_MACHINE {
            get {
                return ResourceManager.GetString("ID_NO_MACHINE", resourceCulture);
            }
        }

        internal static string ID_OBJ_TYPE {
            get {
                return ResourceManager.GetString("ID_OBJ_TYPE", resourceCulture);
            }
        }

        internal static string ID_OK {
            get {
                return ResourceManager.GetString("ID_OK", resourceCulture);
            }
        }

        internal static string ID_SAVE_CAP {
            get {
                return ResourceManager.GetString("ID_SAVE_CAP", resourceCulture);
            }
        }

        internal static string ID_SAVE_CONT {
            get {
                return ResourceManager.GetString("ID_SAVE_CONT", resourceCulture);
            }
        }

        internal static string ID_SAVE_FILTER {
            get {
                return ResourceManager.GetString("ID_SAVE_FILTER", resourceCulture);
            }
        }

        internal static string ID_SAVE_HOLE {
            get {
                return ResourceManager.GetString("ID_SAVE_HOLE", resourceCulture);
            }
        }

        internal static string ID_SAVE_PARAM {
            get {
                return ResourceManager.GetString("ID_SAVE_PARAM", resourceCulture);
            }
        }

        internal static string ID_SEL {
            get {
                return ResourceManager.GetString("ID_SEL", resourceCulture);
            }
        }

        internal static string ID_VIS {
            get {
                return ResourceManager.GetString("ID_VIS", resourceCulture);
            }
        }

        internal static string ID_WAIT {
            get {
                return ResourceManager.GetString("ID_WAIT", resourceCulture);
            }
        }

        internal static string MSG_ERR_OffsetFailed {
            get {
                return ResourceManager.GetString("MSG_ERR_OffsetFailed", resourceCulture);
            }
        }

        internal static string MSG_ERR_TableSizeSmall {
            get {
                return ResourceManager.GetString("MSG_ERR_TableSizeSmall", resourceCulture);
            }
        }

        internal static string TT_ExportToDXF {
            get {
                return ResourceManager.GetString("TT_ExportToDXF", resourceCulture);
            }
        }

        internal static string TT_ExportToDXF_CNC {
            get {
                return ResourceManager.GetString("TT_ExportToDXF_CNC", resourceCulture);
            }
        }
    }
}
