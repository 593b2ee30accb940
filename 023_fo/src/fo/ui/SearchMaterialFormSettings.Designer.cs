// Settings of the search forms, as the forms read and save them (the generated settings class was not in the tree).
namespace fo.ui {
    
    
    public sealed class SearchMaterialFormSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SearchMaterialFormSettings defaultInstance = ((SearchMaterialFormSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SearchMaterialFormSettings())));
        
        public static SearchMaterialFormSettings Default {
            get {
                return defaultInstance;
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SearchCodeString {
            get {
                return ((string)(this["SearchCodeString"]));
            }
            set {
                this["SearchCodeString"] = value;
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SearchCommentString {
            get {
                return ((string)(this["SearchCommentString"]));
            }
            set {
                this["SearchCommentString"] = value;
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SearchProduserString {
            get {
                return ((string)(this["SearchProduserString"]));
            }
            set {
                this["SearchProduserString"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double SearchTickness {
            get {
                return ((double)(this["SearchTickness"]));
            }
            set {
                this["SearchTickness"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("330")]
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
