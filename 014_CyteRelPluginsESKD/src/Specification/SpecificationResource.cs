/*
 * Gives typed, read-only access to the strings of the Specification resource set. A single lazily
 * created ResourceManager is shared by every property. Each property passes its own name as the
 * key, together with the culture stored in Culture. Because both fields are static, one Culture
 * setting governs every lookup in this class across the process. Leaving it null makes each lookup
 * follow the calling thread's CurrentUICulture.
 */
namespace CyteRel.Plugins.ESKD.Specification {
	using System.Reflection;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class SpecificationResource {
        /// <summary>
        /// Shared by all properties; it stays null until ResourceManager is first read.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// This culture is handed to every GetString call below; it stays null unless a caller
        /// assigns Culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// No member needs an instance; everything used is static.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SpecificationResource() {
        }
        
        /// <summary>
        /// EditorBrowsable Advanced only hides this from default member listings; it stays callable
        /// within the assembly.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is created on first access and reused afterward. Its base name must
                // match the embedded resource's full name, or lookups throw
                // MissingManifestResourceException.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.ESKD.Specification.SpecificationResource", typeof(SpecificationResource).Assembly);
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
            // Stores any value as given, including null, with no check; the next property read
            // uses it.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Unlike the rest, this key starts with HD_, but the lookup is the same exact-name lookup.
        /// </summary>
        internal static string HD_NomberSign {
            get {
                return ResourceManager.GetString("HD_NomberSign", resourceCulture);
            }
        }
        
        internal static string ID_ADD_SECTION {
            get {
                return ResourceManager.GetString("ID_ADD_SECTION", resourceCulture);
            }
        }
        
        /// <summary>
        /// The string is read fresh on every access with the current Culture, so a cached copy
        /// would not follow a later language change.
        /// </summary>
        internal static string ID_ALL {
            get {
                return ResourceManager.GetString("ID_ALL", resourceCulture);
            }
        }
        
