// Settings of the search forms, as the forms read and save them (the generated settings class was not in the tree).
namespace fo.ui {
    
    
    public sealed class SearchProfileFormSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SearchProfileFormSettings defaultInstance = ((SearchProfileFormSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SearchProfileFormSettings())));
        
        public static SearchProfileFormSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AssortmentNameRegister {
            get {
                return ((bool)(this["AssortmentNameRegister"]));
            }
            set {
                this["AssortmentNameRegister"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AssortmentNameString {
            get {
                return ((string)(this["AssortmentNameString"]));
            }
            set {
                this["AssortmentNameString"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
        public int AssortmentWindowHight {
            get {
                return ((int)(this["AssortmentWindowHight"]));
            }
            set {
                this["AssortmentWindowHight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int AssortmentWindowWidth {
            get {
                return ((int)(this["AssortmentWindowWidth"]));
            }
            set {
                this["AssortmentWindowWidth"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SearchCodeRegister {
            get {
                return ((bool)(this["SearchCodeRegister"]));
            }
            set {
                this["SearchCodeRegister"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SearchCommentRegister {
            get {
                return ((bool)(this["SearchCommentRegister"]));
            }
            set {
                this["SearchCommentRegister"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SearchInFolders {
            get {
                return ((bool)(this["SearchInFolders"]));
            }
            set {
                this["SearchInFolders"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SearchNameRegister {
            get {
                return ((bool)(this["SearchNameRegister"]));
            }
            set {
                this["SearchNameRegister"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SearchNameString {
            get {
                return ((string)(this["SearchNameString"]));
            }
            set {
                this["SearchNameString"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("175")]
        public int WindowHight {
            get {
                return ((int)(this["WindowHight"]));
            }
            set {
                this["WindowHight"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int WindowWidth {
            get {
                return ((int)(this["WindowWidth"]));
            }
            set {
                this["WindowWidth"] = value;
            }
        }
    }
}
