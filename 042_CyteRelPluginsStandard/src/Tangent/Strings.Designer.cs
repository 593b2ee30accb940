namespace CyteRel.Plugins.Standard.Tangent {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Standard.Tangent.Strings", typeof(Strings).Assembly);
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
        
        internal static string ID_SEL_A_C_E_CE {
            get {
                return ResourceManager.GetString("ID_SEL_A_C_E_CE", resourceCulture);
            }
        }
        
        internal static string ID_SEL_A_LINE {
            get {
                return ResourceManager.GetString("ID_SEL_A_LINE", resourceCulture);
            }
        }
        
        internal static string ID_SEL_C_E_CE {
            get {
                return ResourceManager.GetString("ID_SEL_C_E_CE", resourceCulture);
            }
        }
        
        internal static string ID_SEL_F_C_E_CE {
            get {
                return ResourceManager.GetString("ID_SEL_F_C_E_CE", resourceCulture);
            }
        }
        
        internal static string ID_SEL_F_LINE {
            get {
                return ResourceManager.GetString("ID_SEL_F_LINE", resourceCulture);
            }
        }
        
        internal static string ID_SEL_T_OBJ {
            get {
                return ResourceManager.GetString("ID_SEL_T_OBJ", resourceCulture);
            }
        }
        
        internal static string ID_SET_BASE_P {
            get {
                return ResourceManager.GetString("ID_SET_BASE_P", resourceCulture);
            }
        }
        
        internal static string ID_SET_END_P {
            get {
                return ResourceManager.GetString("ID_SET_END_P", resourceCulture);
            }
        }
        
        internal static string ID_SET_POINT {
            get {
                return ResourceManager.GetString("ID_SET_POINT", resourceCulture);
            }
        }
    }
}
