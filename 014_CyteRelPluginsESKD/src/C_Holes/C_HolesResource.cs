/*
 * Gives typed, read-only access to the strings of the C_Holes resource set. One lazily created
 * ResourceManager serves every property, and each property asks it for the key that matches its
 * own name, in the culture held in Culture. Both fields are static, so setting Culture changes
 * every later lookup in this class for all callers. Left null, it makes ResourceManager use the
 * calling thread's current UI culture.
 */
namespace CyteRel.Plugins.ESKD.C_Holes {
	using System.Reflection;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class C_HolesResource {
        /// <summary>
        /// Shared by every property; it stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// This culture is passed to every GetString call below; it stays null unless a caller sets
        /// Culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// No code uses an instance, since every member is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal C_HolesResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only on first access and then reused. The base name must
                // equal the embedded resource's full name, or lookups fail with
                // MissingManifestResourceException.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.ESKD.C_Holes.C_HolesResource", typeof(C_HolesResource).Assembly);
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
            // Any CultureInfo, or null, is stored as given and applies from the next property read
            // on.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each read looks the string up again, so a change to Culture takes effect at once.
        /// GetString returns null if the key is absent from the culture and all its fallbacks.
        /// </summary>
        internal static string ID_BASE_POINT {
            get {
                return ResourceManager.GetString("ID_BASE_POINT", resourceCulture);
            }
        }
        
        internal static string ID_ENTER_HIGH {
            get {
                return ResourceManager.GetString("ID_ENTER_HIGH", resourceCulture);
            }
        }
        
        internal static string ID_ENTER_HIGH_Z {
            get {
                return ResourceManager.GetString("ID_ENTER_HIGH_Z", resourceCulture);
            }
        }
        
        internal static string ID_ENTER_MAX {
            get {
                return ResourceManager.GetString("ID_ENTER_MAX", resourceCulture);
            }
        }
        
        internal static string ID_ENTER_VAL {
            get {
                return ResourceManager.GetString("ID_ENTER_VAL", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read with the same culture rules as the rest; the class adds no fallback text of its
        /// own.
        /// </summary>
        internal static string ID_ERROR_CAP {
            get {
                return ResourceManager.GetString("ID_ERROR_CAP", resourceCulture);
            }
        }
        
        internal static string ID_FIRST_POINT {
            get {
                return ResourceManager.GetString("ID_FIRST_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_FULL_FORM_A through ID_FULL_FORM_T are independent keys with no shared logic. Adding
        /// one means adding both the resource entry and a property of the same shape.
        /// </summary>
        internal static string ID_FULL_FORM_A {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_A", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_B {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_B", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_C {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_C", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_E {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_E", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_F {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_F", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_H {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_H", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_P {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_P", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_R {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_R", resourceCulture);
            }
        }
        
        internal static string ID_FULL_FORM_T {
            get {
                return ResourceManager.GetString("ID_FULL_FORM_T", resourceCulture);
            }
        }
        
        internal static string ID_HOLE_GOST {
            get {
                return ResourceManager.GetString("ID_HOLE_GOST", resourceCulture);
            }
        }
        
        internal static string ID_HOLE_N {
            get {
                return ResourceManager.GetString("ID_HOLE_N", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key string must be spelled exactly as in the resource file; a mismatch yields null
        /// rather than an error.
        /// </summary>
        internal static string ID_MM {
            get {
                return ResourceManager.GetString("ID_MM", resourceCulture);
            }
        }
        
        internal static string ID_SECOND_POINT {
            get {
                return ResourceManager.GetString("ID_SECOND_POINT", resourceCulture);
            }
        }
        
        internal static string ID_SUG_DIAM {
            get {
                return ResourceManager.GetString("ID_SUG_DIAM", resourceCulture);
            }
        }
    }
}
