#pragma warning disable 1591

namespace CyteRel.Plugins.ESKD.OneTypeCir {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class OTCSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static OTCSettings defaultInstance = ((OTCSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new OTCSettings())));
        
        public static OTCSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Q1 {
            get {
                return ((bool)(this["Q1"]));
            }
            set {
                this["Q1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Q2 {
            get {
                return ((bool)(this["Q2"]));
            }
            set {
                this["Q2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Q3 {
            get {
                return ((bool)(this["Q3"]));
            }
            set {
                this["Q3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Q4 {
            get {
                return ((bool)(this["Q4"]));
            }
            set {
                this["Q4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public double Diameter {
            get {
                return ((double)(this["Diameter"]));
            }
            set {
                this["Diameter"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double LineWidth {
            get {
                return ((double)(this["LineWidth"]));
            }
            set {
                this["LineWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool BoxName {
            get {
                return ((bool)(this["BoxName"]));
            }
            set {
                this["BoxName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CircleView {
            get {
                return ((bool)(this["CircleView"]));
            }
            set {
                this["CircleView"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Отверстие 5")]
        public string OTCName {
            get {
                return ((string)(this["OTCName"]));
            }
            set {
                this["OTCName"] = value;
            }
        }
    }
}

#pragma warning restore 1591
