namespace fo.ui {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed class SearchBindingFormSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SearchBindingFormSettings defaultInstance = ((SearchBindingFormSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SearchBindingFormSettings())));
        
        public static SearchBindingFormSettings Default {
            get {
                return defaultInstance;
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
        [global::System.Configuration.DefaultSettingValueAttribute("300")]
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SearchInFolders {
            get {
                return ((bool)(this["SearchInFolders"]));
            }
            set {
                this["SearchInFolders"] = value;
            }
        }
    }
}