        internal static string ID_ASSEMBLY_UNIT {
            get {
                return ResourceManager.GetString("ID_ASSEMBLY_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        /// The same key also exists in C_HolesResource, but here it is read from this class's own
        /// resource set, so the two texts may differ.
        /// </summary>
        internal static string ID_BASE_POINT {
            get {
                return ResourceManager.GetString("ID_BASE_POINT", resourceCulture);
            }
        }
        
        /// <summary>
        /// ResourceManager.GetString may be called from several threads at once, so these getters
        /// need no locking.
        /// </summary>
        internal static string ID_CANCEL {
            get {
                return ResourceManager.GetString("ID_CANCEL", resourceCulture);
            }
        }
        
        internal static string ID_CAP {
            get {
                return ResourceManager.GetString("ID_CAP", resourceCulture);
            }
        }
        
        internal static string ID_COMPLEX {
            get {
                return ResourceManager.GetString("ID_COMPLEX", resourceCulture);
            }
        }
        
        internal static string ID_DATE {
            get {
                return ResourceManager.GetString("ID_DATE", resourceCulture);
            }
        }
        
        internal static string ID_DEL_ALL_L_ERR {
            get {
                return ResourceManager.GetString("ID_DEL_ALL_L_ERR", resourceCulture);
            }
        }
        
        internal static string ID_DEL_L_CONFIRM {
            get {
                return ResourceManager.GetString("ID_DEL_L_CONFIRM", resourceCulture);
            }
        }
        
        internal static string ID_DESIGNATION {
            get {
                return ResourceManager.GetString("ID_DESIGNATION", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the value stored under this key is not a string, GetString throws
        /// InvalidOperationException instead of returning it.
        /// </summary>
        internal static string ID_DETAIL {
            get {
                return ResourceManager.GetString("ID_DETAIL", resourceCulture);
            }
        }
        
        internal static string ID_DISASSEMBLY {
            get {
                return ResourceManager.GetString("ID_DISASSEMBLY", resourceCulture);
            }
        }
        
        internal static string ID_DOC {
            get {
                return ResourceManager.GetString("ID_DOC", resourceCulture);
            }
        }
        
        internal static string ID_DOC_NUM {
            get {
                return ResourceManager.GetString("ID_DOC_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key is also read from its own resource set, apart from the C_Holes key of the same
        /// name.
        /// </summary>
        internal static string ID_ENTER_HIGH_Z {
            get {
                return ResourceManager.GetString("ID_ENTER_HIGH_Z", resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns null when the key is missing for the culture and every fallback, so callers that
        /// display it get no text.
        /// </summary>
        internal static string ID_FORM_HEAD {
            get {
                return ResourceManager.GetString("ID_FORM_HEAD", resourceCulture);
            }
        }
        
        internal static string ID_FORMAT {
            get {
                return ResourceManager.GetString("ID_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        /// A satellite assembly that lacks this key falls back to the parent culture, and finally
        /// to the neutral resources in this assembly.
        /// </summary>
        internal static string ID_INS_STR_ERROR {
            get {
                return ResourceManager.GetString("ID_INS_STR_ERROR", resourceCulture);
            }
        }
        
        internal static string ID_LOAD_DOC {
            get {
                return ResourceManager.GetString("ID_LOAD_DOC", resourceCulture);
            }
        }
        
        internal static string ID_MATERIAL {
            get {
                return ResourceManager.GetString("ID_MATERIAL", resourceCulture);
            }
        }
        
        internal static string ID_MODIFY {
            get {
                return ResourceManager.GetString("ID_MODIFY", resourceCulture);
            }
        }
        
        internal static string ID_MOVE_IMAGE {
            get {
                return ResourceManager.GetString("ID_MOVE_IMAGE", resourceCulture);
            }
        }
        
        internal static string ID_NAME {
            get {
                return ResourceManager.GetString("ID_NAME", resourceCulture);
            }
        }
        
        internal static string ID_NAME_OBJ_SEARCH {
            get {
                return ResourceManager.GetString("ID_NAME_OBJ_SEARCH", resourceCulture);
            }
        }
        
        internal static string ID_NO_DRAWING {
            get {
                return ResourceManager.GetString("ID_NO_DRAWING", resourceCulture);
            }
        }
        
        internal static string ID_NO_NAME {
            get {
                return ResourceManager.GetString("ID_NO_NAME", resourceCulture);
            }
        }
        
        internal static string ID_NO_SPEC_IN_DRAWING {
            get {
                return ResourceManager.GetString("ID_NO_SPEC_IN_DRAWING", resourceCulture);
            }
        }
        
        internal static string ID_NOTICE {
            get {
                return ResourceManager.GetString("ID_NOTICE", resourceCulture);
            }
        }
        
        /// <summary>
        /// ID_NOTICE_P1 and ID_NOTICE_P2 are separate keys; any joining of the two is left to
        /// callers.
        /// </summary>
        internal static string ID_NOTICE_P1 {
            get {
                return ResourceManager.GetString("ID_NOTICE_P1", resourceCulture);
            }
        }
        
        internal static string ID_NOTICE_P2 {
            get {
                return ResourceManager.GetString("ID_NOTICE_P2", resourceCulture);
            }
        }
        
        internal static string ID_OK {
            get {
                return ResourceManager.GetString("ID_OK", resourceCulture);
            }
        }
        
        internal static string ID_OTHER_PART {
            get {
                return ResourceManager.GetString("ID_OTHER_PART", resourceCulture);
            }
        }
        
        internal static string ID_POS {
            get {
                return ResourceManager.GetString("ID_POS", resourceCulture);
            }
        }
        
        internal static string ID_QTY {
            get {
                return ResourceManager.GetString("ID_QTY", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup is case-sensitive by default because IgnoreCase is false, so the key must match
        /// the resource name's case exactly.
        /// </summary>
        internal static string ID_READ_ERROR {
            get {
                return ResourceManager.GetString("ID_READ_ERROR", resourceCulture);
            }
        }
        
        internal static string ID_SAVE_DOC {
            get {
                return ResourceManager.GetString("ID_SAVE_DOC", resourceCulture);
            }
        }
        
        internal static string ID_SAVE_ERROR {
            get {
                return ResourceManager.GetString("ID_SAVE_ERROR", resourceCulture);
            }
        }
        
        internal static string ID_SAVE_IN {
            get {
                return ResourceManager.GetString("ID_SAVE_IN", resourceCulture);
            }
        }
        
        internal static string ID_SECTION_NAME {
            get {
                return ResourceManager.GetString("ID_SECTION_NAME", resourceCulture);
            }
        }
        
        internal static string ID_SELECTED {
            get {
                return ResourceManager.GetString("ID_SELECTED", resourceCulture);
            }
        }
        
        internal static string ID_SET {
            get {
                return ResourceManager.GetString("ID_SET", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each read walks the culture chain again, but ResourceManager keeps loaded resource sets,
        /// so repeated reads don't reload the resources.
        /// </summary>
        internal static string ID_SHEET {
            get {
                return ResourceManager.GetString("ID_SHEET", resourceCulture);
            }
        }
        
        internal static string ID_SIGNATURE {
            get {
                return ResourceManager.GetString("ID_SIGNATURE", resourceCulture);
            }
        }
        
        internal static string ID_SPEC_FILTER {
            get {
                return ResourceManager.GetString("ID_SPEC_FILTER", resourceCulture);
            }
        }
        
        internal static string ID_SPEC_MASTER {
            get {
                return ResourceManager.GetString("ID_SPEC_MASTER", resourceCulture);
            }
        }
        
        /// <summary>
        /// With Culture left null, the text follows the calling thread's CurrentUICulture, which
        /// plugin entry points such as bBolt2.GetUIInfo set from langID.
        /// </summary>
        internal static string ID_SPEC_NUM {
            get {
                return ResourceManager.GetString("ID_SPEC_NUM", resourceCulture);
            }
        }
        
        internal static string ID_SPEC_SEARCHING {
            get {
                return ResourceManager.GetString("ID_SPEC_SEARCHING", resourceCulture);
            }
        }
        
        internal static string ID_STANDART_PART {
            get {
                return ResourceManager.GetString("ID_STANDART_PART", resourceCulture);
            }
        }
        
        internal static string ID_VISIBLE {
            get {
                return ResourceManager.GetString("ID_VISIBLE", resourceCulture);
            }
        }
        
        /// <summary>
        /// Adding a string means adding a resource entry and a property whose key string matches it
        /// exactly.
        /// </summary>
        internal static string ID_ZONE {
            get {
                return ResourceManager.GetString("ID_ZONE", resourceCulture);
            }
        }
    }
}
