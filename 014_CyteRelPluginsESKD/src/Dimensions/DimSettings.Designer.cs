namespace CyteRel.Plugins.ESKD.Dimensions {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class DimSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static DimSettings defaultInstance = ((DimSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DimSettings())));
        
        public static DimSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ContValueOneBaseStyle {
            get {
                return ((bool)(this["ContValueOneBaseStyle"]));
            }
            set {
                this["ContValueOneBaseStyle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ContValueHorizontalDir {
            get {
                return ((bool)(this["ContValueHorizontalDir"]));
            }
            set {
                this["ContValueHorizontalDir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int DimArrows {
            get {
                return ((int)(this["DimArrows"]));
            }
            set {
                this["DimArrows"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LeftCalloutStyle {
            get {
                return ((bool)(this["LeftCalloutStyle"]));
            }
            set {
                this["LeftCalloutStyle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int CalloutTextStyle {
            get {
                return ((int)(this["CalloutTextStyle"]));
            }
            set {
                this["CalloutTextStyle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Обозначение \r\nмаркеров")]
        public string CalloutString {
            get {
                return ((string)(this["CalloutString"]));
            }
            set {
                this["CalloutString"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LinearDimOneBase {
            get {
                return ((bool)(this["LinearDimOneBase"]));
            }
            set {
                this["LinearDimOneBase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LinearDimHorizontal {
            get {
                return ((bool)(this["LinearDimHorizontal"]));
            }
            set {
                this["LinearDimHorizontal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LinearDimUp {
            get {
                return ((bool)(this["LinearDimUp"]));
            }
            set {
                this["LinearDimUp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LinearDimDw {
            get {
                return ((bool)(this["LinearDimDw"]));
            }
            set {
                this["LinearDimDw"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool LinearDimQuery {
            get {
                return ((bool)(this["LinearDimQuery"]));
            }
            set {
                this["LinearDimQuery"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AngleDimUp {
            get {
                return ((bool)(this["AngleDimUp"]));
            }
            set {
                this["AngleDimUp"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AngleDimQuery {
            get {
                return ((bool)(this["AngleDimQuery"]));
            }
            set {
                this["AngleDimQuery"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LevelInMM {
            get {
                return ((bool)(this["LevelInMM"]));
            }
            set {
                this["LevelInMM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AngleDimDw {
            get {
                return ((bool)(this["AngleDimDw"]));
            }
            set {
                this["AngleDimDw"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool OrdinateComment {
            get {
                return ((bool)(this["OrdinateComment"]));
            }
            set {
                this["OrdinateComment"] = value;
            }
        }
    }
}
