namespace CyteRel.Plugins.Standard.CompositeContour {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Standard.CompositeContour.Strings", typeof(Strings).Assembly);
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

        internal static string IDS_STATUS_BREAKKNOT {
            get {
                return ResourceManager.GetString("IDS_STATUS_BREAKKNOT", resourceCulture);
            }
        }

        internal static string IDS_STATUS_DELKNOT {
            get {
                return ResourceManager.GetString("IDS_STATUS_DELKNOT", resourceCulture);
            }
        }
        
        internal static string IDS_STATUS_ENTERCRV {
            get {
                return ResourceManager.GetString("IDS_STATUS_ENTERCRV", resourceCulture);
            }
        }

        internal static string IDS_STATUS_PLACEKNOT {
            get {
                return ResourceManager.GetString("IDS_STATUS_PLACEKNOT", resourceCulture);
            }
        }

        internal static string IDS_STATUS_PLACENEWKNOT {
            get {
                return ResourceManager.GetString("IDS_STATUS_PLACENEWKNOT", resourceCulture);
            }
        }
    }
}
