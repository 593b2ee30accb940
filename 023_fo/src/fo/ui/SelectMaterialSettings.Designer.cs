// Settings of the material selection control (the generated settings class was not in the tree).
namespace fo.ui {
    
    
    public sealed class SelectMaterialSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static SelectMaterialSettings defaultInstance = ((SelectMaterialSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SelectMaterialSettings())));
        
        public static SelectMaterialSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ShortName {
            get {
                return ((bool)(this["ShortName"]));
            }
            set {
                this["ShortName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowToolTips {
            get {
                return ((bool)(this["ShowToolTips"]));
            }
            set {
                this["ShowToolTips"] = value;
            }
        }
    }
}
