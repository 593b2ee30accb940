namespace CyteRel.Plugins.Furniture.ProfileCutting {
    /// <summary>
    ///   Provides access to language-specific strings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ProfileCuttingStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProfileCuttingStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CyteRel.Plugins.Furniture.ProfileCutting.ProfileCuttingStrings", typeof(ProfileCuttingStrings).Assembly);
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
        ///   Looks up a localized string similar to Длина (мм).
        /// </summary>
        internal static string ID_ITEM_LEN {
            get {
                return ResourceManager.GetString("ID_ITEM_LEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Кол-во.
        /// </summary>
        internal static string ID_ITEM_QTY {
            get {
                return ResourceManager.GetString("ID_ITEM_QTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Длина кус. (мм).
        /// </summary>
        internal static string ID_ITEM_WHIP {
            get {
                return ResourceManager.GetString("ID_ITEM_WHIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Материал.
        /// </summary>
        internal static string ID_MAT {
            get {
                return ResourceManager.GetString("ID_MAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Microsoft Office Access Database (*.mdb)|*.mdb.
        /// </summary>
        internal static string ID_MDB_DOK {
            get {
                return ResourceManager.GetString("ID_MDB_DOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Сохранить как Access Database.
        /// </summary>
        internal static string ID_MDB_SAVE {
            get {
                return ResourceManager.GetString("ID_MDB_SAVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Наименование.
        /// </summary>
        internal static string ID_NAME {
            get {
                return ResourceManager.GetString("ID_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to №.
        /// </summary>
        internal static string ID_NUM {
            get {
                return ResourceManager.GetString("ID_NUM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;{0}&gt;&lt;{1}&gt; шт.
        /// </summary>
        internal static string ID_PIECES {
            get {
                return ResourceManager.GetString("ID_PIECES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Раскрой профилей.
        /// </summary>
        internal static string ID_PROFILE_CUTTING {
            get {
                return ResourceManager.GetString("ID_PROFILE_CUTTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Общий раскр.
        /// </summary>
        internal static string ID_TOTAL {
            get {
                return ResourceManager.GetString("ID_TOTAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Длина(м).
        /// </summary>
        internal static string ID_TOTAL_LEN {
            get {
                return ResourceManager.GetString("ID_TOTAL_LEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Подождите.
        /// </summary>
        internal static string ID_WAIT {
            get {
                return ResourceManager.GetString("ID_WAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Да.
        /// </summary>
        internal static string ID_YES {
            get {
                return ResourceManager.GetString("ID_YES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to И.
        /// </summary>
        internal static string MSG_AND {
            get {
                return ResourceManager.GetString("MSG_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to между.
        /// </summary>
        internal static string MSG_BETWEEN {
            get {
                return ResourceManager.GetString("MSG_BETWEEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Значение больше.
        /// </summary>
        internal static string MSG_HIGHER {
            get {
                return ResourceManager.GetString("MSG_HIGHER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Значение больше или равно.
        /// </summary>
        internal static string MSG_HIGHER_EQ {
            get {
                return ResourceManager.GetString("MSG_HIGHER_EQ", resourceCulture);
            }
        }
    }
}
